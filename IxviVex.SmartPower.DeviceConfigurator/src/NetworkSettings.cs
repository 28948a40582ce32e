namespace IxviVex.SmartPower.DeviceConfigurator
{
    using System.Net;

    /// <summary>
    /// The device's network settings, as read by [5] and written by [6,...].
    /// </summary>
    public class NetworkSettings
    {
        public bool IsStaticIPEnabled { get; set; }
        public IPAddress DeviceIP { get; set; }
        public IPAddress Mask { get; set; }
        public IPAddress Gateway { get; set; }
        public IPAddress PrimaryDNS { get; set; }
        public IPAddress SecondaryDNS { get; set; }
    }
}
