using System;
using Xunit;

namespace IxviVex.Tests
{
    /// <summary>
    /// The serial jobs, from the window, through the real SerialPort, on the device stand-in.
    /// </summary>
    public class SerialTests : IDisposable
    {
        /// <summary>
        /// The folder is shared by the device's WMI table and the configurator's settings and logs.
        /// </summary>
        private readonly string _folder = Configurator.NewFolder();
        private Device _device;
        private Configurator _app;

        private Configurator Open(string deviceArguments = "")
        {
            _device = new Device(_folder, deviceArguments);
            _app = new Configurator(_folder);
            return _app;
        }

        /// <summary>
        /// Opens the Temel tab with the admin password, as a user does. Mono's TabControl shows the
        /// page inserted at the selected index only once another tab was chosen in between.
        /// </summary>
        private Configurator OpenAdmin(string deviceArguments = "")
        {
            Open(deviceArguments);
            // Sesame is the password that unlocks admin access, and the wrong one in
            // AdminPasswordOpensTemelOnce is refused.
            _app.Do("set _txtAdminPassword.Text Sesame");
            _app.Click("_btnRequestAdminAuth");
            _app.Do("set _tabControl.SelectedIndex 1");
            _app.Do("set _tabControl.SelectedIndex 0");
            return _app;
        }

        public void Dispose()
        {
            // The null checks cover tests that build only one of the two objects, or none, before
            // they fail.
            _app?.Dispose();
            _device?.Dispose();
        }

        [Fact]
        public void PortListIsReadAgainOnClickAndTheChosenPortIsUsed()
        {
            // The configurator starts before the device here, so the port is missing from its
            // first list, and only the click reloads it.
            _app = new Configurator(_folder);
            _device = new Device(_folder);
            Assert.Equal("False", _app.Do("call _cbxSerialPorts.Items Contains " + _device.Port));
            _app.Do("call _cbxSerialPorts OnClick x");
            Assert.Equal("True", _app.Do("call _cbxSerialPorts.Items Contains " + _device.Port));
            _app.Do("set _cbxSerialPorts.SelectedItem " + _device.Port);
            _app.Click("_btnNetworkSettings");
            Assert.Equal("192.168.1.11", _app.Get("_lblDeviceIp.Text"));
        }

        [Fact]
        public void BaudRateMustMatchTheDeviceAndNoAnswerIsLogged()
        {
            OpenAdmin("--baud 300");
            _app.Click("_btnReadDeviceId");
            // The id box shows this error text, and the timeout reaches both the log window and
            // the daily log.
            Assert.Equal("Hata!", _app.Get("_txtDeviceId.Text"));
            Assert.Contains("The operation has timed out.", _app.Log);
            Assert.Contains("System.TimeoutException -> The operation has timed out.", _app.DailyLog);

            _app.Do("set _cbxBaud.SelectedIndex 0");
            _app.Click("_btnReadDeviceId");
            Assert.Equal("SP000001", _app.Get("_txtDeviceId.Text"));
        }

        [Fact]
        public void AdminPasswordOpensTemelOnce()
        {
            Open();
            _app.Do("set _txtAdminPassword.Text wrong");
            _app.Click("_btnRequestAdminAuth");
            Assert.Equal(new[] { "Girdiğiniz şifre yanlış!" }, _app.Dialogs);
            // A wrong password leaves the three tabs there were at startup.
            Assert.Equal("3", _app.Get("_tabControl.TabPages.Count"));

            _app.Do("set _txtAdminPassword.Text Sesame");
            // Enter in the password box opens admin access just like the button, and it selects
            // the added Temel tab.
            _app.Do("call _txtAdminPassword OnKeyPress Enter");
            Assert.Equal("Temel", _app.Get("_tabControl.SelectedTab.Text"));
            _app.Click("_btnRequestAdminAuth");
            // The second click only shows this dialog, and the tab count stays at four, so the
            // Temel tab is added once.
            Assert.Equal("Admin yetkisi daha önce açılmış!", _app.Dialogs[1]);
            Assert.Equal("4", _app.Get("_tabControl.TabPages.Count"));
        }

