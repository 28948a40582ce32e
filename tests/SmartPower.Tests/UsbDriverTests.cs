/*
 * Drives the configurator's USB driver button through Configurator: one run starts from the build
 * folder that holds the driver files, clicks twice with a recording xdg-open, then checks the
 * copies on the Desktop and the opened folder; the other run starts in an empty folder and expects
 * one error dialog.
 */
using System.IO;
using Xunit;

namespace IxviVex.Tests
{
    public class UsbDriverTests
    {
        private static readonly string[] DriverFiles = { "mchpcdc.inf", "mchpcdc.cat", "Kur.bat", "BeniOku.txt" };

        [Fact]
        public void DriverFilesAreCopiedToTheDesktopAndTheFolderOpened()
        {
            // A recording xdg-open stands first in PATH, in place of the desktop's file manager.
            string folder = Configurator.NewFolder();
            var environment = Configurator.RecordingCommand(folder, "xdg-open");
            string usb = Path.Combine(folder, "Desktop", "Ixvivex_USB");

            // As the start command runs it: from the folder that the build copied the files to.
            using (var app = new Configurator(folder, environment, Path.GetDirectoryName(Configurator.DriverExe)))
            {
                app.Click("_btnUsbDriver");
                // Overwritten between clicks; the byte comparison below then expects the second
                // click to replace existing files.
                File.WriteAllText(Path.Combine(usb, "Kur.bat"), "old");
                app.Click("_btnUsbDriver");
                Assert.Empty(app.Dialogs);
            }
            foreach (string name in DriverFiles)
            {
                Assert.Equal(File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(Configurator.DriverExe), name)), File.ReadAllBytes(Path.Combine(usb, name)));
            }
            Assert.Contains("Ixvivex_USB", File.ReadAllText(Path.Combine(folder, "xdg-open.args")));
        }

        [Fact]
        public void WithoutTheFilesAnErrorIsShown()
        {
            // The working directory defaults to the new empty folder, so no driver files are
            // there.
            using (var app = new Configurator())
            {
                app.Click("_btnUsbDriver");
                // Assert.Single also fails if more than one dialog was shown.
                Assert.StartsWith("Bir hata oluştu!\n", Assert.Single(app.Dialogs));
            }
        }
    }
}
