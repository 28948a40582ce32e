/*
 * Checks the configurator window through Configurator: on start it must be visible with its title,
 * three tabs and the first tab selected, and a position and size set in one session must come back
 * in a second session that reuses the first one's Folder.
 */
using Xunit;

namespace IxviVex.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowOpensWithItsTabs()
        {
            using (var app = new Configurator())
            {
                Assert.Equal("SmartPower Modem Konfigürasyon Yazılımı", app.Get("Text"));
                Assert.Equal("True", app.Get("Visible"));
                Assert.Equal("Ağ Ayarları", app.Get("_tabControl.SelectedTab.Text"));
                Assert.Equal("3", app.Get("_tabControl.TabPages.Count"));
            }
        }

        [Fact]
        public void WindowReopensAtItsSavedPlaceAndSize()
        {
            string folder;
            using (var app = new Configurator())
            {
                folder = app.Folder;
                app.Do("set Location 120, 80");
                app.Do("set Size 700, 560");
                app.Close();
            }
            // The second session is given the first session's Folder, so the expected values below
            // are the ones set before Close.
            using (var app = new Configurator(folder))
            {
                // Expected strings follow the ToString forms of Point and Size, e.g. Point(120,
                // 80) gives {X=120,Y=80}.
                Assert.Equal("{X=120,Y=80}", app.Get("Location"));
                Assert.Equal("{Width=700, Height=560}", app.Get("Size"));
                Assert.Equal("Normal", app.Get("WindowState"));
            }
        }
    }
}
