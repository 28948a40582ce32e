using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace IxviVex.Tests
{
    /// <summary>Discovery and the port tests, in the project's own LAN (stubs/lan.sh).</summary>
    public class NetworkTests
    {
        /// <summary>Finds the devices as a user does, on the Cihaz Bulma tab.</summary>
        private static void Discover(Configurator app)
        {
            // Tab index 1 is the discovery tab, whose button sends the discovery message.
            app.Do("set _tabControl.SelectedIndex 1");
            app.Click("_btnSendDiscoveryMsg");
            // This polls for up to 50 × 100 ms, which is 5 seconds, for both replies. If they
            // never arrive, the method returns anyway and the caller's asserts fail.
            for (int i = 0; i < 50 && app.Get("_listViewDiscoveredDevices.Items.Count") != "2"; i++)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>Right-clicks the given cell and chooses the given item of its menu.</summary>
        private static void Choose(Configurator app, int row, int column, string menuItem)
        {
            // Bounds reads as a rectangle string such as "{X=120,Y=40,Width=80,Height=17}".
            // Trimming the braces and splitting on commas leaves "X=120" and "Y=40".
            string[] bounds = app.Get($"_listViewDiscoveredDevices.Items[{row}].SubItems[{column}].Bounds").Trim('{', '}').Split(',');
            // Adding 5 to each coordinate lands inside the cell, so the example above clicks at
            // 125,45.
            int x = int.Parse(bounds[0].Split('=')[1]) + 5, y = int.Parse(bounds[1].Split('=')[1]) + 5;
            app.Do($"call _listViewDiscoveredDevices OnMouseClick {x},{y}");
            app.Do("call contextMenuStrip1 OnItemClicked " + menuItem);
        }

        [Fact]
        public void DiscoveryListsBothDevicesAndClearEmptiesIt()
        {
            using (var app = new Configurator(lan: ""))
            {
                Discover(app);
                // Each row's three cells are joined and the rows are sorted, because the replies
                // may arrive in either order.
                var rows = Enumerable.Range(0, 2)
                    .Select(i => string.Join(" ", Enumerable.Range(0, 3).Select(c => app.Get($"_listViewDiscoveredDevices.Items[{i}].SubItems[{c}].Text"))))
                    .OrderBy(r => r);
                Assert.Equal(new[] { "192.0.2.11 SmartPower-1 00-04-A3-00-00-11", "192.0.2.12 SmartPower-2 00-04-A3-00-00-12" }, rows);

                // Clearing the list must remove both rows.
                app.Click("_btnClearDeviceList");
                Assert.Equal("0", app.Get("_listViewDiscoveredDevices.Items.Count"));
            }
        }

        [Fact]
        public void CopyPutsTheClickedCellOnTheClipboardAndPingStartsPing()
        {
            // A recording ping stands first in PATH, as the system's would run ("-t" is Windows').
            string folder = Configurator.NewFolder();
            // The recording ping appends its arguments to folder/ping.args, and the Configurator
            // passes this PATH on to the program.
            var environment = Configurator.RecordingCommand(folder, "ping");
            using (var app = new Configurator(folder, environment, lan: ""))
            {
                Discover(app);
                Choose(app, 0, 2, "toolStripMenuItemCopy");
                // The copied cell is read back from the clipboard through the driver's clipboard
                // command.
                Assert.Equal(app.Get("_listViewDiscoveredDevices.Items[0].SubItems[2].Text"), app.Do("clipboard"));

                Choose(app, 1, 1, "toolStripMenuItemPing");
                string ip = app.Get("_listViewDiscoveredDevices.Items[1].Text");
                // The ping is started without waiting for it, so the test polls for up to 5
                // seconds until its file appears.
                for (int i = 0; i < 50 && !File.Exists(Path.Combine(folder, "ping.args")); i++) Thread.Sleep(100);
                // echo writes the arguments followed by a newline, so the file holds the IP, then
                // -t, then "\n".
                Assert.Equal(ip + " -t\n", File.ReadAllText(Path.Combine(folder, "ping.args")));
            }
        }

        [Theory]
        [InlineData("_btnTestPort443", 443)]
        [InlineData("_btnTestPort4444", 4444)]
        public void PortTestReachesTheServer(string button, int port)
        {
            using (var app = new Configurator(lan: ""))
            {
                // Three in a row: the server keeps connections open, and two unreleased ones hang the third.
                for (int i = 0; i < 3; i++) app.Click(button);
                // Each click must end in its own success dialog, which gives three identical
                // dialogs.
                Assert.Equal(Enumerable.Repeat($"Test başarılı. {port} portu üzerinden erişim sağlandı.", 3), app.Dialogs);
                Assert.Contains($"Test başarılı. {port} portu", app.Log);
            }
        }

        [Fact]
        public void PortTestWithTheServerStoppedReportsTheError()
        {
            using (var app = new Configurator(lan: "--no-porttest"))
            {
                app.Click("_btnTestPort443");
                Assert.StartsWith("Test Başarısız! ", Assert.Single(app.Dialogs));
                // The failing request's exception is expected in the daily log as well as in the
                // dialog.
                Assert.Contains("System.Net.WebException", app.DailyLog);
            }
        }
    }
}