        [Fact]
        public void DeviceIdIsSetByButtonAndEnterReadAndAnnounced()
        {
            OpenAdmin();
            // The new id is blank, so the form refuses it with a dialog and sends nothing, which
            // is why no write appears in the log.
            _app.Do("set _txtNewDeviceId.Text  ");
            _app.Click("_btnSetDeviceId");
            Assert.Equal(new[] { "Device Id alanı boş bırakılamaz!" }, _app.Dialogs);
            Assert.DoesNotContain("Cihaz ID yazma", _app.Log);

            _app.Do("set _txtNewDeviceId.Text SP-42");
            _app.Click("_btnSetDeviceId");
            // The write is confirmed with the device's [OK], and reading the id back returns the
            // id that was just written.
            Assert.Contains("Cihaz ID başarılı bir şekilde yazıldı: [OK]", _app.Log);
            _app.Click("_btnReadDeviceId");
            Assert.Equal("SP-42", _app.Get("_txtDeviceId.Text"));

            _app.Do("set _txtNewDeviceId.Text SP-43");
            // After Enter in the new-id box, the auto-id button's command is logged with that id,
            // as [A,SP-43].
            _app.Do("call _txtNewDeviceId OnKeyDown Return");
            _app.Click("_btnAutoId");
            Assert.Contains("[A,SP-43]", _app.Log);
        }

        [Fact]
        public void EraseEepromResetsTheDevice()
        {
            OpenAdmin();
            _app.Do("set _txtNewDeviceId.Text SP-42");
            _app.Click("_btnSetDeviceId");
            _app.Click("_btnEraseEeprom");
            Assert.Contains("EEPROM başarı ile silindi: [OK]", _app.Log);
            _app.Click("_btnReadDeviceId");
            Assert.Equal("SP000001", _app.Get("_txtDeviceId.Text"));
        }

        [Theory]
        [InlineData("NOT_SUPPORTED", "Cihaz EEPROM silme komutunu desteklemiyor: [NOT_SUPPORTED]")]
        [InlineData("ERROR", "EEPROM silme başarısız! Lütfen tekrar deneyin. ([ERROR])")]
        public void EraseEepromReportsOtherReplies(string reply, string message)
        {
            OpenAdmin("--answer 2=" + reply);
            _app.Click("_btnEraseEeprom");
            Assert.Contains(message, _app.Log);
        }

        [Fact]
        public void DeviceInfoResetAndClear()
        {
            OpenAdmin();
            _app.Click("_btnDeviceInfo");
            // The device's reply is logged exactly as it arrives, brackets included.
            Assert.Contains("Cihaz bilgileri alındı: [3,SmartPower SP-100,FW 1.0.4,ID SP000001]", _app.Log);
            _app.Click("_btnDeviceReset");
            Assert.Contains("Yeniden başlatma komutu gönderiliyor...\n", _app.Log);
            // The reset line is followed by the device's reply, which must be the last thing in
            // the log.
            Assert.EndsWith(" -> [OK]\n", _app.Log);

            _app.Do("set _txtNewDeviceId.Text SP-42");
            // Clear must empty both the log window and the new-id box.
            _app.Click("_btnClear");
            Assert.Equal("", _app.Log);
            Assert.Equal("", _app.Get("_txtNewDeviceId.Text"));
        }

        [Fact]
        public void TestStatusFillsItsThreeLabels()
        {
            // Status 5 is binary 101, and the three labels must read success, failure, success.
            OpenAdmin("--status 5");
            _app.Click("_btnTestStatus");
            Assert.Equal("Başarılı", _app.Get("_lblInternetConnectionStatus.Text"));
            Assert.Equal("Başarısız", _app.Get("_lblRS485Status.Text"));
            Assert.Equal("Başarılı", _app.Get("_lblOpticStatus.Text"));
        }

        [Fact]
        public void RelayBoxesSendBothRelaysAndShowTheInputs()
        {
            OpenAdmin("--inputs 8");
            // Checking one relay box is enough to send the relay command, log its reply and fill
            // the input boxes from it.
            _app.Do("set _chkRelay1.Checked True");
            Assert.Contains("[9,9]", _app.Log);
            Assert.Equal("True", _app.Get("_chkInput1.Checked"));
            Assert.Equal("False", _app.Get("_chkInput2.Checked"));
        }

