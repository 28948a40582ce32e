namespace IxviVex.SmartPower.DeviceConfigurator
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._cbxSerialPorts = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this._btnReadDeviceId = new System.Windows.Forms.Button();
            this._txtDeviceId = new System.Windows.Forms.TextBox();
            this._txtLogWindow = new System.Windows.Forms.TextBox();
            this._btnSetDeviceId = new System.Windows.Forms.Button();
            this._txtNewDeviceId = new System.Windows.Forms.TextBox();
            this._btnEraseEeprom = new System.Windows.Forms.Button();
            this._btnClear = new System.Windows.Forms.Button();
            this._btnDeviceInfo = new System.Windows.Forms.Button();
            this._btnDeviceReset = new System.Windows.Forms.Button();
            this._btnNetworkSettings = new System.Windows.Forms.Button();
            this._grpNetSettings = new System.Windows.Forms.GroupBox();
            this._rdBtnStaticIP = new System.Windows.Forms.RadioButton();
            this._rdBtnDHCP = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this._txtSecondaryDns = new System.Windows.Forms.TextBox();
            this._txtPrimaryDns = new System.Windows.Forms.TextBox();
            this._txtGateway = new System.Windows.Forms.TextBox();
            this._txtMask = new System.Windows.Forms.TextBox();
            this._txtIP = new System.Windows.Forms.TextBox();
            this._btnSetNetworkSettings = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._lblSecDns = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this._lblPriDns = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this._lblGateway = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._lblMask = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._lblDeviceIp = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._lblStaticIPEnabled = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._cbxBaud = new System.Windows.Forms.ComboBox();
            this._btnTestStatus = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._lblOpticStatus = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this._lblRS485Status = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this._lblInternetConnectionStatus = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this._tabControl = new System.Windows.Forms.TabControl();
            this._tabBasic = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._chkRelay1 = new System.Windows.Forms.CheckBox();
            this._chkRelay2 = new System.Windows.Forms.CheckBox();
            this._chkInput2 = new System.Windows.Forms.CheckBox();
            this._chkInput1 = new System.Windows.Forms.CheckBox();
            this._btnAutoId = new System.Windows.Forms.Button();
            this._tabNetworkSettings = new System.Windows.Forms.TabPage();
            this._btnTestPort443 = new System.Windows.Forms.Button();
            this._btnTestPort4444 = new System.Windows.Forms.Button();
            this._tabDiscovery = new System.Windows.Forms.TabPage();
            this._btnClearDeviceList = new System.Windows.Forms.Button();
            this._listViewDiscoveredDevices = new System.Windows.Forms.ListView();
            this.columnIPAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHostName = new System.Windows.Forms.ColumnHeader();
            this.columnMACAddress = new System.Windows.Forms.ColumnHeader();
            this.columnOther = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPing = new System.Windows.Forms.ToolStripMenuItem();
            this._btnSendDiscoveryMsg = new System.Windows.Forms.Button();
            this._tabAPN = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this._txtAdminPassword = new System.Windows.Forms.TextBox();
            this._btnRequestAdminAuth = new System.Windows.Forms.Button();
            this._btnUsbDriver = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._grpNetSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            this._tabControl.SuspendLayout();
            this._tabBasic.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this._tabNetworkSettings.SuspendLayout();
            this._tabDiscovery.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _cbxSerialPorts
            // 
            this._cbxSerialPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxSerialPorts.FormattingEnabled = true;
            this._cbxSerialPorts.Location = new System.Drawing.Point(79, 20);
            this._cbxSerialPorts.Name = "_cbxSerialPorts";
            this._cbxSerialPorts.Size = new System.Drawing.Size(73, 24);
            this._cbxSerialPorts.TabIndex = 0;
            this._cbxSerialPorts.SelectedIndexChanged += new System.EventHandler(this.CbxSerialPorts_SelectedIndexChanged);
            this._cbxSerialPorts.Click += new System.EventHandler(this.CbxSerialPorts_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Seri Port:";
            // 
            // _btnReadDeviceId
            // 
            this._btnReadDeviceId.Location = new System.Drawing.Point(16, 21);
            this._btnReadDeviceId.Name = "_btnReadDeviceId";
            this._btnReadDeviceId.Size = new System.Drawing.Size(155, 29);
            this._btnReadDeviceId.TabIndex = 2;
            this._btnReadDeviceId.Text = "Cihaz ID'sini Oku";
            this._btnReadDeviceId.UseVisualStyleBackColor = true;
            this._btnReadDeviceId.Click += new System.EventHandler(this.BtnReadDeviceId_Click);
            // 
            // _txtDeviceId
            // 
            this._txtDeviceId.Location = new System.Drawing.Point(180, 24);
            this._txtDeviceId.Name = "_txtDeviceId";
            this._txtDeviceId.Size = new System.Drawing.Size(132, 22);
            this._txtDeviceId.TabIndex = 3;
            // 
            // _txtLogWindow
            // 
            this._txtLogWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtLogWindow.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this._txtLogWindow.Location = new System.Drawing.Point(3, 38);
            this._txtLogWindow.Multiline = true;
            this._txtLogWindow.Name = "_txtLogWindow";
            this._txtLogWindow.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txtLogWindow.Size = new System.Drawing.Size(809, 157);
            this._txtLogWindow.TabIndex = 4;
            // 
            // _btnSetDeviceId
            // 
            this._btnSetDeviceId.Location = new System.Drawing.Point(16, 70);
            this._btnSetDeviceId.Name = "_btnSetDeviceId";
            this._btnSetDeviceId.Size = new System.Drawing.Size(155, 29);
            this._btnSetDeviceId.TabIndex = 5;
            this._btnSetDeviceId.Text = "Cihaz ID'sini Değiştir";
            this._btnSetDeviceId.UseVisualStyleBackColor = true;
            this._btnSetDeviceId.Click += new System.EventHandler(this.BtnSetDeviceId_Click);
            // 
            // _txtNewDeviceId
            // 
            this._txtNewDeviceId.Location = new System.Drawing.Point(180, 73);
            this._txtNewDeviceId.Name = "_txtNewDeviceId";
            this._txtNewDeviceId.Size = new System.Drawing.Size(132, 22);
            this._txtNewDeviceId.TabIndex = 6;
            this._txtNewDeviceId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EH_TxtNewDeviceId_KeyDown);
            // 
            // _btnEraseEeprom
            // 
            this._btnEraseEeprom.Location = new System.Drawing.Point(16, 123);
            this._btnEraseEeprom.Name = "_btnEraseEeprom";
            this._btnEraseEeprom.Size = new System.Drawing.Size(155, 29);
            this._btnEraseEeprom.TabIndex = 7;
            this._btnEraseEeprom.Text = "Belleği Sil";
            this._btnEraseEeprom.UseVisualStyleBackColor = true;
            this._btnEraseEeprom.Click += new System.EventHandler(this.EH_BtnEraseEeprom_Click);
            // 
            // _btnClear
            // 
            this._btnClear.Location = new System.Drawing.Point(20, 3);
            this._btnClear.Name = "_btnClear";
            this._btnClear.Size = new System.Drawing.Size(73, 29);
            this._btnClear.TabIndex = 8;
            this._btnClear.Text = "Temizle";
            this._btnClear.UseVisualStyleBackColor = true;
            this._btnClear.Click += new System.EventHandler(this.EH_BtnClear_Click);
            // 
            // _btnDeviceInfo
            // 
            this._btnDeviceInfo.Location = new System.Drawing.Point(16, 215);
            this._btnDeviceInfo.Name = "_btnDeviceInfo";
            this._btnDeviceInfo.Size = new System.Drawing.Size(155, 29);
            this._btnDeviceInfo.TabIndex = 9;
            this._btnDeviceInfo.Text = "Cihaz Bilgileri";
            this._btnDeviceInfo.UseVisualStyleBackColor = true;
            this._btnDeviceInfo.Click += new System.EventHandler(this.EH_BtnDeviceInfo_Click);
            // 
            // _btnDeviceReset
            // 
            this._btnDeviceReset.Location = new System.Drawing.Point(16, 161);
            this._btnDeviceReset.Name = "_btnDeviceReset";
            this._btnDeviceReset.Size = new System.Drawing.Size(155, 29);
            this._btnDeviceReset.TabIndex = 10;
            this._btnDeviceReset.Text = "Yeniden Başlat";
            this._btnDeviceReset.UseVisualStyleBackColor = true;
            this._btnDeviceReset.Click += new System.EventHandler(this.EH_BtnDeviceReset_Click);
            // 
            // _btnNetworkSettings
            // 
            this._btnNetworkSettings.Location = new System.Drawing.Point(101, 93);
            this._btnNetworkSettings.Name = "_btnNetworkSettings";
            this._btnNetworkSettings.Size = new System.Drawing.Size(155, 29);
            this._btnNetworkSettings.TabIndex = 11;
            this._btnNetworkSettings.Text = "Ağ Ayarlarını Oku";
            this._btnNetworkSettings.UseVisualStyleBackColor = true;
            this._btnNetworkSettings.Click += new System.EventHandler(this.EH_BtnNetworkSettings_Click);
            // 
            // _grpNetSettings
            // 
            this._grpNetSettings.Controls.Add(this._rdBtnStaticIP);
            this._grpNetSettings.Controls.Add(this._rdBtnDHCP);
            this._grpNetSettings.Controls.Add(this.label13);
            this._grpNetSettings.Controls.Add(this.label12);
            this._grpNetSettings.Controls.Add(this.label11);
            this._grpNetSettings.Controls.Add(this.label9);
            this._grpNetSettings.Controls.Add(this.label7);
            this._grpNetSettings.Controls.Add(this._txtSecondaryDns);
            this._grpNetSettings.Controls.Add(this._txtPrimaryDns);
            this._grpNetSettings.Controls.Add(this._txtGateway);
            this._grpNetSettings.Controls.Add(this._txtMask);
            this._grpNetSettings.Controls.Add(this._txtIP);
            this._grpNetSettings.Controls.Add(this._btnSetNetworkSettings);
            this._grpNetSettings.Location = new System.Drawing.Point(365, 24);
            this._grpNetSettings.Name = "_grpNetSettings";
            this._grpNetSettings.Size = new System.Drawing.Size(351, 333);
            this._grpNetSettings.TabIndex = 12;
            this._grpNetSettings.TabStop = false;
            this._grpNetSettings.Text = " Ağ Ayarları ";
            // 
            // _rdBtnStaticIP
            // 
            this._rdBtnStaticIP.AutoSize = true;
            this._rdBtnStaticIP.Location = new System.Drawing.Point(187, 52);
            this._rdBtnStaticIP.Name = "_rdBtnStaticIP";
            this._rdBtnStaticIP.Size = new System.Drawing.Size(74, 20);
            this._rdBtnStaticIP.TabIndex = 25;
            this._rdBtnStaticIP.Text = "Statik IP";
            this._rdBtnStaticIP.UseVisualStyleBackColor = true;
            // 
            // _rdBtnDHCP
            // 
            this._rdBtnDHCP.AutoSize = true;
            this._rdBtnDHCP.Checked = true;
            this._rdBtnDHCP.Location = new System.Drawing.Point(91, 52);
            this._rdBtnDHCP.Name = "_rdBtnDHCP";
            this._rdBtnDHCP.Size = new System.Drawing.Size(90, 20);
            this._rdBtnDHCP.TabIndex = 24;
            this._rdBtnDHCP.TabStop = true;
            this._rdBtnDHCP.Text = "Dinamik IP";
            this._rdBtnDHCP.UseVisualStyleBackColor = true;
            this._rdBtnDHCP.CheckedChanged += new System.EventHandler(this._rdBtnDHCP_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(33, 232);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(114, 16);
            this.label13.TabIndex = 23;
            this.label13.Text = "2. DNS Sunucusu:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(33, 197);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(114, 16);
            this.label12.TabIndex = 22;
            this.label12.Text = "1. DNS Sunucusu:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(33, 162);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(137, 16);
            this.label11.TabIndex = 21;
            this.label11.Text = "Varsayılan Ağ Geçidi:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(33, 128);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 16);
            this.label9.TabIndex = 20;
            this.label9.Text = "Alt Ağ Maskesi:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(33, 93);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 16);
            this.label7.TabIndex = 19;
            this.label7.Text = "IP Adresi:";
            // 
            // _txtSecondaryDns
            // 
            this._txtSecondaryDns.Enabled = false;
            this._txtSecondaryDns.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this._txtSecondaryDns.Location = new System.Drawing.Point(174, 227);
            this._txtSecondaryDns.Name = "_txtSecondaryDns";
            this._txtSecondaryDns.Size = new System.Drawing.Size(151, 26);
            this._txtSecondaryDns.TabIndex = 18;
            this._txtSecondaryDns.Text = "8.8.8.8";
            this._txtSecondaryDns.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtSecondaryDns.Validating += new System.ComponentModel.CancelEventHandler(this.EH_IP_Validating);
            // 
            // _txtPrimaryDns
            // 
            this._txtPrimaryDns.Enabled = false;
            this._txtPrimaryDns.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this._txtPrimaryDns.Location = new System.Drawing.Point(174, 192);
            this._txtPrimaryDns.Name = "_txtPrimaryDns";
            this._txtPrimaryDns.Size = new System.Drawing.Size(151, 26);
            this._txtPrimaryDns.TabIndex = 17;
            this._txtPrimaryDns.Text = "192.168.1.1";
            this._txtPrimaryDns.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtPrimaryDns.Validating += new System.ComponentModel.CancelEventHandler(this.EH_IP_Validating);
            // 
            // _txtGateway
            // 
            this._txtGateway.Enabled = false;
            this._txtGateway.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this._txtGateway.Location = new System.Drawing.Point(174, 157);
            this._txtGateway.Name = "_txtGateway";
            this._txtGateway.Size = new System.Drawing.Size(151, 26);
            this._txtGateway.TabIndex = 16;
            this._txtGateway.Text = "192.168.1.1";
            this._txtGateway.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtGateway.Validating += new System.ComponentModel.CancelEventHandler(this.EH_IP_Validating);
            // 
            // _txtMask
            // 
            this._txtMask.Enabled = false;
            this._txtMask.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this._txtMask.Location = new System.Drawing.Point(174, 123);
            this._txtMask.Name = "_txtMask";
            this._txtMask.Size = new System.Drawing.Size(151, 26);
            this._txtMask.TabIndex = 15;
            this._txtMask.Text = "255.255.255.0";
            this._txtMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtMask.Validating += new System.ComponentModel.CancelEventHandler(this.EH_IP_Validating);
            // 
            // _txtIP
            // 
            this._txtIP.Enabled = false;
            this._txtIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this._txtIP.Location = new System.Drawing.Point(174, 88);
            this._txtIP.Name = "_txtIP";
            this._txtIP.Size = new System.Drawing.Size(151, 26);
            this._txtIP.TabIndex = 14;
            this._txtIP.Text = "192.168.1.11";
            this._txtIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtIP.Validating += new System.ComponentModel.CancelEventHandler(this.EH_IP_Validating);
            // 
            // _btnSetNetworkSettings
            // 
            this._btnSetNetworkSettings.Location = new System.Drawing.Point(112, 268);
            this._btnSetNetworkSettings.Name = "_btnSetNetworkSettings";
            this._btnSetNetworkSettings.Size = new System.Drawing.Size(151, 29);
            this._btnSetNetworkSettings.TabIndex = 13;
            this._btnSetNetworkSettings.Text = "Cihaza Gönder";
            this._btnSetNetworkSettings.UseVisualStyleBackColor = true;
            this._btnSetNetworkSettings.Click += new System.EventHandler(this.EH_BtnSetNetworkSettings_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel1.Controls.Add(this._lblSecDns, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this._lblPriDns, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this._lblGateway, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._lblMask, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._lblDeviceIp, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._lblStaticIPEnabled, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(26, 141);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(329, 217);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // _lblSecDns
            // 
            this._lblSecDns.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblSecDns.Location = new System.Drawing.Point(155, 181);
            this._lblSecDns.Name = "_lblSecDns";
            this._lblSecDns.Size = new System.Drawing.Size(170, 35);
            this._lblSecDns.TabIndex = 9;
            this._lblSecDns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(4, 181);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 35);
            this.label10.TabIndex = 8;
            this.label10.Text = "2. DNS Sunucusu";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblPriDns
            // 
            this._lblPriDns.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblPriDns.Location = new System.Drawing.Point(155, 145);
            this._lblPriDns.Name = "_lblPriDns";
            this._lblPriDns.Size = new System.Drawing.Size(170, 35);
            this._lblPriDns.TabIndex = 7;
            this._lblPriDns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(4, 145);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(144, 35);
            this.label8.TabIndex = 6;
            this.label8.Text = "1. DNS Sunucusu";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblGateway
            // 
            this._lblGateway.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblGateway.Location = new System.Drawing.Point(155, 109);
            this._lblGateway.Name = "_lblGateway";
            this._lblGateway.Size = new System.Drawing.Size(170, 35);
            this._lblGateway.TabIndex = 5;
            this._lblGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(4, 109);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(144, 35);
            this.label6.TabIndex = 4;
            this.label6.Text = "Varsayılan Ağ Geçidi:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblMask
            // 
            this._lblMask.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblMask.Location = new System.Drawing.Point(155, 73);
            this._lblMask.Name = "_lblMask";
            this._lblMask.Size = new System.Drawing.Size(170, 35);
            this._lblMask.TabIndex = 3;
            this._lblMask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(4, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(144, 35);
            this.label4.TabIndex = 2;
            this.label4.Text = "Alt Ağ Maskesi:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblDeviceIp
            // 
            this._lblDeviceIp.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblDeviceIp.Location = new System.Drawing.Point(155, 37);
            this._lblDeviceIp.Name = "_lblDeviceIp";
            this._lblDeviceIp.Size = new System.Drawing.Size(170, 35);
            this._lblDeviceIp.TabIndex = 1;
            this._lblDeviceIp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(4, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 35);
            this.label2.TabIndex = 0;
            this.label2.Text = "IP Adresi:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(4, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 35);
            this.label3.TabIndex = 10;
            this.label3.Text = "Statik IP:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblStaticIPEnabled
            // 
            this._lblStaticIPEnabled.AutoSize = true;
            this._lblStaticIPEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblStaticIPEnabled.Location = new System.Drawing.Point(155, 1);
            this._lblStaticIPEnabled.Name = "_lblStaticIPEnabled";
            this._lblStaticIPEnabled.Size = new System.Drawing.Size(170, 35);
            this._lblStaticIPEnabled.TabIndex = 11;
            this._lblStaticIPEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(197, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 16);
            this.label5.TabIndex = 15;
            this.label5.Text = "Hız:";
            // 
            // _cbxBaud
            // 
            this._cbxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbxBaud.Enabled = false;
            this._cbxBaud.FormattingEnabled = true;
            this._cbxBaud.Items.AddRange(new object[] {
            "300",
            "9600"});
            this._cbxBaud.Location = new System.Drawing.Point(230, 20);
            this._cbxBaud.Name = "_cbxBaud";
            this._cbxBaud.Size = new System.Drawing.Size(75, 24);
            this._cbxBaud.TabIndex = 16;
            // 
            // _btnTestStatus
            // 
            this._btnTestStatus.Location = new System.Drawing.Point(342, 90);
            this._btnTestStatus.Name = "_btnTestStatus";
            this._btnTestStatus.Size = new System.Drawing.Size(155, 29);
            this._btnTestStatus.TabIndex = 17;
            this._btnTestStatus.Text = "Test Durumu";
            this._btnTestStatus.UseVisualStyleBackColor = true;
            this._btnTestStatus.Click += new System.EventHandler(this.EH_BtnTestStatus_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.PaleTurquoise;
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableLayoutPanel2.Controls.Add(this._lblOpticStatus, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label16, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this._lblRS485Status, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label18, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label19, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this._lblInternetConnectionStatus, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(342, 135);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(259, 109);
            this.tableLayoutPanel2.TabIndex = 15;
            // 
            // _lblOpticStatus
            // 
            this._lblOpticStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblOpticStatus.Location = new System.Drawing.Point(135, 73);
            this._lblOpticStatus.Name = "_lblOpticStatus";
            this._lblOpticStatus.Size = new System.Drawing.Size(120, 35);
            this._lblOpticStatus.TabIndex = 3;
            this._lblOpticStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Location = new System.Drawing.Point(4, 73);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(124, 35);
            this.label16.TabIndex = 2;
            this.label16.Text = "Optik Port:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblRS485Status
            // 
            this._lblRS485Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblRS485Status.Location = new System.Drawing.Point(135, 37);
            this._lblRS485Status.Name = "_lblRS485Status";
            this._lblRS485Status.Size = new System.Drawing.Size(120, 35);
            this._lblRS485Status.TabIndex = 1;
            this._lblRS485Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Location = new System.Drawing.Point(4, 37);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(124, 35);
            this.label18.TabIndex = 0;
            this.label18.Text = "RS-485:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Location = new System.Drawing.Point(4, 1);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(124, 35);
            this.label19.TabIndex = 10;
            this.label19.Text = "İnternet Bağlantısı:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblInternetConnectionStatus
            // 
            this._lblInternetConnectionStatus.AutoSize = true;
            this._lblInternetConnectionStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblInternetConnectionStatus.Location = new System.Drawing.Point(135, 1);
            this._lblInternetConnectionStatus.Name = "_lblInternetConnectionStatus";
            this._lblInternetConnectionStatus.Size = new System.Drawing.Size(120, 35);
            this._lblInternetConnectionStatus.TabIndex = 11;
            this._lblInternetConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this._txtLogWindow);
            this.splitContainer1.Panel2.Controls.Add(this._btnClear);
            this.splitContainer1.Size = new System.Drawing.Size(824, 752);
            this.splitContainer1.SplitterDistance = 541;
            this.splitContainer1.TabIndex = 18;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._tabControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 62);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(824, 479);
            this.panel2.TabIndex = 20;
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this._tabBasic);
            this._tabControl.Controls.Add(this._tabNetworkSettings);
            this._tabControl.Controls.Add(this._tabDiscovery);
            this._tabControl.Controls.Add(this._tabAPN);
            this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabControl.Location = new System.Drawing.Point(0, 0);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(824, 479);
            this._tabControl.TabIndex = 18;
            // 
            // _tabBasic
            // 
            this._tabBasic.AutoScroll = true;
            this._tabBasic.BackColor = System.Drawing.Color.LightSlateGray;
            this._tabBasic.Controls.Add(this.groupBox1);
            this._tabBasic.Controls.Add(this._btnAutoId);
            this._tabBasic.Controls.Add(this._btnReadDeviceId);
            this._tabBasic.Controls.Add(this._txtDeviceId);
            this._tabBasic.Controls.Add(this._btnSetDeviceId);
            this._tabBasic.Controls.Add(this._btnTestStatus);
            this._tabBasic.Controls.Add(this.tableLayoutPanel2);
            this._tabBasic.Controls.Add(this._btnDeviceReset);
            this._tabBasic.Controls.Add(this._txtNewDeviceId);
            this._tabBasic.Controls.Add(this._btnDeviceInfo);
            this._tabBasic.Controls.Add(this._btnEraseEeprom);
            this._tabBasic.Location = new System.Drawing.Point(4, 25);
            this._tabBasic.Name = "_tabBasic";
            this._tabBasic.Padding = new System.Windows.Forms.Padding(3);
            this._tabBasic.Size = new System.Drawing.Size(816, 450);
            this._tabBasic.TabIndex = 0;
            this._tabBasic.Text = "Temel";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._chkRelay1);
            this.groupBox1.Controls.Add(this._chkRelay2);
            this.groupBox1.Controls.Add(this._chkInput2);
            this.groupBox1.Controls.Add(this._chkInput1);
            this.groupBox1.Location = new System.Drawing.Point(22, 264);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(186, 95);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "  I/O Test  ";
            // 
            // _chkRelay1
            // 
            this._chkRelay1.AutoSize = true;
            this._chkRelay1.Location = new System.Drawing.Point(18, 29);
            this._chkRelay1.Name = "_chkRelay1";
            this._chkRelay1.Size = new System.Drawing.Size(66, 20);
            this._chkRelay1.TabIndex = 18;
            this._chkRelay1.Text = "Röle 1";
            this._chkRelay1.UseVisualStyleBackColor = true;
            this._chkRelay1.CheckedChanged += new System.EventHandler(this.EH_RelayStatusChanged);
            // 
            // _chkRelay2
            // 
            this._chkRelay2.AutoSize = true;
            this._chkRelay2.Location = new System.Drawing.Point(18, 56);
            this._chkRelay2.Name = "_chkRelay2";
            this._chkRelay2.Size = new System.Drawing.Size(66, 20);
            this._chkRelay2.TabIndex = 19;
            this._chkRelay2.Text = "Röle 2";
            this._chkRelay2.UseVisualStyleBackColor = true;
            this._chkRelay2.CheckedChanged += new System.EventHandler(this.EH_RelayStatusChanged);
            // 
            // _chkInput2
            // 
            this._chkInput2.AutoSize = true;
            this._chkInput2.Enabled = false;
            this._chkInput2.Location = new System.Drawing.Point(98, 56);
            this._chkInput2.Name = "_chkInput2";
            this._chkInput2.Size = new System.Drawing.Size(67, 20);
            this._chkInput2.TabIndex = 21;
            this._chkInput2.Text = "Giriş 2 ";
            this._chkInput2.UseVisualStyleBackColor = true;
            // 
            // _chkInput1
            // 
            this._chkInput1.AutoSize = true;
            this._chkInput1.Enabled = false;
            this._chkInput1.Location = new System.Drawing.Point(98, 29);
            this._chkInput1.Name = "_chkInput1";
            this._chkInput1.Size = new System.Drawing.Size(64, 20);
            this._chkInput1.TabIndex = 20;
            this._chkInput1.Text = "Giriş 1";
            this._chkInput1.UseVisualStyleBackColor = true;
            // 
            // _btnAutoId
            // 
            this._btnAutoId.Location = new System.Drawing.Point(332, 21);
            this._btnAutoId.Name = "_btnAutoId";
            this._btnAutoId.Size = new System.Drawing.Size(155, 29);
            this._btnAutoId.TabIndex = 22;
            this._btnAutoId.Text = "Otomatik ID Al";
            this._btnAutoId.UseVisualStyleBackColor = true;
            this._btnAutoId.Click += new System.EventHandler(this.EH_BtnAutoId_Click);
            // 
            // _tabNetworkSettings
            // 
            this._tabNetworkSettings.AutoScroll = true;
            this._tabNetworkSettings.Controls.Add(this._btnTestPort443);
            this._tabNetworkSettings.Controls.Add(this._btnTestPort4444);
            this._tabNetworkSettings.Controls.Add(this._grpNetSettings);
            this._tabNetworkSettings.Controls.Add(this.tableLayoutPanel1);
            this._tabNetworkSettings.Controls.Add(this._btnNetworkSettings);
            this._tabNetworkSettings.Location = new System.Drawing.Point(4, 25);
            this._tabNetworkSettings.Name = "_tabNetworkSettings";
            this._tabNetworkSettings.Padding = new System.Windows.Forms.Padding(3);
            this._tabNetworkSettings.Size = new System.Drawing.Size(816, 450);
            this._tabNetworkSettings.TabIndex = 1;
            this._tabNetworkSettings.Text = "Ağ Ayarları";
            this._tabNetworkSettings.UseVisualStyleBackColor = true;
            // 
            // _btnTestPort443
            // 
            this._btnTestPort443.Location = new System.Drawing.Point(519, 390);
            this._btnTestPort443.Name = "_btnTestPort443";
            this._btnTestPort443.Size = new System.Drawing.Size(124, 23);
            this._btnTestPort443.TabIndex = 16;
            this._btnTestPort443.Text = "Port Test (443)";
            this._btnTestPort443.UseVisualStyleBackColor = true;
            this._btnTestPort443.Click += new System.EventHandler(this.EH_BtnTestPort443_Click);
            // 
            // _btnTestPort4444
            // 
            this._btnTestPort4444.Location = new System.Drawing.Point(365, 390);
            this._btnTestPort4444.Name = "_btnTestPort4444";
            this._btnTestPort4444.Size = new System.Drawing.Size(124, 23);
            this._btnTestPort4444.TabIndex = 15;
            this._btnTestPort4444.Text = "Port Test (4444)";
            this._btnTestPort4444.UseVisualStyleBackColor = true;
            this._btnTestPort4444.Click += new System.EventHandler(this.EH_BtnTestPort4444_Click);
            // 
            // _tabDiscovery
            // 
            this._tabDiscovery.Controls.Add(this._btnClearDeviceList);
            this._tabDiscovery.Controls.Add(this._listViewDiscoveredDevices);
            this._tabDiscovery.Controls.Add(this._btnSendDiscoveryMsg);
            this._tabDiscovery.Location = new System.Drawing.Point(4, 22);
            this._tabDiscovery.Name = "_tabDiscovery";
            this._tabDiscovery.Padding = new System.Windows.Forms.Padding(3);
            this._tabDiscovery.Size = new System.Drawing.Size(816, 453);
            this._tabDiscovery.TabIndex = 2;
            this._tabDiscovery.Text = "Cihaz Bulma";
            this._tabDiscovery.UseVisualStyleBackColor = true;
            // 
            // _btnClearDeviceList
            // 
            this._btnClearDeviceList.Location = new System.Drawing.Point(185, 24);
            this._btnClearDeviceList.Name = "_btnClearDeviceList";
            this._btnClearDeviceList.Size = new System.Drawing.Size(104, 41);
            this._btnClearDeviceList.TabIndex = 6;
            this._btnClearDeviceList.Text = "Temizle";
            this._btnClearDeviceList.UseVisualStyleBackColor = true;
            this._btnClearDeviceList.Click += new System.EventHandler(this.EH_BtnClearDeviceList_Click);
            // 
            // _listViewDiscoveredDevices
            // 
            this._listViewDiscoveredDevices.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this._listViewDiscoveredDevices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._listViewDiscoveredDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIPAddress,
            this.columnHostName,
            this.columnMACAddress,
            this.columnOther});
            this._listViewDiscoveredDevices.ContextMenuStrip = this.contextMenuStrip1;
            this._listViewDiscoveredDevices.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this._listViewDiscoveredDevices.FullRowSelect = true;
            this._listViewDiscoveredDevices.GridLines = true;
            this._listViewDiscoveredDevices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._listViewDiscoveredDevices.HideSelection = false;
            this._listViewDiscoveredDevices.Location = new System.Drawing.Point(37, 91);
            this._listViewDiscoveredDevices.MultiSelect = false;
            this._listViewDiscoveredDevices.Name = "_listViewDiscoveredDevices";
            this._listViewDiscoveredDevices.ShowGroups = false;
            this._listViewDiscoveredDevices.Size = new System.Drawing.Size(523, 272);
            this._listViewDiscoveredDevices.TabIndex = 5;
            this._listViewDiscoveredDevices.UseCompatibleStateImageBehavior = false;
            this._listViewDiscoveredDevices.View = System.Windows.Forms.View.Details;
            this._listViewDiscoveredDevices.MouseClick += new System.Windows.Forms.MouseEventHandler(this._listViewDiscoveredDevices_MouseClick);
            // 
            // columnIPAddress
            // 
            this.columnIPAddress.Text = "IP Adresi";
            this.columnIPAddress.Width = 90;
            // 
            // columnHostName
            // 
            this.columnHostName.Text = "Cihaz Adı";
            this.columnHostName.Width = 140;
            // 
            // columnMACAddress
            // 
            this.columnMACAddress.Text = "MAC Adresi";
            this.columnMACAddress.Width = 140;
            // 
            // columnOther
            // 
            this.columnOther.Text = "Diğer Bilgiler";
            this.columnOther.Width = 126;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.White;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemPing});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(117, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            this.toolStripMenuItemCopy.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItemCopy.Text = "Kopyala";
            // 
            // toolStripMenuItemPing
            // 
            this.toolStripMenuItemPing.Name = "toolStripMenuItemPing";
            this.toolStripMenuItemPing.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItemPing.Text = "Ping";
            // 
            // _btnSendDiscoveryMsg
            // 
            this._btnSendDiscoveryMsg.Location = new System.Drawing.Point(37, 24);
            this._btnSendDiscoveryMsg.Name = "_btnSendDiscoveryMsg";
            this._btnSendDiscoveryMsg.Size = new System.Drawing.Size(104, 41);
            this._btnSendDiscoveryMsg.TabIndex = 0;
            this._btnSendDiscoveryMsg.Text = "Cihazları Bul";
            this._btnSendDiscoveryMsg.UseVisualStyleBackColor = true;
            this._btnSendDiscoveryMsg.Click += new System.EventHandler(this.EH_BtnSendDiscoveryMsg_Click);
            // 
            // _tabAPN
            // 
            this._tabAPN.Location = new System.Drawing.Point(4, 22);
            this._tabAPN.Name = "_tabAPN";
            this._tabAPN.Padding = new System.Windows.Forms.Padding(3);
            this._tabAPN.Size = new System.Drawing.Size(816, 453);
            this._tabAPN.TabIndex = 3;
            this._tabAPN.Text = "APN";
            this._tabAPN.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._txtAdminPassword);
            this.panel1.Controls.Add(this._btnRequestAdminAuth);
            this.panel1.Controls.Add(this._btnUsbDriver);
            this.panel1.Controls.Add(this._cbxBaud);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this._cbxSerialPorts);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(824, 62);
            this.panel1.TabIndex = 19;
            // 
            // _txtAdminPassword
            // 
            this._txtAdminPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._txtAdminPassword.Location = new System.Drawing.Point(654, 21);
            this._txtAdminPassword.Name = "_txtAdminPassword";
            this._txtAdminPassword.Size = new System.Drawing.Size(83, 22);
            this._txtAdminPassword.TabIndex = 19;
            this._txtAdminPassword.UseSystemPasswordChar = true;
            this._txtAdminPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EH_TxtAdminPassword_KeyPress);
            // 
            // _btnRequestAdminAuth
            // 
            this._btnRequestAdminAuth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnRequestAdminAuth.Location = new System.Drawing.Point(743, 20);
            this._btnRequestAdminAuth.Name = "_btnRequestAdminAuth";
            this._btnRequestAdminAuth.Size = new System.Drawing.Size(69, 23);
            this._btnRequestAdminAuth.TabIndex = 18;
            this._btnRequestAdminAuth.Text = "Admin";
            this._btnRequestAdminAuth.UseVisualStyleBackColor = true;
            this._btnRequestAdminAuth.Click += new System.EventHandler(this.EH_BtnRequestAdminAuth_Click);
            // 
            // _btnUsbDriver
            // 
            this._btnUsbDriver.Location = new System.Drawing.Point(360, 20);
            this._btnUsbDriver.Name = "_btnUsbDriver";
            this._btnUsbDriver.Size = new System.Drawing.Size(148, 24);
            this._btnUsbDriver.TabIndex = 17;
            this._btnUsbDriver.Text = "USB Sürücünü Kur";
            this._btnUsbDriver.UseVisualStyleBackColor = true;
            this._btnUsbDriver.Click += new System.EventHandler(this.EH_BtnUsbDriver_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.ClientSize = new System.Drawing.Size(824, 752);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SmartPower Modem Konfigürasyon Yazılımı";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this._grpNetSettings.ResumeLayout(false);
            this._grpNetSettings.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this._tabControl.ResumeLayout(false);
            this._tabBasic.ResumeLayout(false);
            this._tabBasic.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this._tabNetworkSettings.ResumeLayout(false);
            this._tabNetworkSettings.PerformLayout();
            this._tabDiscovery.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox _cbxSerialPorts;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button _btnReadDeviceId;
        private System.Windows.Forms.TextBox _txtDeviceId;
        private System.Windows.Forms.TextBox _txtLogWindow;
        private System.Windows.Forms.Button _btnSetDeviceId;
        private System.Windows.Forms.TextBox _txtNewDeviceId;
        private System.Windows.Forms.Button _btnEraseEeprom;
        private System.Windows.Forms.Button _btnClear;
        private System.Windows.Forms.Button _btnDeviceInfo;
        private System.Windows.Forms.Button _btnDeviceReset;
        private System.Windows.Forms.Button _btnNetworkSettings;
        private System.Windows.Forms.GroupBox _grpNetSettings;
        private System.Windows.Forms.Button _btnSetNetworkSettings;
        private System.Windows.Forms.TextBox _txtSecondaryDns;
        private System.Windows.Forms.TextBox _txtPrimaryDns;
        private System.Windows.Forms.TextBox _txtGateway;
        private System.Windows.Forms.TextBox _txtMask;
        private System.Windows.Forms.TextBox _txtIP;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label _lblSecDns;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label _lblPriDns;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label _lblGateway;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label _lblMask;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label _lblDeviceIp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label _lblStaticIPEnabled;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox _cbxBaud;
        private System.Windows.Forms.Button _btnTestStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label _lblOpticStatus;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label _lblRS485Status;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label _lblInternetConnectionStatus;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl _tabControl;
        private System.Windows.Forms.TabPage _tabBasic;
        private System.Windows.Forms.TabPage _tabNetworkSettings;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox _chkInput2;
        private System.Windows.Forms.CheckBox _chkInput1;
        private System.Windows.Forms.CheckBox _chkRelay2;
        private System.Windows.Forms.CheckBox _chkRelay1;
        private System.Windows.Forms.Button _btnAutoId;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button _btnUsbDriver;
        private System.Windows.Forms.TabPage _tabDiscovery;
        private System.Windows.Forms.Button _btnSendDiscoveryMsg;
        private System.Windows.Forms.ListView _listViewDiscoveredDevices;
        private System.Windows.Forms.ColumnHeader columnIPAddress;
        private System.Windows.Forms.ColumnHeader columnHostName;
        private System.Windows.Forms.ColumnHeader columnMACAddress;
        private System.Windows.Forms.ColumnHeader columnOther;
        private System.Windows.Forms.Button _btnClearDeviceList;
        private System.Windows.Forms.TabPage _tabAPN;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
        private System.Windows.Forms.Button _btnRequestAdminAuth;
        private System.Windows.Forms.TextBox _txtAdminPassword;
        private System.Windows.Forms.RadioButton _rdBtnStaticIP;
        private System.Windows.Forms.RadioButton _rdBtnDHCP;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPing;
        private System.Windows.Forms.Button _btnTestPort443;
        private System.Windows.Forms.Button _btnTestPort4444;
    }
}
