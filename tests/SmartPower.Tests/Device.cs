using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace IxviVex.Tests
{
    /// <summary>
    /// A run of the device stand-in (stubs/device), listed in the WMI table of the given folder.
    /// </summary>
    public sealed class Device : IDisposable
    {
        private readonly Process _process;

        public string Port { get; }

        public Device(string folder, string arguments = "")
        {
            var start = new ProcessStartInfo("python3",
                "\"" + Path.Combine(Configurator.Root, "stubs", "device", "smartpower_device.py") + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            start.EnvironmentVariables["WMI_STANDIN_DIR"] = Path.Combine(folder, "wmi");
            _process = Process.Start(start);
            string ready = _process.StandardOutput.ReadLine();
            Assert.StartsWith("ready ", ready);
            Port = ready.Substring(6);
        }

        public void Dispose()
        {
            // SIGTERM, so that the stand-in removes its port link and its WMI entry.
            Process.Start("kill", "-TERM " + _process.Id).WaitForExit();
            _process.WaitForExit(10000);
        }
    }
}