        [Fact]
        public void RelayBoxOnADeviceWithoutIoShowsItsMessage()
        {
            // Command 9 answers ERROR, and the form must turn that into the no-I/O dialog.
            OpenAdmin("--answer 9=ERROR");
            _app.Do("set _chkRelay2.Checked True");
            Assert.Equal(new[] { "Bu cihazda I/O komutları desteklenmiyor!" }, _app.Dialogs);
        }

        [Fact]
        public void NetworkSettingsAreReadIntoTheLabels()
        {
            Open();
            _app.Click("_btnNetworkSettings");
            Assert.Equal("Devredışı", _app.Get("_lblStaticIPEnabled.Text"));
            Assert.Equal("192.168.1.11", _app.Get("_lblDeviceIp.Text"));
            Assert.Equal("255.255.255.0", _app.Get("_lblMask.Text"));
            Assert.Equal("192.168.1.1", _app.Get("_lblGateway.Text"));
            Assert.Equal("192.168.1.1", _app.Get("_lblPriDns.Text"));
            Assert.Equal("8.8.8.8", _app.Get("_lblSecDns.Text"));
        }

        [Fact]
        public void NetworkSettingsOnADeviceWithoutThemAreReported()
        {
            Open("--answer 5=NOT_SUPPORTED");
            _app.Click("_btnNetworkSettings");
            // The reply is logged, and the labels keep their --- placeholder instead of showing
            // addresses.
            Assert.EndsWith("-> [NOT_SUPPORTED]\n", _app.Log);
            Assert.Equal("---", _app.Get("_lblDeviceIp.Text"));
        }

        [Fact]
        public void StaticNetworkSettingsAreValidatedAndWritten()
        {
            Open();
            _app.Do("set _rdBtnStaticIP.Checked True");
            _app.Do("set _txtIP.Text 10.0.0.243");
            _app.Do("set _txtMask.Text 255.255.x.0");
            // The mask box is checked only when it raises Validating, as it would when the user
            // leaves it, so the test raises it directly.
            _app.Do("call _txtMask OnValidating x");
            _app.Click("_btnSetNetworkSettings");
            // One bad mask blocks the whole write, so the upload message never appears.
            Assert.Equal(new[] { "Girilen bazı IP değerleri geçerli değil! Lütfen kontrol ediniz." }, _app.Dialogs);
            Assert.DoesNotContain("Ağ ayarları cihaza yükleniyor", _app.Log);

            _app.Do("set _txtMask.Text 255.255.0.0");
            _app.Do("call _txtMask OnValidating x");
            _app.Click("_btnSetNetworkSettings");
            // Reading back after the write shows the static flag, the new IP and the new mask
            // coming from the device.
            Assert.Contains("Ağ ayarları yazıldı: [OK]", _app.Log);
            _app.Click("_btnNetworkSettings");
            Assert.Equal("Devrede", _app.Get("_lblStaticIPEnabled.Text"));
            Assert.Equal("10.0.0.243", _app.Get("_lblDeviceIp.Text"));
            Assert.Equal("255.255.0.0", _app.Get("_lblMask.Text"));
        }

        [Fact]
        public void DhcpNetworkSettingsAreWritten()
        {
            Open();
            _app.Do("set _rdBtnStaticIP.Checked True");
            // Choosing DHCP after Static disables the address boxes, and the written settings
            // carry no static IP.
            _app.Do("set _rdBtnDHCP.Checked True");
            Assert.Equal("False", _app.Get("_txtIP.Enabled"));
            _app.Click("_btnSetNetworkSettings");
            Assert.Contains("Ağ ayarları yazıldı: [OK]", _app.Log);
            _app.Click("_btnNetworkSettings");
            Assert.Equal("Devredışı", _app.Get("_lblStaticIPEnabled.Text"));
            Assert.Equal("192.168.1.255", _app.Get("_lblDeviceIp.Text"));
        }
    }
}
