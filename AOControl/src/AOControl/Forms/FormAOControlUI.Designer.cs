namespace AOControl.Forms
{
    partial class FormAOControlUI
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAOControlUI));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSetup = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.rotator1 = new GUIComponents.Rotator();
            this.labelFirmwareVersion = new System.Windows.Forms.Label();
            this.labelversion = new System.Windows.Forms.Label();
            this.bt_changeLog = new System.Windows.Forms.Button();
            this.bt_upgrade = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.bt_refreshMaxim = new System.Windows.Forms.Button();
            this.bt_connectMaxim = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.bt_MountASCOMRefresh = new System.Windows.Forms.Button();
            this.bt_MountASCOMConnect = new System.Windows.Forms.Button();
            this.buttonCfgMount = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonSetFPS = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxFPS = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cameraProfile1 = new GUIComponents.CameraProfile();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.bt_Warmup = new System.Windows.Forms.Button();
            this.bt_refreshTemperature = new System.Windows.Forms.Button();
            this.btRefreshStatus = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxTemperature = new System.Windows.Forms.TextBox();
            this.bt_Connect_AO = new System.Windows.Forms.Button();
            this.labelConnectedAO = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxCameraSelection = new System.Windows.Forms.ComboBox();
            this.bt_properties = new System.Windows.Forms.Button();
            this.bt_disconnect = new System.Windows.Forms.Button();
            this.bt_camera = new System.Windows.Forms.Button();
            this.bt_connect = new System.Windows.Forms.Button();
            this.tabPageLocate = new System.Windows.Forms.TabPage();
            this.labelStatus = new System.Windows.Forms.Label();
            this.checkBoxAutoPickStar = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.bt_calibrate_Mount = new System.Windows.Forms.Button();
            this.bt_calibrateAO = new System.Windows.Forms.Button();
            this.bt_locate = new System.Windows.Forms.Button();
            this.label_SNR = new System.Windows.Forms.Label();
            this.panelStarFound = new System.Windows.Forms.Panel();
            this.labelStarFound = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelSNR = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxZoom = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxLocate = new System.Windows.Forms.PictureBox();
            this.bt_LocateSetup = new System.Windows.Forms.Button();
            this.groupBoxLocateExposure = new System.Windows.Forms.GroupBox();
            this.checkBoxNoiseReduction = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDownGain = new System.Windows.Forms.NumericUpDown();
            this.labelGain = new System.Windows.Forms.Label();
            this.labelBin = new System.Windows.Forms.Label();
            this.comboBoxBinning = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.groupBoxLocateGuideStar = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelCurY = new System.Windows.Forms.Label();
            this.labelCurX = new System.Windows.Forms.Label();
            this.labelGuideY = new System.Windows.Forms.Label();
            this.labelGuideX = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPageTrack = new System.Windows.Forms.TabPage();
            this.comboBoxBoxSize = new System.Windows.Forms.ComboBox();
            this.textBoxAverageSNR = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBoxMountDec = new System.Windows.Forms.GroupBox();
            this.numericUpDownAngle = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxSideOfPier = new System.Windows.Forms.ComboBox();
            this.numericUpDownDeclination = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxFramesPerSecond = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBoxGuiding = new System.Windows.Forms.PictureBox();
            this.bt_stopGuiding = new System.Windows.Forms.Button();
            this.bt_startGuiding = new System.Windows.Forms.Button();
            this.logGraph1 = new GUIComponents.LogGraph();
            this.guidingCurrentValues1 = new GUIComponents.GuidingCurrentValues();
            this.aoCalibrationControl = new GUIComponents.AOCalibration();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.starLocationSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.takeDarkFrameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useDarkFrameCalibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveDarkFrameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadDarkFrameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCreateHotPixelMap = new System.Windows.Forms.ToolStripMenuItem();
            this.useHotPixelMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveHotPixelMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadHotPixelMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogHotPixel = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogDarkFrame = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogDarkFrame = new System.Windows.Forms.OpenFileDialog();
            this.label16 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPageSetup.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageLocate.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panelStarFound.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLocate)).BeginInit();
            this.groupBoxLocateExposure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBoxLocateGuideStar.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPageTrack.SuspendLayout();
            this.groupBoxMountDec.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeclination)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGuiding)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageSetup);
            this.tabControl1.Controls.Add(this.tabPageLocate);
            this.tabControl1.Controls.Add(this.tabPageTrack);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(771, 549);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageSetup
            // 
            this.tabPageSetup.Controls.Add(this.groupBox8);
            this.tabPageSetup.Controls.Add(this.labelFirmwareVersion);
            this.tabPageSetup.Controls.Add(this.labelversion);
            this.tabPageSetup.Controls.Add(this.bt_changeLog);
            this.tabPageSetup.Controls.Add(this.bt_upgrade);
            this.tabPageSetup.Controls.Add(this.groupBox6);
            this.tabPageSetup.Controls.Add(this.pictureBox1);
            this.tabPageSetup.Controls.Add(this.groupBox3);
            this.tabPageSetup.Controls.Add(this.groupBox4);
            this.tabPageSetup.Controls.Add(this.groupBox5);
            this.tabPageSetup.Controls.Add(this.groupBox2);
            this.tabPageSetup.Controls.Add(this.groupBox1);
            this.tabPageSetup.Location = new System.Drawing.Point(4, 22);
            this.tabPageSetup.Name = "tabPageSetup";
            this.tabPageSetup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetup.Size = new System.Drawing.Size(763, 523);
            this.tabPageSetup.TabIndex = 0;
            this.tabPageSetup.Text = "Setup";
            this.tabPageSetup.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.rotator1);
            this.groupBox8.Location = new System.Drawing.Point(6, 334);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(343, 177);
            this.groupBox8.TabIndex = 28;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Rotator";
            // 
            // rotator1
            // 
            this.rotator1.BackColor = System.Drawing.Color.Transparent;
            this.rotator1.Location = new System.Drawing.Point(3, 15);
            this.rotator1.Margin = new System.Windows.Forms.Padding(4);
            this.rotator1.Name = "rotator1";
            this.rotator1.Size = new System.Drawing.Size(340, 160);
            this.rotator1.TabIndex = 27;
            this.rotator1.BeforeDeRotation += new GUIComponents.Rotator.BeforeDeRotationDelegate(this.rotator1_BeforeDeRotation);
            this.rotator1.Load += new System.EventHandler(this.rotator1_Load);
            this.rotator1.RotatorIsConnected += new GUIComponents.Rotator.RotatorIsConnectedDelegate(this.rotator1_RotatorIsConnected);
            this.rotator1.RotatorHasNewAngle += new GUIComponents.Rotator.RotatorHasNewAngleDelegate(this.rotator1_RotatorHasNewAngle);
            this.rotator1.DeRotationStart += new GUIComponents.Rotator.DeRotationStartDelegate(this.rotator1_DeRotationStart);
            this.rotator1.RequestTelescopeInfo += new GUIComponents.Rotator.RequestTelescopeInfoDelegate(this.rotator1_RequestTelescopeInfo);
            this.rotator1.BeforeRotatorConnection += new GUIComponents.Rotator.BeforeRotatorConnectionDelegate(this.rotator1_BeforeRotatorConnection);
            this.rotator1.DeRotationStop += new GUIComponents.Rotator.DeRotationStopDelegate(this.rotator1_DeRotationStop);
            // 
            // labelFirmwareVersion
            // 
            this.labelFirmwareVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFirmwareVersion.AutoSize = true;
            this.labelFirmwareVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFirmwareVersion.Location = new System.Drawing.Point(535, 467);
            this.labelFirmwareVersion.Name = "labelFirmwareVersion";
            this.labelFirmwareVersion.Size = new System.Drawing.Size(96, 13);
            this.labelFirmwareVersion.TabIndex = 26;
            this.labelFirmwareVersion.Text = "Firmware unknown";
            this.labelFirmwareVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelversion
            // 
            this.labelversion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelversion.AutoSize = true;
            this.labelversion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelversion.Location = new System.Drawing.Point(535, 496);
            this.labelversion.Name = "labelversion";
            this.labelversion.Size = new System.Drawing.Size(69, 13);
            this.labelversion.TabIndex = 24;
            this.labelversion.Text = "Version 0.0.1";
            this.labelversion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // bt_changeLog
            // 
            this.bt_changeLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_changeLog.Location = new System.Drawing.Point(648, 491);
            this.bt_changeLog.Name = "bt_changeLog";
            this.bt_changeLog.Size = new System.Drawing.Size(111, 23);
            this.bt_changeLog.TabIndex = 23;
            this.bt_changeLog.Text = "View change log";
            this.bt_changeLog.UseVisualStyleBackColor = true;
            this.bt_changeLog.Click += new System.EventHandler(this.bt_changeLog_Click);
            // 
            // bt_upgrade
            // 
            this.bt_upgrade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_upgrade.Location = new System.Drawing.Point(648, 462);
            this.bt_upgrade.Name = "bt_upgrade";
            this.bt_upgrade.Size = new System.Drawing.Size(109, 23);
            this.bt_upgrade.TabIndex = 25;
            this.bt_upgrade.Text = "Upgrade Firmware";
            this.bt_upgrade.UseVisualStyleBackColor = true;
            this.bt_upgrade.Click += new System.EventHandler(this.bt_upgrade_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.Transparent;
            this.groupBox6.Controls.Add(this.bt_refreshMaxim);
            this.groupBox6.Controls.Add(this.bt_connectMaxim);
            this.groupBox6.Location = new System.Drawing.Point(175, 243);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(174, 85);
            this.groupBox6.TabIndex = 22;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "3rd Party interface";
            // 
            // bt_refreshMaxim
            // 
            this.bt_refreshMaxim.Enabled = false;
            this.bt_refreshMaxim.Image = global::AOControl.Properties.Resources.Refresh_transp;
            this.bt_refreshMaxim.Location = new System.Drawing.Point(120, 23);
            this.bt_refreshMaxim.Name = "bt_refreshMaxim";
            this.bt_refreshMaxim.Size = new System.Drawing.Size(31, 23);
            this.bt_refreshMaxim.TabIndex = 21;
            this.bt_refreshMaxim.UseVisualStyleBackColor = true;
            this.bt_refreshMaxim.Click += new System.EventHandler(this.bt_refreshMaxim_Click);
            // 
            // bt_connectMaxim
            // 
            this.bt_connectMaxim.Location = new System.Drawing.Point(6, 23);
            this.bt_connectMaxim.Name = "bt_connectMaxim";
            this.bt_connectMaxim.Size = new System.Drawing.Size(110, 23);
            this.bt_connectMaxim.TabIndex = 0;
            this.bt_connectMaxim.Text = "Connect to Maxim DL";
            this.bt_connectMaxim.UseVisualStyleBackColor = true;
            this.bt_connectMaxim.Click += new System.EventHandler(this.bt_connectMaxim_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(364, 35);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(391, 84);
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.bt_MountASCOMRefresh);
            this.groupBox3.Controls.Add(this.bt_MountASCOMConnect);
            this.groupBox3.Controls.Add(this.buttonCfgMount);
            this.groupBox3.Location = new System.Drawing.Point(6, 243);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(163, 85);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Mount";
            // 
            // bt_MountASCOMRefresh
            // 
            this.bt_MountASCOMRefresh.Enabled = false;
            this.bt_MountASCOMRefresh.Image = global::AOControl.Properties.Resources.Refresh_transp;
            this.bt_MountASCOMRefresh.Location = new System.Drawing.Point(122, 19);
            this.bt_MountASCOMRefresh.Name = "bt_MountASCOMRefresh";
            this.bt_MountASCOMRefresh.Size = new System.Drawing.Size(31, 23);
            this.bt_MountASCOMRefresh.TabIndex = 23;
            this.bt_MountASCOMRefresh.UseVisualStyleBackColor = true;
            this.bt_MountASCOMRefresh.Click += new System.EventHandler(this.bt_MountASCOMRefresh_Click);
            // 
            // bt_MountASCOMConnect
            // 
            this.bt_MountASCOMConnect.Location = new System.Drawing.Point(6, 19);
            this.bt_MountASCOMConnect.Name = "bt_MountASCOMConnect";
            this.bt_MountASCOMConnect.Size = new System.Drawing.Size(110, 23);
            this.bt_MountASCOMConnect.TabIndex = 22;
            this.bt_MountASCOMConnect.Text = "Connect";
            this.bt_MountASCOMConnect.UseVisualStyleBackColor = true;
            this.bt_MountASCOMConnect.Click += new System.EventHandler(this.bt_MountASCOMConnect_Click);
            // 
            // buttonCfgMount
            // 
            this.buttonCfgMount.Location = new System.Drawing.Point(6, 48);
            this.buttonCfgMount.Name = "buttonCfgMount";
            this.buttonCfgMount.Size = new System.Drawing.Size(145, 23);
            this.buttonCfgMount.TabIndex = 20;
            this.buttonCfgMount.Text = "Configure Guiding";
            this.buttonCfgMount.UseVisualStyleBackColor = true;
            this.buttonCfgMount.Click += new System.EventHandler(this.buttonCfgMount_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonSetFPS);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.textBoxFPS);
            this.groupBox4.Location = new System.Drawing.Point(676, 271);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(153, 110);
            this.groupBox4.TabIndex = 21;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Camera Information";
            this.groupBox4.Visible = false;
            // 
            // buttonSetFPS
            // 
            this.buttonSetFPS.Location = new System.Drawing.Point(95, 23);
            this.buttonSetFPS.Name = "buttonSetFPS";
            this.buttonSetFPS.Size = new System.Drawing.Size(37, 23);
            this.buttonSetFPS.TabIndex = 2;
            this.buttonSetFPS.Text = "Set";
            this.buttonSetFPS.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(27, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "FPS";
            // 
            // textBoxFPS
            // 
            this.textBoxFPS.Location = new System.Drawing.Point(39, 26);
            this.textBoxFPS.Name = "textBoxFPS";
            this.textBoxFPS.ReadOnly = true;
            this.textBoxFPS.Size = new System.Drawing.Size(50, 20);
            this.textBoxFPS.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cameraProfile1);
            this.groupBox5.Location = new System.Drawing.Point(799, 189);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(39, 76);
            this.groupBox5.TabIndex = 21;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Camera profile";
            // 
            // cameraProfile1
            // 
            this.cameraProfile1.Location = new System.Drawing.Point(6, 15);
            this.cameraProfile1.Margin = new System.Windows.Forms.Padding(4);
            this.cameraProfile1.Name = "cameraProfile1";
            this.cameraProfile1.Size = new System.Drawing.Size(285, 47);
            this.cameraProfile1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.bt_Warmup);
            this.groupBox2.Controls.Add(this.bt_refreshTemperature);
            this.groupBox2.Controls.Add(this.btRefreshStatus);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.textBoxTemperature);
            this.groupBox2.Controls.Add(this.bt_Connect_AO);
            this.groupBox2.Controls.Add(this.labelConnectedAO);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(6, 125);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(343, 112);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "AO Unit";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 67);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 13);
            this.label15.TabIndex = 29;
            this.label15.Text = "Temperature";
            // 
            // bt_Warmup
            // 
            this.bt_Warmup.Enabled = false;
            this.bt_Warmup.Location = new System.Drawing.Point(175, 79);
            this.bt_Warmup.Name = "bt_Warmup";
            this.bt_Warmup.Size = new System.Drawing.Size(110, 23);
            this.bt_Warmup.TabIndex = 31;
            this.bt_Warmup.Text = "Keep warm";
            this.bt_Warmup.UseVisualStyleBackColor = true;
            this.bt_Warmup.Visible = false;
            this.bt_Warmup.Click += new System.EventHandler(this.bt_Warmup_Click);
            // 
            // bt_refreshTemperature
            // 
            this.bt_refreshTemperature.Image = global::AOControl.Properties.Resources.Refresh_transp;
            this.bt_refreshTemperature.Location = new System.Drawing.Point(122, 81);
            this.bt_refreshTemperature.Name = "bt_refreshTemperature";
            this.bt_refreshTemperature.Size = new System.Drawing.Size(31, 23);
            this.bt_refreshTemperature.TabIndex = 32;
            this.bt_refreshTemperature.UseVisualStyleBackColor = true;
            this.bt_refreshTemperature.Click += new System.EventHandler(this.bt_refreshTemperature_Click);
            // 
            // btRefreshStatus
            // 
            this.btRefreshStatus.Enabled = false;
            this.btRefreshStatus.Image = global::AOControl.Properties.Resources.Refresh_transp;
            this.btRefreshStatus.Location = new System.Drawing.Point(122, 36);
            this.btRefreshStatus.Name = "btRefreshStatus";
            this.btRefreshStatus.Size = new System.Drawing.Size(31, 23);
            this.btRefreshStatus.TabIndex = 20;
            this.btRefreshStatus.UseVisualStyleBackColor = true;
            this.btRefreshStatus.Click += new System.EventHandler(this.btRefreshStatus_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Status:";
            // 
            // textBoxTemperature
            // 
            this.textBoxTemperature.Location = new System.Drawing.Point(6, 83);
            this.textBoxTemperature.Name = "textBoxTemperature";
            this.textBoxTemperature.ReadOnly = true;
            this.textBoxTemperature.Size = new System.Drawing.Size(110, 20);
            this.textBoxTemperature.TabIndex = 30;
            this.textBoxTemperature.Text = "----";
            this.textBoxTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_Connect_AO
            // 
            this.bt_Connect_AO.Location = new System.Drawing.Point(6, 36);
            this.bt_Connect_AO.Name = "bt_Connect_AO";
            this.bt_Connect_AO.Size = new System.Drawing.Size(110, 23);
            this.bt_Connect_AO.TabIndex = 15;
            this.bt_Connect_AO.Text = "Connect AO";
            this.bt_Connect_AO.UseVisualStyleBackColor = true;
            this.bt_Connect_AO.Click += new System.EventHandler(this.bt_Connect_AO_Click);
            // 
            // labelConnectedAO
            // 
            this.labelConnectedAO.AutoSize = true;
            this.labelConnectedAO.Location = new System.Drawing.Point(54, 19);
            this.labelConnectedAO.Name = "labelConnectedAO";
            this.labelConnectedAO.Size = new System.Drawing.Size(76, 13);
            this.labelConnectedAO.TabIndex = 16;
            this.labelConnectedAO.Text = "not connected";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxCameraSelection);
            this.groupBox1.Controls.Add(this.bt_properties);
            this.groupBox1.Controls.Add(this.bt_disconnect);
            this.groupBox1.Controls.Add(this.bt_camera);
            this.groupBox1.Controls.Add(this.bt_connect);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(6, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(343, 101);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Camera";
            // 
            // comboBoxCameraSelection
            // 
            this.comboBoxCameraSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCameraSelection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxCameraSelection.FormattingEnabled = true;
            this.comboBoxCameraSelection.Items.AddRange(new object[] {
            "Dravonix Starshoot Autoguider",
            "Video camera",
            "ASCOM camera",
            "Starlight Xpress camera"});
            this.comboBoxCameraSelection.Location = new System.Drawing.Point(6, 21);
            this.comboBoxCameraSelection.Name = "comboBoxCameraSelection";
            this.comboBoxCameraSelection.Size = new System.Drawing.Size(235, 21);
            this.comboBoxCameraSelection.TabIndex = 22;
            this.comboBoxCameraSelection.SelectedIndexChanged += new System.EventHandler(this.comboBoxCameraSelection_SelectedIndexChanged);
            // 
            // bt_properties
            // 
            this.bt_properties.Enabled = false;
            this.bt_properties.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_properties.Location = new System.Drawing.Point(247, 61);
            this.bt_properties.Name = "bt_properties";
            this.bt_properties.Size = new System.Drawing.Size(73, 23);
            this.bt_properties.TabIndex = 20;
            this.bt_properties.Text = "Setup";
            this.bt_properties.UseVisualStyleBackColor = true;
            this.bt_properties.Click += new System.EventHandler(this.bt_properties_Click);
            // 
            // bt_disconnect
            // 
            this.bt_disconnect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_disconnect.Location = new System.Drawing.Point(122, 61);
            this.bt_disconnect.Name = "bt_disconnect";
            this.bt_disconnect.Size = new System.Drawing.Size(110, 23);
            this.bt_disconnect.TabIndex = 19;
            this.bt_disconnect.Text = "Disconnect";
            this.bt_disconnect.UseVisualStyleBackColor = true;
            this.bt_disconnect.Click += new System.EventHandler(this.bt_disconnect_Click);
            // 
            // bt_camera
            // 
            this.bt_camera.Enabled = false;
            this.bt_camera.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_camera.Location = new System.Drawing.Point(247, 21);
            this.bt_camera.Name = "bt_camera";
            this.bt_camera.Size = new System.Drawing.Size(73, 23);
            this.bt_camera.TabIndex = 13;
            this.bt_camera.Text = "Choose";
            this.bt_camera.UseVisualStyleBackColor = true;
            this.bt_camera.Click += new System.EventHandler(this.bt_camera_Click);
            // 
            // bt_connect
            // 
            this.bt_connect.Enabled = false;
            this.bt_connect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_connect.Location = new System.Drawing.Point(6, 61);
            this.bt_connect.Name = "bt_connect";
            this.bt_connect.Size = new System.Drawing.Size(110, 23);
            this.bt_connect.TabIndex = 14;
            this.bt_connect.Text = "Connect";
            this.bt_connect.UseVisualStyleBackColor = true;
            this.bt_connect.Click += new System.EventHandler(this.bt_connect_Click);
            // 
            // tabPageLocate
            // 
            this.tabPageLocate.Controls.Add(this.labelStatus);
            this.tabPageLocate.Controls.Add(this.checkBoxAutoPickStar);
            this.tabPageLocate.Controls.Add(this.groupBox7);
            this.tabPageLocate.Controls.Add(this.label_SNR);
            this.tabPageLocate.Controls.Add(this.panelStarFound);
            this.tabPageLocate.Controls.Add(this.panel3);
            this.tabPageLocate.Controls.Add(this.label8);
            this.tabPageLocate.Controls.Add(this.comboBoxZoom);
            this.tabPageLocate.Controls.Add(this.panel1);
            this.tabPageLocate.Controls.Add(this.bt_LocateSetup);
            this.tabPageLocate.Controls.Add(this.groupBoxLocateExposure);
            this.tabPageLocate.Controls.Add(this.groupBoxLocateGuideStar);
            this.tabPageLocate.Location = new System.Drawing.Point(4, 22);
            this.tabPageLocate.Name = "tabPageLocate";
            this.tabPageLocate.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLocate.Size = new System.Drawing.Size(763, 523);
            this.tabPageLocate.TabIndex = 1;
            this.tabPageLocate.Text = "Locate";
            this.tabPageLocate.UseVisualStyleBackColor = true;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(465, 9);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(40, 13);
            this.labelStatus.TabIndex = 25;
            this.labelStatus.Text = "Status:";
            // 
            // checkBoxAutoPickStar
            // 
            this.checkBoxAutoPickStar.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxAutoPickStar.Location = new System.Drawing.Point(358, 3);
            this.checkBoxAutoPickStar.Name = "checkBoxAutoPickStar";
            this.checkBoxAutoPickStar.Size = new System.Drawing.Size(101, 23);
            this.checkBoxAutoPickStar.TabIndex = 16;
            this.checkBoxAutoPickStar.Text = "Auto pick star Off";
            this.checkBoxAutoPickStar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxAutoPickStar.UseVisualStyleBackColor = true;
            this.checkBoxAutoPickStar.CheckedChanged += new System.EventHandler(this.checkBoxAutoPickStar_CheckedChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.bt_calibrate_Mount);
            this.groupBox7.Controls.Add(this.bt_calibrateAO);
            this.groupBox7.Controls.Add(this.bt_locate);
            this.groupBox7.Location = new System.Drawing.Point(3, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(117, 108);
            this.groupBox7.TabIndex = 24;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Mode";
            // 
            // bt_calibrate_Mount
            // 
            this.bt_calibrate_Mount.Location = new System.Drawing.Point(3, 77);
            this.bt_calibrate_Mount.Name = "bt_calibrate_Mount";
            this.bt_calibrate_Mount.Size = new System.Drawing.Size(108, 23);
            this.bt_calibrate_Mount.TabIndex = 4;
            this.bt_calibrate_Mount.Text = "Calibrate Mount";
            this.bt_calibrate_Mount.UseVisualStyleBackColor = true;
            this.bt_calibrate_Mount.Click += new System.EventHandler(this.bt_calibrate_Mount_Click);
            // 
            // bt_calibrateAO
            // 
            this.bt_calibrateAO.Location = new System.Drawing.Point(3, 48);
            this.bt_calibrateAO.Name = "bt_calibrateAO";
            this.bt_calibrateAO.Size = new System.Drawing.Size(108, 23);
            this.bt_calibrateAO.TabIndex = 3;
            this.bt_calibrateAO.Text = "Calibrate AO";
            this.bt_calibrateAO.UseVisualStyleBackColor = true;
            this.bt_calibrateAO.Click += new System.EventHandler(this.bt_calibrateAO_Click);
            // 
            // bt_locate
            // 
            this.bt_locate.Location = new System.Drawing.Point(3, 19);
            this.bt_locate.Name = "bt_locate";
            this.bt_locate.Size = new System.Drawing.Size(108, 23);
            this.bt_locate.TabIndex = 2;
            this.bt_locate.Text = "Locate";
            this.bt_locate.UseVisualStyleBackColor = true;
            this.bt_locate.Click += new System.EventHandler(this.bt_locate_Click);
            // 
            // label_SNR
            // 
            this.label_SNR.AutoSize = true;
            this.label_SNR.Location = new System.Drawing.Point(270, 8);
            this.label_SNR.Name = "label_SNR";
            this.label_SNR.Size = new System.Drawing.Size(30, 13);
            this.label_SNR.TabIndex = 23;
            this.label_SNR.Text = "SNR";
            // 
            // panelStarFound
            // 
            this.panelStarFound.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStarFound.Controls.Add(this.labelStarFound);
            this.panelStarFound.Location = new System.Drawing.Point(126, 3);
            this.panelStarFound.Name = "panelStarFound";
            this.panelStarFound.Size = new System.Drawing.Size(137, 24);
            this.panelStarFound.TabIndex = 20;
            // 
            // labelStarFound
            // 
            this.labelStarFound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStarFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStarFound.Location = new System.Drawing.Point(0, 0);
            this.labelStarFound.Name = "labelStarFound";
            this.labelStarFound.Size = new System.Drawing.Size(135, 22);
            this.labelStarFound.TabIndex = 19;
            this.labelStarFound.Text = "Star not found";
            this.labelStarFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.labelSNR);
            this.panel3.Location = new System.Drawing.Point(302, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(50, 22);
            this.panel3.TabIndex = 23;
            // 
            // labelSNR
            // 
            this.labelSNR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSNR.AutoSize = true;
            this.labelSNR.Location = new System.Drawing.Point(3, 3);
            this.labelSNR.Name = "labelSNR";
            this.labelSNR.Size = new System.Drawing.Size(13, 13);
            this.labelSNR.TabIndex = 7;
            this.labelSNR.Text = "0";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(651, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Zoom";
            // 
            // comboBoxZoom
            // 
            this.comboBoxZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZoom.FormattingEnabled = true;
            this.comboBoxZoom.Items.AddRange(new object[] {
            "400%",
            "300%",
            "200%",
            "100%",
            "50%"});
            this.comboBoxZoom.Location = new System.Drawing.Point(691, 3);
            this.comboBoxZoom.Name = "comboBoxZoom";
            this.comboBoxZoom.Size = new System.Drawing.Size(69, 21);
            this.comboBoxZoom.TabIndex = 17;
            this.comboBoxZoom.SelectedIndexChanged += new System.EventHandler(this.comboBoxZoom_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pictureBoxLocate);
            this.panel1.Location = new System.Drawing.Point(125, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(635, 502);
            this.panel1.TabIndex = 16;
            // 
            // pictureBoxLocate
            // 
            this.pictureBoxLocate.BackColor = System.Drawing.Color.Maroon;
            this.pictureBoxLocate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxLocate.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLocate.Name = "pictureBoxLocate";
            this.pictureBoxLocate.Size = new System.Drawing.Size(723, 461);
            this.pictureBoxLocate.TabIndex = 1;
            this.pictureBoxLocate.TabStop = false;
            this.pictureBoxLocate.Click += new System.EventHandler(this.pictureBoxLocate_Click);
            this.pictureBoxLocate.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLocate_Paint);
            // 
            // bt_LocateSetup
            // 
            this.bt_LocateSetup.Location = new System.Drawing.Point(49, 366);
            this.bt_LocateSetup.Name = "bt_LocateSetup";
            this.bt_LocateSetup.Size = new System.Drawing.Size(70, 23);
            this.bt_LocateSetup.TabIndex = 15;
            this.bt_LocateSetup.Text = "Options >";
            this.bt_LocateSetup.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.bt_LocateSetup.UseVisualStyleBackColor = true;
            this.bt_LocateSetup.Click += new System.EventHandler(this.bt_LocateSetup_Click);
            // 
            // groupBoxLocateExposure
            // 
            this.groupBoxLocateExposure.Controls.Add(this.checkBoxNoiseReduction);
            this.groupBoxLocateExposure.Controls.Add(this.label12);
            this.groupBoxLocateExposure.Controls.Add(this.numericUpDownGain);
            this.groupBoxLocateExposure.Controls.Add(this.labelGain);
            this.groupBoxLocateExposure.Controls.Add(this.labelBin);
            this.groupBoxLocateExposure.Controls.Add(this.comboBoxBinning);
            this.groupBoxLocateExposure.Controls.Add(this.label5);
            this.groupBoxLocateExposure.Controls.Add(this.numericUpDown1);
            this.groupBoxLocateExposure.Location = new System.Drawing.Point(6, 117);
            this.groupBoxLocateExposure.Name = "groupBoxLocateExposure";
            this.groupBoxLocateExposure.Size = new System.Drawing.Size(114, 135);
            this.groupBoxLocateExposure.TabIndex = 11;
            this.groupBoxLocateExposure.TabStop = false;
            this.groupBoxLocateExposure.Text = "Exposure";
            // 
            // checkBoxNoiseReduction
            // 
            this.checkBoxNoiseReduction.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxNoiseReduction.Location = new System.Drawing.Point(2, 104);
            this.checkBoxNoiseReduction.Name = "checkBoxNoiseReduction";
            this.checkBoxNoiseReduction.Size = new System.Drawing.Size(111, 23);
            this.checkBoxNoiseReduction.TabIndex = 16;
            this.checkBoxNoiseReduction.Text = "Noise reduction Off";
            this.checkBoxNoiseReduction.UseVisualStyleBackColor = true;
            this.checkBoxNoiseReduction.CheckedChanged += new System.EventHandler(this.checkBoxNoiseReduction_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(88, 75);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(15, 13);
            this.label12.TabIndex = 28;
            this.label12.Text = "%";
            // 
            // numericUpDownGain
            // 
            this.numericUpDownGain.Enabled = false;
            this.numericUpDownGain.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownGain.Location = new System.Drawing.Point(32, 73);
            this.numericUpDownGain.Name = "numericUpDownGain";
            this.numericUpDownGain.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownGain.TabIndex = 27;
            this.numericUpDownGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownGain.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownGain.ValueChanged += new System.EventHandler(this.numericUpDownGain_ValueChanged);
            // 
            // labelGain
            // 
            this.labelGain.AutoSize = true;
            this.labelGain.Enabled = false;
            this.labelGain.Location = new System.Drawing.Point(1, 75);
            this.labelGain.Name = "labelGain";
            this.labelGain.Size = new System.Drawing.Size(29, 13);
            this.labelGain.TabIndex = 26;
            this.labelGain.Text = "Gain";
            // 
            // labelBin
            // 
            this.labelBin.AutoSize = true;
            this.labelBin.Location = new System.Drawing.Point(3, 49);
            this.labelBin.Name = "labelBin";
            this.labelBin.Size = new System.Drawing.Size(22, 13);
            this.labelBin.TabIndex = 25;
            this.labelBin.Text = "Bin";
            // 
            // comboBoxBinning
            // 
            this.comboBoxBinning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBinning.FormattingEnabled = true;
            this.comboBoxBinning.Items.AddRange(new object[] {
            "1x1",
            "2x2"});
            this.comboBoxBinning.Location = new System.Drawing.Point(32, 46);
            this.comboBoxBinning.Name = "comboBoxBinning";
            this.comboBoxBinning.Size = new System.Drawing.Size(53, 21);
            this.comboBoxBinning.TabIndex = 16;
            this.comboBoxBinning.SelectedIndexChanged += new System.EventHandler(this.comboBoxBinning_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(88, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "ms";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDown1.Location = new System.Drawing.Point(32, 20);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(53, 20);
            this.numericUpDown1.TabIndex = 0;
            this.numericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown1.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // groupBoxLocateGuideStar
            // 
            this.groupBoxLocateGuideStar.Controls.Add(this.panel2);
            this.groupBoxLocateGuideStar.Controls.Add(this.label4);
            this.groupBoxLocateGuideStar.Controls.Add(this.label3);
            this.groupBoxLocateGuideStar.Controls.Add(this.label7);
            this.groupBoxLocateGuideStar.Controls.Add(this.label6);
            this.groupBoxLocateGuideStar.Location = new System.Drawing.Point(6, 258);
            this.groupBoxLocateGuideStar.Name = "groupBoxLocateGuideStar";
            this.groupBoxLocateGuideStar.Size = new System.Drawing.Size(113, 102);
            this.groupBoxLocateGuideStar.TabIndex = 2;
            this.groupBoxLocateGuideStar.TabStop = false;
            this.groupBoxLocateGuideStar.Text = "Guide Star";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.labelCurY);
            this.panel2.Controls.Add(this.labelCurX);
            this.panel2.Controls.Add(this.labelGuideY);
            this.panel2.Controls.Add(this.labelGuideX);
            this.panel2.Location = new System.Drawing.Point(32, 41);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(75, 53);
            this.panel2.TabIndex = 22;
            // 
            // labelCurY
            // 
            this.labelCurY.AutoSize = true;
            this.labelCurY.Location = new System.Drawing.Point(38, 5);
            this.labelCurY.Name = "labelCurY";
            this.labelCurY.Size = new System.Drawing.Size(13, 13);
            this.labelCurY.TabIndex = 8;
            this.labelCurY.Text = "0";
            // 
            // labelCurX
            // 
            this.labelCurX.AutoSize = true;
            this.labelCurX.Location = new System.Drawing.Point(1, 5);
            this.labelCurX.Name = "labelCurX";
            this.labelCurX.Size = new System.Drawing.Size(13, 13);
            this.labelCurX.TabIndex = 7;
            this.labelCurX.Text = "0";
            // 
            // labelGuideY
            // 
            this.labelGuideY.AutoSize = true;
            this.labelGuideY.Location = new System.Drawing.Point(38, 29);
            this.labelGuideY.Name = "labelGuideY";
            this.labelGuideY.Size = new System.Drawing.Size(16, 13);
            this.labelGuideY.TabIndex = 12;
            this.labelGuideY.Text = "---";
            // 
            // labelGuideX
            // 
            this.labelGuideX.AutoSize = true;
            this.labelGuideX.Location = new System.Drawing.Point(4, 29);
            this.labelGuideX.Name = "labelGuideX";
            this.labelGuideX.Size = new System.Drawing.Size(16, 13);
            this.labelGuideX.TabIndex = 11;
            this.labelGuideX.Text = "---";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Targ.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Curr.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(39, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "X";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(78, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "Y";
            // 
            // tabPageTrack
            // 
            this.tabPageTrack.Controls.Add(this.label16);
            this.tabPageTrack.Controls.Add(this.comboBoxBoxSize);
            this.tabPageTrack.Controls.Add(this.textBoxAverageSNR);
            this.tabPageTrack.Controls.Add(this.label13);
            this.tabPageTrack.Controls.Add(this.groupBoxMountDec);
            this.tabPageTrack.Controls.Add(this.textBoxFramesPerSecond);
            this.tabPageTrack.Controls.Add(this.label2);
            this.tabPageTrack.Controls.Add(this.panel5);
            this.tabPageTrack.Controls.Add(this.bt_stopGuiding);
            this.tabPageTrack.Controls.Add(this.bt_startGuiding);
            this.tabPageTrack.Controls.Add(this.logGraph1);
            this.tabPageTrack.Controls.Add(this.guidingCurrentValues1);
            this.tabPageTrack.Controls.Add(this.aoCalibrationControl);
            this.tabPageTrack.Location = new System.Drawing.Point(4, 22);
            this.tabPageTrack.Name = "tabPageTrack";
            this.tabPageTrack.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTrack.Size = new System.Drawing.Size(763, 523);
            this.tabPageTrack.TabIndex = 2;
            this.tabPageTrack.Text = "Guide";
            this.tabPageTrack.UseVisualStyleBackColor = true;
            // 
            // comboBoxBoxSize
            // 
            this.comboBoxBoxSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBoxSize.FormattingEnabled = true;
            this.comboBoxBoxSize.Items.AddRange(new object[] {
            "40x40",
            "80x80",
            "100x100",
            "140x140"});
            this.comboBoxBoxSize.Location = new System.Drawing.Point(668, 157);
            this.comboBoxBoxSize.Name = "comboBoxBoxSize";
            this.comboBoxBoxSize.Size = new System.Drawing.Size(68, 21);
            this.comboBoxBoxSize.TabIndex = 17;
            this.comboBoxBoxSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxBoxSize_SelectedIndexChanged);
            // 
            // textBoxAverageSNR
            // 
            this.textBoxAverageSNR.Location = new System.Drawing.Point(94, 128);
            this.textBoxAverageSNR.Name = "textBoxAverageSNR";
            this.textBoxAverageSNR.ReadOnly = true;
            this.textBoxAverageSNR.Size = new System.Drawing.Size(47, 20);
            this.textBoxAverageSNR.TabIndex = 16;
            this.textBoxAverageSNR.Text = "---";
            this.textBoxAverageSNR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(33, 131);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 13);
            this.label13.TabIndex = 15;
            this.label13.Text = "Avg. SNR";
            // 
            // groupBoxMountDec
            // 
            this.groupBoxMountDec.Controls.Add(this.numericUpDownAngle);
            this.groupBoxMountDec.Controls.Add(this.label14);
            this.groupBoxMountDec.Controls.Add(this.label10);
            this.groupBoxMountDec.Controls.Add(this.comboBoxSideOfPier);
            this.groupBoxMountDec.Controls.Add(this.numericUpDownDeclination);
            this.groupBoxMountDec.Controls.Add(this.label9);
            this.groupBoxMountDec.Location = new System.Drawing.Point(326, 145);
            this.groupBoxMountDec.Name = "groupBoxMountDec";
            this.groupBoxMountDec.Size = new System.Drawing.Size(335, 37);
            this.groupBoxMountDec.TabIndex = 14;
            this.groupBoxMountDec.TabStop = false;
            this.groupBoxMountDec.Text = "Mount";
            // 
            // numericUpDownAngle
            // 
            this.numericUpDownAngle.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownAngle.Location = new System.Drawing.Point(279, 12);
            this.numericUpDownAngle.Maximum = new decimal(new int[] {
            359,
            0,
            0,
            0});
            this.numericUpDownAngle.Name = "numericUpDownAngle";
            this.numericUpDownAngle.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownAngle.TabIndex = 16;
            this.numericUpDownAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAngle.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(242, 15);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(34, 13);
            this.label14.TabIndex = 15;
            this.label14.Text = "Angle";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(99, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "Facing";
            // 
            // comboBoxSideOfPier
            // 
            this.comboBoxSideOfPier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSideOfPier.FormattingEnabled = true;
            this.comboBoxSideOfPier.Items.AddRange(new object[] {
            "Unknown",
            "East",
            "West"});
            this.comboBoxSideOfPier.Location = new System.Drawing.Point(144, 11);
            this.comboBoxSideOfPier.Name = "comboBoxSideOfPier";
            this.comboBoxSideOfPier.Size = new System.Drawing.Size(93, 21);
            this.comboBoxSideOfPier.TabIndex = 13;
            this.comboBoxSideOfPier.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // numericUpDownDeclination
            // 
            this.numericUpDownDeclination.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownDeclination.Location = new System.Drawing.Point(43, 12);
            this.numericUpDownDeclination.Maximum = new decimal(new int[] {
            89,
            0,
            0,
            0});
            this.numericUpDownDeclination.Minimum = new decimal(new int[] {
            89,
            0,
            0,
            -2147483648});
            this.numericUpDownDeclination.Name = "numericUpDownDeclination";
            this.numericUpDownDeclination.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownDeclination.TabIndex = 11;
            this.numericUpDownDeclination.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDeclination.ValueChanged += new System.EventHandler(this.numericUpDownDeclination_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "Dec.";
            // 
            // textBoxFramesPerSecond
            // 
            this.textBoxFramesPerSecond.Location = new System.Drawing.Point(94, 154);
            this.textBoxFramesPerSecond.Name = "textBoxFramesPerSecond";
            this.textBoxFramesPerSecond.ReadOnly = true;
            this.textBoxFramesPerSecond.Size = new System.Drawing.Size(47, 20);
            this.textBoxFramesPerSecond.TabIndex = 10;
            this.textBoxFramesPerSecond.Text = "0 Hz";
            this.textBoxFramesPerSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 157);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Speed";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.pictureBoxGuiding);
            this.panel5.Location = new System.Drawing.Point(166, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(148, 148);
            this.panel5.TabIndex = 6;
            // 
            // pictureBoxGuiding
            // 
            this.pictureBoxGuiding.BackColor = System.Drawing.Color.Black;
            this.pictureBoxGuiding.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxGuiding.Name = "pictureBoxGuiding";
            this.pictureBoxGuiding.Size = new System.Drawing.Size(140, 140);
            this.pictureBoxGuiding.TabIndex = 3;
            this.pictureBoxGuiding.TabStop = false;
            this.pictureBoxGuiding.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxGuiding_Paint);
            // 
            // bt_stopGuiding
            // 
            this.bt_stopGuiding.Enabled = false;
            this.bt_stopGuiding.Location = new System.Drawing.Point(244, 154);
            this.bt_stopGuiding.Name = "bt_stopGuiding";
            this.bt_stopGuiding.Size = new System.Drawing.Size(72, 23);
            this.bt_stopGuiding.TabIndex = 1;
            this.bt_stopGuiding.Text = "Stop Guide";
            this.bt_stopGuiding.UseVisualStyleBackColor = true;
            this.bt_stopGuiding.Click += new System.EventHandler(this.bt_stopGuiding_Click);
            // 
            // bt_startGuiding
            // 
            this.bt_startGuiding.Location = new System.Drawing.Point(164, 154);
            this.bt_startGuiding.Name = "bt_startGuiding";
            this.bt_startGuiding.Size = new System.Drawing.Size(72, 23);
            this.bt_startGuiding.TabIndex = 0;
            this.bt_startGuiding.Text = "Guide";
            this.bt_startGuiding.UseVisualStyleBackColor = true;
            this.bt_startGuiding.Click += new System.EventHandler(this.bt_startGuiding_Click);
            // 
            // logGraph1
            // 
            this.logGraph1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logGraph1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.logGraph1.Location = new System.Drawing.Point(4, 189);
            this.logGraph1.Margin = new System.Windows.Forms.Padding(4);
            this.logGraph1.Name = "logGraph1";
            this.logGraph1.Size = new System.Drawing.Size(755, 303);
            this.logGraph1.TabIndex = 8;
            // 
            // guidingCurrentValues1
            // 
            this.guidingCurrentValues1.Location = new System.Drawing.Point(6, 6);
            this.guidingCurrentValues1.Margin = new System.Windows.Forms.Padding(4);
            this.guidingCurrentValues1.Name = "guidingCurrentValues1";
            this.guidingCurrentValues1.Size = new System.Drawing.Size(146, 120);
            this.guidingCurrentValues1.TabIndex = 7;
            // 
            // aoCalibrationControl
            // 
            this.aoCalibrationControl.AutoSize = true;
            this.aoCalibrationControl.Location = new System.Drawing.Point(326, 3);
            this.aoCalibrationControl.Margin = new System.Windows.Forms.Padding(4);
            this.aoCalibrationControl.Name = "aoCalibrationControl";
            this.aoCalibrationControl.Size = new System.Drawing.Size(335, 174);
            this.aoCalibrationControl.TabIndex = 5;
            this.aoCalibrationControl.DitherNow += new GUIComponents.AOCalibration.DitherNowDelegate(this.aoCalibrationControl_DitherNow);
            this.aoCalibrationControl.GuidingParametersChanged += new GUIComponents.AOCalibration.GuidingParametersChange(this.aoCalibrationControl_GuidingParametersChanged_1);
            this.aoCalibrationControl.ShowMountAxis += new GUIComponents.AOCalibration.ShowMountAxisDelegate(this.aoCalibrationControl_ShowMountAxis);
            this.aoCalibrationControl.AutoSaveGuideLog += new GUIComponents.AOCalibration.AutoSaveGuideLogDelegate(this.aoCalibrationControl_AutoSaveGuideLog);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.starLocationSetupToolStripMenuItem,
            this.toolStripSeparator1,
            this.takeDarkFrameToolStripMenuItem,
            this.useDarkFrameCalibrationToolStripMenuItem,
            this.saveDarkFrameToolStripMenuItem,
            this.loadDarkFrameToolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItemCreateHotPixelMap,
            this.useHotPixelMapToolStripMenuItem,
            this.saveHotPixelMapToolStripMenuItem,
            this.loadHotPixelMapToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(213, 214);
            // 
            // starLocationSetupToolStripMenuItem
            // 
            this.starLocationSetupToolStripMenuItem.Name = "starLocationSetupToolStripMenuItem";
            this.starLocationSetupToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.starLocationSetupToolStripMenuItem.Text = "Star location Setup";
            this.starLocationSetupToolStripMenuItem.Click += new System.EventHandler(this.starLocationSetupToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(209, 6);
            // 
            // takeDarkFrameToolStripMenuItem
            // 
            this.takeDarkFrameToolStripMenuItem.Name = "takeDarkFrameToolStripMenuItem";
            this.takeDarkFrameToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.takeDarkFrameToolStripMenuItem.Text = "Take dark frame";
            this.takeDarkFrameToolStripMenuItem.Click += new System.EventHandler(this.takeDarkFrameToolStripMenuItem_Click);
            // 
            // useDarkFrameCalibrationToolStripMenuItem
            // 
            this.useDarkFrameCalibrationToolStripMenuItem.Enabled = false;
            this.useDarkFrameCalibrationToolStripMenuItem.Name = "useDarkFrameCalibrationToolStripMenuItem";
            this.useDarkFrameCalibrationToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.useDarkFrameCalibrationToolStripMenuItem.Text = "Use dark frame calibration";
            this.useDarkFrameCalibrationToolStripMenuItem.Click += new System.EventHandler(this.useDarkFrameCalibrationToolStripMenuItem_Click);
            // 
            // saveDarkFrameToolStripMenuItem
            // 
            this.saveDarkFrameToolStripMenuItem.Enabled = false;
            this.saveDarkFrameToolStripMenuItem.Name = "saveDarkFrameToolStripMenuItem";
            this.saveDarkFrameToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.saveDarkFrameToolStripMenuItem.Text = "Save dark frame";
            this.saveDarkFrameToolStripMenuItem.Click += new System.EventHandler(this.saveDarkFrameToolStripMenuItem_Click);
            // 
            // loadDarkFrameToolStripMenuItem
            // 
            this.loadDarkFrameToolStripMenuItem.Name = "loadDarkFrameToolStripMenuItem";
            this.loadDarkFrameToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.loadDarkFrameToolStripMenuItem.Text = "Load dark frame";
            this.loadDarkFrameToolStripMenuItem.Click += new System.EventHandler(this.loadDarkFrameToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(209, 6);
            // 
            // toolStripMenuItemCreateHotPixelMap
            // 
            this.toolStripMenuItemCreateHotPixelMap.Name = "toolStripMenuItemCreateHotPixelMap";
            this.toolStripMenuItemCreateHotPixelMap.Size = new System.Drawing.Size(212, 22);
            this.toolStripMenuItemCreateHotPixelMap.Text = "Create hot pixel map";
            this.toolStripMenuItemCreateHotPixelMap.Click += new System.EventHandler(this.toolStripMenuItemCreateHotPixelMap_Click);
            // 
            // useHotPixelMapToolStripMenuItem
            // 
            this.useHotPixelMapToolStripMenuItem.Enabled = false;
            this.useHotPixelMapToolStripMenuItem.Name = "useHotPixelMapToolStripMenuItem";
            this.useHotPixelMapToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.useHotPixelMapToolStripMenuItem.Text = "Use hot pixel map";
            this.useHotPixelMapToolStripMenuItem.Click += new System.EventHandler(this.useHotPixelMapToolStripMenuItem_Click);
            // 
            // saveHotPixelMapToolStripMenuItem
            // 
            this.saveHotPixelMapToolStripMenuItem.Enabled = false;
            this.saveHotPixelMapToolStripMenuItem.Name = "saveHotPixelMapToolStripMenuItem";
            this.saveHotPixelMapToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.saveHotPixelMapToolStripMenuItem.Text = "Save hot pixel map";
            this.saveHotPixelMapToolStripMenuItem.Click += new System.EventHandler(this.saveHotPixelMapToolStripMenuItem_Click);
            // 
            // loadHotPixelMapToolStripMenuItem
            // 
            this.loadHotPixelMapToolStripMenuItem.Name = "loadHotPixelMapToolStripMenuItem";
            this.loadHotPixelMapToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.loadHotPixelMapToolStripMenuItem.Text = "Load hot pixel map";
            this.loadHotPixelMapToolStripMenuItem.Click += new System.EventHandler(this.loadHotPixelMapToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "bin files|*.hex";
            // 
            // saveFileDialogHotPixel
            // 
            this.saveFileDialogHotPixel.DefaultExt = "xml";
            this.saveFileDialogHotPixel.Filter = "Hot pixel map files|*.xml";
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.DefaultExt = "xml";
            this.openFileDialog2.Filter = "Hot pixel map|*.xml";
            // 
            // saveFileDialogDarkFrame
            // 
            this.saveFileDialogDarkFrame.Filter = "FIT files|*.fits";
            // 
            // openFileDialogDarkFrame
            // 
            this.openFileDialogDarkFrame.Filter = "FIT files|*.fits";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(669, 141);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(46, 13);
            this.label16.TabIndex = 18;
            this.label16.Text = "Box size";
            // 
            // FormAOControlUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 549);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(750, 448);
            this.Name = "FormAOControlUI";
            this.Text = "Dravonix SteadyStar";
            this.Load += new System.EventHandler(this.FormAOControlUI_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAOControlUI_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPageSetup.ResumeLayout(false);
            this.tabPageSetup.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tabPageLocate.ResumeLayout(false);
            this.tabPageLocate.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.panelStarFound.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLocate)).EndInit();
            this.groupBoxLocateExposure.ResumeLayout(false);
            this.groupBoxLocateExposure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBoxLocateGuideStar.ResumeLayout(false);
            this.groupBoxLocateGuideStar.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPageTrack.ResumeLayout(false);
            this.tabPageTrack.PerformLayout();
            this.groupBoxMountDec.ResumeLayout(false);
            this.groupBoxMountDec.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeclination)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGuiding)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSetup;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btRefreshStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_Connect_AO;
        private System.Windows.Forms.Label labelConnectedAO;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox5;
        private GUIComponents.CameraProfile cameraProfile1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonSetFPS;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxFPS;
        private System.Windows.Forms.Button bt_properties;
        private System.Windows.Forms.Button bt_disconnect;
        private System.Windows.Forms.Button bt_camera;
        private System.Windows.Forms.Button bt_connect;
        private System.Windows.Forms.TabPage tabPageLocate;
        private System.Windows.Forms.Button bt_LocateSetup;
        private System.Windows.Forms.GroupBox groupBoxLocateExposure;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.GroupBox groupBoxLocateGuideStar;
        private System.Windows.Forms.Label label_SNR;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelSNR;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelCurY;
        private System.Windows.Forms.Label labelCurX;
        private System.Windows.Forms.Label labelGuideY;
        private System.Windows.Forms.Label labelGuideX;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBoxLocate;
        private System.Windows.Forms.TabPage tabPageTrack;
        private GUIComponents.GuidingCurrentValues guidingCurrentValues1;
        private GUIComponents.AOCalibration aoCalibrationControl;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBoxGuiding;
        private System.Windows.Forms.Button bt_stopGuiding;
        private System.Windows.Forms.Button bt_startGuiding;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem starLocationSetupToolStripMenuItem;
        private GUIComponents.LogGraph logGraph1;
        private System.Windows.Forms.ToolStripMenuItem takeDarkFrameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem useDarkFrameCalibrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ComboBox comboBoxCameraSelection;
        private System.Windows.Forms.ComboBox comboBoxBinning;
        private System.Windows.Forms.Label labelBin;
        private System.Windows.Forms.Label labelGain;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numericUpDownGain;
        private System.Windows.Forms.Button buttonCfgMount;
        private System.Windows.Forms.CheckBox checkBoxAutoPickStar;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button bt_connectMaxim;
        private System.Windows.Forms.Button bt_refreshMaxim;
        private System.Windows.Forms.CheckBox checkBoxNoiseReduction;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelversion;
        private System.Windows.Forms.Button bt_changeLog;
        private System.Windows.Forms.TextBox textBoxFramesPerSecond;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bt_upgrade;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCreateHotPixelMap;
        private System.Windows.Forms.ToolStripMenuItem useHotPixelMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveHotPixelMapToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialogHotPixel;
        private System.Windows.Forms.ToolStripMenuItem loadHotPixelMapToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        private System.Windows.Forms.Label labelFirmwareVersion;
        private System.Windows.Forms.ComboBox comboBoxZoom;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelStarFound;
        private System.Windows.Forms.Label labelStarFound;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button bt_calibrateAO;
        private System.Windows.Forms.Button bt_locate;
        private System.Windows.Forms.Button bt_calibrate_Mount;
        private System.Windows.Forms.Button bt_MountASCOMRefresh;
        private System.Windows.Forms.Button bt_MountASCOMConnect;
        private System.Windows.Forms.GroupBox groupBox8;
        private GUIComponents.Rotator rotator1;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDownDeclination;
        private System.Windows.Forms.GroupBox groupBoxMountDec;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBoxSideOfPier;
        private System.Windows.Forms.TextBox textBoxAverageSNR;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDownAngle;
        private System.Windows.Forms.TextBox textBoxTemperature;
        private System.Windows.Forms.Button bt_Warmup;
        private System.Windows.Forms.Button bt_refreshTemperature;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ToolStripMenuItem saveDarkFrameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadDarkFrameToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialogDarkFrame;
        private System.Windows.Forms.OpenFileDialog openFileDialogDarkFrame;
        private System.Windows.Forms.ComboBox comboBoxBoxSize;
        private System.Windows.Forms.Label label16;
    }
}
