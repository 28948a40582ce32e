/*
 * Drives a WinForms configurator for a serial-attached device and finds devices on the local
 * network over UDP. On load it picks a COM port (first by a WMI match, then the saved choice) and
 * hands port and baud to DeviceConfigHelper. Each button handler then makes one blocking helper
 * call on the UI thread and writes the outcome to the timestamped log box. A single UDP client,
 * bound once in the Load handler, both sends the discovery broadcast and receives replies; replies
 * return through ReceiveCallback and are marshalled onto the list view with Invoke. The Basic tab
 * stays hidden until the admin password check reinserts it.
 */
using IxviVex.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace IxviVex.SmartPower.DeviceConfigurator
{
    public partial class MainForm : Form
    {
        #region Fields

        private string _NL = System.Environment.NewLine;
        private string _autoDetectedPortName = string.Empty;
        /// <summary>
        /// Placeholder text shown in result labels while a request is pending or before any result
        /// arrives.
        /// </summary>
        private string _indeterminate = "---";
		
		private string _success = "Başarılı";
		private string _failure = "Başarısız"; 

        /// <summary>
        /// Bit masks for the status byte returned by IOStatus; only the two input masks are read,
        /// in EH_RelayStatusChanged.
        /// </summary>
        private byte _out1Mask = 0x01; // 00000001
        private byte _out2Mask = 0x02; // 00000010
        private byte _in1Mask = 0x04;  // 00000100
        private byte _in2Mask = 0x08;  // 00001000

        /// <summary>
        /// Relative file names, so EH_BtnUsbDriver_Click resolves them against the process's
        /// current directory.
        /// </summary>
        private string _driverInfFile = "mchpcdc.inf";
        private string _driverCatFile = "mchpcdc.cat";
        private string _driverInstallBatch = "Kur.bat";
        private string _driverHelpFile = "BeniOku.txt";

        /// <summary>
        /// Reused buffer for the USB driver error text; it is cleared before each use.
        /// </summary>
        private StringBuilder _errorMsg = new StringBuilder();

        /// <summary>
        /// Static so the byte-array initialiser below can read it. AddDiscoveryEntry also uses it
        /// to drop this program's own broadcast when it arrives back on the bound port.
        /// </summary>
        private static string _discoveryMsg = "Discovery";
        private byte[] _DiscoverMsgBytes = Encoding.ASCII.GetBytes(_discoveryMsg);

        // Cihaz bulma sunucusu dinleme portu
        private int _announcePort = 30303;

        private string _logMsg;

        private string _discoveryErrorMsg = "Cihaz bulma mesajı gönderilemedi. İnternet bağlantınızı kontrol ediniz.";

        /// <summary>
        /// Shared receive state: the client is bound in MainForm_Load and used for both sending and
        /// receiving, and EndReceive overwrites EP with each sender's endpoint.
        /// </summary>
        private UdpState _GlobalUDP;

        // Indicates the last clicked column 
        private ListViewItem.ListViewSubItem _lastClickedSubItem;
        /// <summary>
        /// First-column text of the row last clicked in the discovery list; the Ping menu item
        /// parses it as the target address.
        /// </summary>
        private string _clickedDeviceIP;

        /// <summary>
        /// Compared as plain text in CheckAdminPassword to reveal the Basic tab.
        /// </summary>
        private string _adminPassword = "Sesame";

        private Regex _ipRegex = new Regex(@"\b\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}\b");
        #endregion

        /// <summary>
        /// Signature used by ReceiveCallback to marshal a received string onto the UI thread
        /// through Control.Invoke.
        /// </summary>
        public delegate void AddTolstDiscoveredDevices(object o);

        #region Constructor

        public MainForm()
        {
            // Saved bounds are applied right after the controls are built. The designer sets
            // StartPosition to Manual so the saved Location is honoured.
            InitializeComponent();

            LoadFormSettings();

            // Hides the Basic tab at startup. CheckAdminPassword puts it back at index 0 when the
            // password matches.
            _tabControl.TabPages.Remove(_tabBasic);

            FormatTabs();

            // These boxes start with valid designer text, but Validating only runs once focus
            // leaves a box. Pre-setting Tag to true lets EH_BtnSetNetworkSettings_Click cast each
            // Tag to bool even for boxes the user never touched.
            _txtIP.Tag = true;
            _txtGateway.Tag = true;
            _txtMask.Tag = true;
            _txtPrimaryDns.Tag = true;
            _txtSecondaryDns.Tag = true;
        }

        private void FormatTabs()
        {
            FormatTab(_tabBasic);
            FormatTab(_tabNetworkSettings);
            FormatTab(_tabDiscovery);
            FormatTab(_tabAPN);
        }

        private void FormatTab(TabPage tabPage)
        {
            tabPage.BackColor = Color.LightSlateGray;
        }

        private void LoadFormSettings()
        {
            Location = Properties.Settings.Default.Location;
            Size = Properties.Settings.Default.Size;
            WindowState = Properties.Settings.Default.WindowState;
        }

        /// <summary>
        /// When the window is maximised or minimised, RestoreBounds is stored instead. The next
        /// start then opens at the normal-state size and position rather than the maximised or
        /// minimised ones.
        /// </summary>
        private void SaveFormSettings()
        {
            Properties.Settings.Default.WindowState = this.WindowState;
            if (WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.Location = this.Location;
                Properties.Settings.Default.Size = this.Size;
            }
            else
            {
                Properties.Settings.Default.Location = this.RestoreBounds.Location;
                Properties.Settings.Default.Size = this.RestoreBounds.Size;
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveFormSettings();
            // Remembers the chosen port so MainForm_Load can fall back to it when auto-detection
            // finds nothing. Save() must come last or none of the settings persist.
            if (_cbxSerialPorts.SelectedItem != null)
            {
                Properties.Settings.Default.SerialPort = _cbxSerialPorts.SelectedItem.ToString();
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Rebuilds the port list each time the combo is clicked, so adapters plugged in after
        /// startup appear. The previous selection is kept if that port still exists; otherwise the
        /// first port is chosen. A selection change runs CbxSerialPorts_SelectedIndexChanged, which
        /// pushes the port to DeviceConfigHelper.
        /// </summary>
        private void LoadSerialPortsComboBox()
        {
            var portNames = SerialPort.GetPortNames();
            var selectedPortName = _cbxSerialPorts.SelectedItem;

            _cbxSerialPorts.Items.Clear();
            _cbxSerialPorts.Items.AddRange(portNames);

            if (selectedPortName != null && _cbxSerialPorts.Items.Contains(selectedPortName))
            {
                _cbxSerialPorts.SelectedItem = selectedPortName;
            }

            if (_cbxSerialPorts.Items.Count > 0 && (_cbxSerialPorts.SelectedIndex == -1))
            {
                _cbxSerialPorts.SelectedIndex = 0;
            }

            _cbxSerialPorts.Refresh();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Detection runs before the combo is filled, so the detected name can then be checked
            // against the listed ports.
            _autoDetectedPortName = DetectSerialPort();

            LoadSerialPortsComboBox();

            if (_autoDetectedPortName != string.Empty &&
                _cbxSerialPorts.Items.Contains(_autoDetectedPortName))
            {
                AppendLogMessage("Otomatik bulunan port: " + _autoDetectedPortName);
                _cbxSerialPorts.SelectedItem = _autoDetectedPortName;
            }
            else
            {
                AppendLogMessage("Port otomatik olarak bulunamadı!");

                // Falls back to the last saved port if it is still present; otherwise the first
                // port chosen by LoadSerialPortsComboBox stays selected.
                if (_cbxSerialPorts.Items.Contains(Properties.Settings.Default.SerialPort))
                {
                    _cbxSerialPorts.SelectedItem = Properties.Settings.Default.SerialPort;
                }

                try
                {
                    // Set explicitly here as well as through the selection event. With no ports at
                    // all, SelectedItem is null, the call throws, and the message goes to the log.
                    DeviceConfigHelper.SetPort(_cbxSerialPorts.SelectedItem.ToString());
                }
                catch (Exception ex)
                {
                    Logger.Log(ex);
                    AppendLogMessage(ex.Message);
                }
            }

            // The designer's string items are replaced with ints because the handler casts
            // SelectedItem to int. The handler is attached first, so selecting index 1 immediately
            // sets the helper to 9600.
            _cbxBaud.SelectedIndexChanged += _cbxBaud_SelectedIndexChanged;
            _cbxBaud.Items.Clear();
            _cbxBaud.Items.Add(300);
            _cbxBaud.Items.Add(9600);
            _cbxBaud.SelectedIndex = 1;

            try
            {
                // Binding to any local address on the announce port lets replies sent to that port
                // reach this client. If the bind or setup fails, discovery is unavailable and only
                // the message box reports it.
                _GlobalUDP.UDPClient = new UdpClient();
                _GlobalUDP.EP = new IPEndPoint(IPAddress.Broadcast, _announcePort);

                IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Any, _announcePort);
                _GlobalUDP.UDPClient.Client.Bind(localEndPoint);
                _GlobalUDP.UDPClient.EnableBroadcast = true;
                _GlobalUDP.UDPClient.MulticastLoopback = false;

                // Starts the receive loop; ReceiveCallback re-arms it after every datagram.
                _GlobalUDP.UDPClient.BeginReceive(new AsyncCallback(ReceiveCallback), _GlobalUDP);
            }
            catch
            {
                MessageBox.Show(_discoveryErrorMsg, "Hata", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Returns the port name of the first WMI MSSerial_PortName instance whose InstanceName
        /// contains the fixed substring. Returns an empty string when there is no match or no
        /// ports, or when the query throws, in which case the message is logged.
        /// </summary>
        private string DetectSerialPort()
        {
            var portList = SerialPort.GetPortNames();
            string portName = string.Empty;

            try
            {
                // The same WMI query runs once per listed port, and the first hit returns at once.
                // An empty port list skips the query entirely.
                for (int i = 0; i < portList.Length; i++)
                {
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"root\WMI",
                                                                @"SELECT * FROM MSSerial_PortName");
                    foreach (ManagementObject port in searcher.Get())
                    {
                        if (port["InstanceName"].ToString().IndexOf("VID_04D8&PID_000A") > -1)
                        {
                            portName = port["PortName"].ToString();
                            return portName;                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppendLogMessage(ex.Message);
            }     
            
            return portName;
        }

        private void _cbxBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            DeviceConfigHelper.BaudRate = ((int)_cbxBaud.SelectedItem);
        }

        private void CbxSerialPorts_Click(object sender, EventArgs e)
        {
            LoadSerialPortsComboBox();
        }

        /// <summary>
        /// The button is disabled for the length of the blocking call and re-enabled afterwards
        /// whether the call succeeded or threw.
        /// </summary>
        private void BtnReadDeviceId_Click(object sender, EventArgs e)
        {
            _btnReadDeviceId.Enabled = false;
            _txtDeviceId.Text = "Alınıyor...";
            AppendLogMessage("Cihaz ID okuma isteği gönderiliyor...");

            try
            {
                var deviceId = DeviceConfigHelper.GetDeviceId();
                var logMsg = string.Format("Cihaz ID başarılı bir şekilde alındı: {0}", deviceId);
                AppendLogMessage(logMsg);
                _txtDeviceId.Text = deviceId;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                AppendLogMessage(ex.Message);
                _txtDeviceId.Text = "Hata!";
            }

            _btnReadDeviceId.Enabled = true;
        }

        private void CbxSerialPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DeviceConfigHelper.SetPort(_cbxSerialPorts.SelectedItem.ToString());
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                AppendLogMessage(ex.Message);
            }
        }

        /// <summary>
        /// Each line is prefixed with the local long time plus milliseconds, e.g. "14:03:07.042
        /// -&gt; message" in a 24-hour culture. The two DateTime.Now reads are separate calls.
        /// </summary>
        private void AppendLogMessage(string message)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}.{1:D3} -> {2}", DateTime.Now.ToLongTimeString(), DateTime.Now.Millisecond, message);
            sb.AppendLine();

            _txtLogWindow.AppendText(sb.ToString());
        }

        private void BtnSetDeviceId_Click(object sender, EventArgs e)
        {
            SetDeviceId();
        }

        /// <summary>
        /// Shared by the button click and the Enter key in the new-ID box. Blank or whitespace-only
        /// input is rejected before anything is sent.
        /// </summary>
        private void SetDeviceId()
        {
            if (string.IsNullOrWhiteSpace(_txtNewDeviceId.Text))
            {
                MessageBox.Show("Device Id alanı boş bırakılamaz!");
                return;
            }

            _btnSetDeviceId.Enabled = false;

            AppendLogMessage("Cihaz ID yazma komutu gönderiliyor...");

            try
            {
                var result = DeviceConfigHelper.SetDeviceId(_txtNewDeviceId.Text);

                var resultMsg = string.Format("Cihaz ID başarılı bir şekilde yazıldı: {0}", result);

                AppendLogMessage(resultMsg);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                AppendLogMessage(ex.Message);
            }

            _btnSetDeviceId.Enabled = true;
        }

        private void EH_BtnEraseEeprom_Click(object sender, EventArgs e)
        {
            _btnEraseEeprom.Enabled = false;

            AppendLogMessage("EEPROM silme komutu gönderiliyor...");

            try
            {
                var result = DeviceConfigHelper.EraseEeprom();
                string resultMsg;

                // The reply is compared with the helper's constants to choose the log text; any
                // other reply is logged as a failure along with the raw text.
                if (result == DeviceConfigHelper.SuccessMessage)
                {
                    resultMsg = string.Format("EEPROM başarı ile silindi: {0}", result);
                }
                else if (result == DeviceConfigHelper.NotSupportedMessage)
                {
                    resultMsg = string.Format("Cihaz EEPROM silme komutunu desteklemiyor: {0}", result);
                }
                else
                {
                    resultMsg = string.Format("EEPROM silme başarısız! Lütfen tekrar deneyin. ({0})", result);
                }

                AppendLogMessage(resultMsg);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                AppendLogMessage(ex.Message);
                // On an exception the device ID box also shows the error marker.
                _txtDeviceId.Text = "Hata!";
            }

            _btnEraseEeprom.Enabled = true;
        }

        private void EH_BtnClear_Click(object sender, EventArgs e)
        {
            _txtDeviceId.Clear();
            _txtLogWindow.Clear();
            _txtNewDeviceId.Clear();
        }

        private void EH_TxtNewDeviceId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetDeviceId();
            }
        }

        private void EH_BtnDeviceInfo_Click(object sender, EventArgs e)
        {
            GetDeviceInfo();
        }

        private void GetDeviceInfo()
        {
            _btnDeviceInfo.Enabled = false;

            AppendLogMessage("Cihaz bilgileri alınıyor...");

            try
            {
                var result = DeviceConfigHelper.GetDeviceInfo();
                var logmsg = string.Format("Cihaz bilgileri alındı: {0}", result);

                AppendLogMessage(logmsg);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                AppendLogMessage(ex.Message);
            }

            _btnDeviceInfo.Enabled = true;
        }

        private void EH_BtnDeviceReset_Click(object sender, EventArgs e)
        {
            _btnDeviceReset.Enabled = false;

            AppendLogMessage("Yeniden başlatma komutu gönderiliyor...");

            try
            {
                var result = DeviceConfigHelper.ResetDevice();
                var logMsg = string.Format("{0}", result);

                AppendLogMessage(logMsg);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                AppendLogMessage(ex.Message);
            }

            _btnDeviceReset.Enabled = true;
        }

        private void EH_BtnNetworkSettings_Click(object sender, EventArgs e)
        {
            _btnNetworkSettings.Enabled = false;

            // Clears earlier values first, so a failed read leaves dashes rather than stale data.
            _lblStaticIPEnabled.Text = _indeterminate;
            _lblDeviceIp.Text = _indeterminate;
            _lblMask.Text = _indeterminate;
            _lblGateway.Text = _indeterminate;
            _lblPriDns.Text = _indeterminate;
            _lblSecDns.Text = _indeterminate;

            // Update repaints the dashes at once, and the short sleep keeps them visible before
            // the blocking helper call freezes the UI.
            this.Update();
            System.Threading.Thread.Sleep(300);

            try
            {
                var networkSettings = DeviceConfigHelper.GetNetworkSettings();

                if (networkSettings.IsStaticIPEnabled)
                {
                    _lblStaticIPEnabled.Text = "Devrede";
                }
                else
                {
                    _lblStaticIPEnabled.Text = "Devredışı";
                }

                _lblDeviceIp.Text = networkSettings.DeviceIP.ToString();
                _lblMask.Text = networkSettings.Mask.ToString();
                _lblGateway.Text = networkSettings.Gateway.ToString();
                _lblPriDns.Text = networkSettings.PrimaryDNS.ToString();
                _lblSecDns.Text = networkSettings.SecondaryDNS.ToString();
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                AppendLogMessage(ex.Message);
            }

            _btnNetworkSettings.Enabled = true;
        }

        private void EH_BtnSetNetworkSettings_Click(object sender, EventArgs e)
        {
            _btnSetNetworkSettings.Enabled = false;

            try
            {
                // The radio buttons decide which addresses are sent; the flag goes to the device
                // either way.
                bool enableStaticIP = _rdBtnStaticIP.Checked;

                NetworkSettings ns = new NetworkSettings();
                ns.IsStaticIPEnabled = enableStaticIP;

                bool ipFieldsValid = true;
                if (enableStaticIP)
                {
                    // The Tag flags come from EH_IP_Validating. One false flag blocks sending and
                    // shows the message box below instead.
                    ipFieldsValid = (bool)_txtIP.Tag && (bool)_txtMask.Tag && (bool)_txtGateway.Tag &&
                        (bool)_txtPrimaryDns.Tag && (bool)_txtSecondaryDns.Tag;
                    
                    if (ipFieldsValid)
                    {
                        // ParseIP can still throw here for text the regex accepted; the outer
                        // catch logs it and the button is re-enabled.
                        ns.DeviceIP = ParseIP(_txtIP);
                        ns.Mask = ParseIP(_txtMask);
                        ns.Gateway = ParseIP(_txtGateway);
                        ns.PrimaryDNS = ParseIP(_txtPrimaryDns);
                        ns.SecondaryDNS = ParseIP(_txtSecondaryDns);
                    }                
                }
                else
                {
                    // With static IP off, this fixed address set is sent together with
                    // IsStaticIPEnabled = false.
                    ns.DeviceIP = IPAddress.Parse("192.168.1.255");
                    ns.Mask = IPAddress.Parse("255.255.255.0");
                    ns.Gateway = IPAddress.Parse("192.168.1.1");
                    ns.PrimaryDNS = IPAddress.Parse("192.168.1.1");
                    ns.SecondaryDNS = IPAddress.Parse("8.8.8.8");
                }

                if (ipFieldsValid)
                {
                    AppendLogMessage("Ağ ayarları cihaza yükleniyor...");

                    var result = DeviceConfigHelper.SetNetworkSettings(ns);
                    string resultMsg;

                    if (result == DeviceConfigHelper.SuccessMessage)
                    {
                        resultMsg = string.Format("Ağ ayarları yazıldı: {0}", result);
                    }
                    else if (result == DeviceConfigHelper.NotSupportedMessage)
                    {
                        resultMsg = string.Format("Cihaz ağ ayarları komutunu desteklemiyor: {0}", result);
                    }
                    else
                    {
                        resultMsg = string.Format("Başarısız! Lütfen tekrar deneyin. ({0})", result);
                    }

                    AppendLogMessage(resultMsg);
                }
                else
                {
                    MessageBox.Show("Girilen bazı IP değerleri geçerli değil! Lütfen kontrol ediniz.", "Geçersiz IP");
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                AppendLogMessage(ex.Message);
            }

            _btnSetNetworkSettings.Enabled = true;
        }

        /// <summary>
        /// Parses the box text and writes back the parsed address's string form. On failure it
        /// shows the error, moves focus to the box, and rethrows so the caller aborts the send.
        /// </summary>
        private IPAddress ParseIP(TextBox ipTextBox)
        {
            try
            {
                IPAddress ip = IPAddress.Parse(ipTextBox.Text);
                
                ipTextBox.Text = ip.ToString();
                return ip;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + _NL + ipTextBox.Text, "IP Adresi Format Hatası",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                ipTextBox.Focus();
                throw ex;
            }
        }

        /// <summary>
        /// Enables or disables all five static-address boxes together; called from the DHCP radio
        /// handler.
        /// </summary>
        private void IpConfigFields(bool state)
        {
            _txtIP.Enabled = state;
            _txtMask.Enabled = state;
            _txtGateway.Enabled = state;
            _txtPrimaryDns.Enabled = state;
            _txtSecondaryDns.Enabled = state;
        }

        /// <summary>
        /// Resets the three labels to neutral dashes in black before querying, so an exception
        /// leaves them neutral rather than showing the previous result.
        /// </summary>
        private void EH_BtnTestStatus_Click(object sender, EventArgs e)
        {
            _lblInternetConnectionStatus.Text = _indeterminate;            
            _lblInternetConnectionStatus.ForeColor = Color.Black;
            _lblRS485Status.Text = _indeterminate;
            _lblRS485Status.ForeColor = Color.Black;
            _lblOpticStatus.Text = _indeterminate;
            _lblOpticStatus.ForeColor = Color.Black;

            try
            {
                string result = DeviceConfigHelper.GetTestStatus();
                var logmsg = string.Format("{0}", result);

                AppendLogMessage(logmsg);

                // The status number is the text between the first comma and the first ']' in the
                // reply. If either character is missing, the Substring arguments go out of range
                // and the outer catch logs the error.
                var fIndex = result.IndexOf(',', 0) + 1;
                var lIndex = result.IndexOf(']', 0);
                string testResult = result.Substring(fIndex, lIndex - fIndex);

                int resByte = 0;

                try
                {
                    // If parsing fails, resByte stays 0, so all three labels then show failure.
                    resByte = int.Parse(testResult);                    
                }
                catch(Exception exc)
                {
                    Logger.Log(exc);
                    AppendLogMessage(exc.Message);
                }

                // Bits 0, 1 and 2 map to internet, RS-485 and optic. For example, a parsed value
                // of 5 (binary 101) gives internet and optic success and RS-485 failure.
                SetTestStatusLabel(_lblInternetConnectionStatus, (resByte & 0x01));
                SetTestStatusLabel(_lblRS485Status, (resByte & 0x02));
                SetTestStatusLabel(_lblOpticStatus, (resByte & 0x04));
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                AppendLogMessage(ex.Message);
            }
        }

        /// <summary>
        /// status is a masked value, not 0/1, so any nonzero result such as 0x04 counts as success.
        /// </summary>
        private void SetTestStatusLabel(Label label, int status)
        {
            if (status > 0)
            {
                label.Text = _success;
                label.ForeColor = Color.Green;                
            }
            else
            {
                label.Text = _failure;
                label.ForeColor = Color.Red;                
            }
        }

        /// <summary>
        /// Both checkboxes share this handler, so toggling either one sends the current state of
        /// both relays in a single command.
        /// </summary>
        private void EH_RelayStatusChanged(object sender, EventArgs e)
        {
            try
            {
                int relay1State = _chkRelay1.Checked ? 1 : 0;
                int relay2State = _chkRelay2.Checked ? 1 : 0;
                string result = DeviceConfigHelper.IOStatus(relay1State, relay2State);
                AppendLogMessage(result);

                // A reply containing the helper's not-supported or error text stops here, before
                // the slice and byte parse below.
                if (result.Contains(DeviceConfigHelper.NotSupportedMessage) || result.Contains(DeviceConfigHelper.ErrorMessage))
                {
                    MessageBox.Show("Bu cihazda I/O komutları desteklenmiyor!");
                    return;
                }

                // The reply is sliced the same way as in EH_BtnTestStatus_Click; byte.Parse throws
                // on values above 255, and the catch logs it.
                var fIndex = result.IndexOf(',', 0) + 1;
                var lIndex = result.IndexOf(']', 0);
                string status = result.Substring(fIndex, lIndex - fIndex);

                byte statusByte = byte.Parse(status);

                // Masking and then dividing by the mask reduces each input bit to 0 or 1. For
                // example, a status byte of 0x04 gives i1 = 1 and i2 = 0, so after the inversion
                // below Input1 is unchecked and Input2 is checked.
                int i1 = (statusByte & _in1Mask) / _in1Mask;
                int i2 = (statusByte & _in2Mask) / _in2Mask;

                // Üzerindeki durumun tersi okunuyor. Aktif iken 0 pasif iken 1
                i1 = i1 ^ 1;
                i2 = i2 ^ 1;

                _chkInput1.Checked = i1 > 0;
                _chkInput2.Checked = i2 > 0;                
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                AppendLogMessage(ex.Message);
            }
        }

        private void EH_BtnAutoId_Click(object sender, EventArgs e)
        {
            try
            {
                string result = DeviceConfigHelper.AutoIdMessage();
                AppendLogMessage(result);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                AppendLogMessage(ex.Message);
            }
        }

        /// <summary>
        /// Copies the four driver files into a folder on the desktop, overwriting earlier copies,
        /// and then opens that folder. A missing source file or a failed launch is reported in a
        /// message box.
        /// </summary>
        private void EH_BtnUsbDriver_Click(object sender, EventArgs e)
        {
            try
            {
                var driverExportFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Ixvivex_USB");
                if (!Directory.Exists(driverExportFolder))
                {
                    Directory.CreateDirectory(driverExportFolder);
                }

                File.Copy(_driverInfFile, Path.Combine(driverExportFolder, _driverInfFile), true);
                File.Copy(_driverCatFile, Path.Combine(driverExportFolder, _driverCatFile), true);
                File.Copy(_driverInstallBatch, Path.Combine(driverExportFolder, _driverInstallBatch), true);
                File.Copy(_driverHelpFile, Path.Combine(driverExportFolder, _driverHelpFile), true);

                // Mono's shell execute never hands a folder on to xdg-open, so it is named there.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("xdg-open", driverExportFolder);
                else
                    Process.Start(driverExportFolder);
            }
            catch (Exception exception)
            {
                _errorMsg.Clear();
                _errorMsg.AppendLine("Bir hata oluştu!");
                _errorMsg.AppendLine(exception.Message);

                MessageBox.Show(_errorMsg.ToString());
            }
        }

        /// <summary>
        /// Runs on the UI thread via Invoke. Each line of the message becomes one column, and the
        /// sender address that ReceiveCallback put first lands in the IP column.
        /// </summary>
        public void AddDiscoveryEntry(object o)
        {
            string[] fields = ((string)o).Split(new char[] { '\n' });

            // The check runs on untrimmed lines, so only a line that is exactly the discovery text
            // drops the message. The echo of this program's own broadcast is dropped this way.
            if (fields.Contains(_discoveryMsg))
            {
                return;
            }

            // Boşlukları trimle
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i] = fields[i].Trim();
            }
                        
            _listViewDiscoveredDevices.Items.Add(new ListViewItem(fields));
        }

        /// <summary>
        /// Runs on a thread-pool thread for each datagram. The text is ASCII-decoded, CRLF is
        /// normalised to LF, and the sender address is prepended as the first line.
        /// </summary>
        public void ReceiveCallback(IAsyncResult ar)
        {
            UdpState state = (UdpState)ar.AsyncState;

            // EndReceive stores the sender's endpoint in state.EP by reference; the next line
            // reads the address from it.
            string str = Encoding.ASCII.GetString(state.UDPClient.EndReceive(ar, ref state.EP));

            str = state.EP.Address.ToString() + "\n" + str.Replace("\r\n", "\n");

            // Receiving is re-armed before the UI update, so further replies keep flowing while
            // the list view is updated.
            state.UDPClient.BeginReceive(new AsyncCallback(this.ReceiveCallback), state);

            // Gelen mesajlar Invoke metodu ile arayüze gönderiliyor.
            _listViewDiscoveredDevices.Invoke(new AddTolstDiscoveredDevices(AddDiscoveryEntry), new object[] { str });
        }

        private void EH_BtnClearDeviceList_Click(object sender, EventArgs e)
        {
            _listViewDiscoveredDevices.Items.Clear();
        }

        /// <summary>
        /// Returns the first IPv4 address in the host's DNS entry, or null if it has none; used to
        /// build the discovery broadcast address.
        /// </summary>
        private IPAddress GetLocalIPAddress()
        {
            IPAddress[] addresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

            foreach (IPAddress ip in addresses)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip;
                }
            }
            return null;
        }

        private void EH_BtnSendDiscoveryMsg_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears old results and repaints, then pauses briefly before sending, so the list
                // is visibly empty before new replies arrive.
                _listViewDiscoveredDevices.Items.Clear();
                _listViewDiscoveredDevices.Update();
                Thread.Sleep(300);

                // Cihaz bulma mesajı gönder
                IPAddress localIp = GetLocalIPAddress();
                if (localIp != null)
                {
                    byte[] addrBytes = localIp.GetAddressBytes();
                    addrBytes[3] = 255;

                    IPAddress broadcastIP = new IPAddress(addrBytes);

                    _GlobalUDP.UDPClient.Send(_DiscoverMsgBytes, _DiscoverMsgBytes.Length, new IPEndPoint(broadcastIP, _announcePort));
                }
                else
                {
                    MessageBox.Show(_discoveryErrorMsg, "Hata", MessageBoxButtons.OK);
                }
            }
            catch
            {
                MessageBox.Show(_discoveryErrorMsg, "Hata", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The menu is cancelled unless a row is selected and a cell has been recorded by the
        /// latest mouse click.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (_listViewDiscoveredDevices.SelectedItems.Count == 0 || _lastClickedSubItem == null)
            {
                e.Cancel = true;
            }
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Copy puts the clicked cell's text on the clipboard. Ping always targets the
            // first-column address of the clicked row and runs continuously with -t. An empty cell
            // clears the clipboard instead.
            if (_lastClickedSubItem != null && _lastClickedSubItem.Text != string.Empty)
            {
                if (e.ClickedItem == toolStripMenuItemCopy)
                {
                    Clipboard.SetText(_lastClickedSubItem.Text, TextDataFormat.Text);
                }
                else if (e.ClickedItem == toolStripMenuItemPing)
                {
                    IPAddress pingAddress;
                    if (IPAddress.TryParse(_clickedDeviceIP, out pingAddress))
                    {
                        Process.Start("ping", (pingAddress.ToString() + " -t"));
                    }
                }
            }
            else
            {
                Clipboard.Clear();
            }

            // Reset after every menu use, so the next menu needs a fresh click on a cell.
            _lastClickedSubItem = null;
        }


        /// <summary>
        /// Records the row's first-column text and the exact cell under the pointer for the context
        /// menu handlers.
        /// </summary>
        private void _listViewDiscoveredDevices_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = _listViewDiscoveredDevices.HitTest(e.Location);

            _clickedDeviceIP = info.Item.Text;
            _lastClickedSubItem = info.SubItem;
        }

        private void EH_BtnRequestAdminAuth_Click(object sender, EventArgs e)
        {
            CheckAdminPassword();
        }

        /// <summary>
        /// Enter submits the password; marking the key handled suppresses the default Enter
        /// handling in the text box.
        /// </summary>
        private void EH_TxtAdminPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                CheckAdminPassword();
            }
        }

        private void CheckAdminPassword()
        {
            // Once the Basic tab is visible, later attempts only show the already-open message and
            // skip the password comparison.
            if (!_tabControl.TabPages.Contains(_tabBasic))
            {
                if (_txtAdminPassword.Text == _adminPassword)
                {
                    this._tabControl.TabPages.Insert(0, _tabBasic);
                    this._tabControl.SelectedTab = _tabBasic; 
                }
                else
                {
                    MessageBox.Show("Girdiğiniz şifre yanlış!", "Hatalı Şifre");
                }
            }
            else
            {
                MessageBox.Show("Admin yetkisi daha önce açılmış!"); 
            }
        }

        private void _rdBtnDHCP_CheckedChanged(object sender, EventArgs e)
        {
            if (_rdBtnDHCP.Checked)
            {
                IpConfigFields(false);
            }
            else
            {
                IpConfigFields(true);
            }
        }

        /// <summary>
        /// Shared by all five address boxes. The result is recorded in Tag, which the send handler
        /// reads, and shown through the error provider. The event is never cancelled, so focus can
        /// still leave an invalid box.
        /// </summary>
        private void EH_IP_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var txtBox = sender as TextBox;

            if (CheckIP(txtBox.Text))
            {
                errorProvider.SetError(txtBox, null);
                txtBox.Tag = true;
            }
            else
            {
                errorProvider.SetError(txtBox, "Geçersiz IP Değeri!");
                txtBox.Tag = false;
            }
        }

        private bool CheckIP(string ipInput)
        {            
            return _ipRegex.IsMatch(ipInput);            
        }

        private void EH_BtnTestPort4444_Click(object sender, EventArgs e)
        {
            _btnTestPort4444.Enabled = false;

            TestPort(4444);

            _btnTestPort4444.Enabled = true;
        }

        private void EH_BtnTestPort443_Click(object sender, EventArgs e)
        {
            _btnTestPort443.Enabled = false;

            TestPort(443);

            _btnTestPort443.Enabled = true;
        }

        /// <summary>
        /// Makes a blocking HTTP GET to a fixed test host on the given port. The test passes only
        /// if the body contains both marker words. Connection failures and error status codes raise
        /// exceptions, which end up in the catch and are reported as failures.
        /// </summary>
        private void TestPort(int portNumber)
        {
            try
            {
                string url = string.Format("http://porttest.example:{0}", portNumber.ToString());
                string responseText;
                using (HttpWebResponse response = (HttpWebResponse)WebRequest.Create(url).GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                    responseText = reader.ReadToEnd();
                if (responseText.Contains("Tebrikler") && responseText.Contains("SmartPower"))
                {
                    _logMsg = string.Format("Test başarılı. {0} portu üzerinden erişim sağlandı.", portNumber.ToString());
                    MessageBox.Show(_logMsg);
                    AppendLogMessage(_logMsg);
                }
                else
                {
                    _logMsg = string.Format("Test Başarısız! Alınan cevap: {0}", responseText);
                    MessageBox.Show(_logMsg);
                    AppendLogMessage(_logMsg);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);

                _logMsg = string.Format("Test Başarısız! {0}", ex.Message);
                MessageBox.Show(_logMsg);
                AppendLogMessage(_logMsg);
            }
        }
        #endregion        
    }
}
