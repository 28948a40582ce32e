using Xunit;

namespace IxviVex.Tests
{
    /// <summary>Automatic port detection through the WMI stand-in's table.</summary>
    public class DetectionTests
    {
        [Fact]
        public void DevicePortIsDetectedAndSelected()
        {
            string folder = Configurator.NewFolder();
            using (var device = new Device(folder))
            using (var app = new Configurator(folder))
            {
                // The detection message begins right after the first "-> " in the log window, so
                // the text before it is skipped.
                Assert.StartsWith("Otomatik bulunan port: " + device.Port, app.Log.Substring(app.Log.IndexOf("-> ") + 3));
                Assert.Equal(device.Port, app.Get("_cbxSerialPorts.SelectedItem"));
                app.Click("_btnNetworkSettings");
                Assert.Equal("192.168.1.11", app.Get("_lblDeviceIp.Text"));
            }
        }

        [Fact]
        public void WithoutADeviceTheSavedPortIsSelected()
        {
            string folder = Configurator.NewFolder();
            // Not listed in this folder's WMI table: ports only.
            using (new Device(Configurator.NewFolder()))
            using (var second = new Device(Configurator.NewFolder()))
            {
                // Disposing this run quits it, and that keeps the chosen port in the folder's
                // settings for the next run.
                using (var app = new Configurator(folder))
                {
                    app.Do("set _cbxSerialPorts.SelectedItem " + second.Port);
                }
                using (var app = new Configurator(folder))
                {
                    // No device is listed in this folder, so detection reports a failure, yet the
                    // saved port is still selected.
                    Assert.Contains("Port otomatik olarak bulunamadı!", app.Log);
                    Assert.Equal(second.Port, app.Get("_cbxSerialPorts.SelectedItem"));
                }
            }
        }
    }
}
