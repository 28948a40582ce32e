namespace IxviVex.SmartPower.DeviceConfigurator
{
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// The discovery socket and the endpoint that EndReceive fills in, handed to ReceiveCallback.
    /// </summary>
    public struct UdpState
    {
        public UdpClient UDPClient;
        public IPEndPoint EP;
    }
}
