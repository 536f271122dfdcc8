namespace Applets
{
    partial class ControlDisplay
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlDisplay));
            this.WatchDog = new System.Windows.Forms.Timer(this.components);
            this.PopUpMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SetuptoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionstoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxNetwork = new System.Windows.Forms.PictureBox();
            this.pictureBoxOptions = new System.Windows.Forms.PictureBox();
            this.pictureBoxMessaging = new System.Windows.Forms.PictureBox();
            this.pictureBoxDMI = new System.Windows.Forms.PictureBox();
            this.pictureBoxSpeed = new System.Windows.Forms.PictureBox();
            this.pictureBoxIMS = new System.Windows.Forms.PictureBox();
            this.pictureBoxTemperature = new System.Windows.Forms.PictureBox();
            this.pictureBoxGps = new System.Windows.Forms.PictureBox();
            this.pictureBoxPELTATIA = new System.Windows.Forms.PictureBox();
            this.pictureBoxGPR = new System.Windows.Forms.PictureBox();
            this.pictureBoxTELDEVIA = new System.Windows.Forms.PictureBox();
            this.pictureBoxVehicle = new System.Windows.Forms.PictureBox();
            this.pictureBoxDriver = new System.Windows.Forms.PictureBox();
            this.pictureBoxOperator = new System.Windows.Forms.PictureBox();
            this.buttonSimulate = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.pictureBoxHCamera = new System.Windows.Forms.PictureBox();
            this.LedFPS600 = new System.Windows.Forms.Label();
            this.LedNORLAVIK = new System.Windows.Forms.Label();
            this.LedFPIO = new System.Windows.Forms.Label();
            this.LedFDAQ = new System.Windows.Forms.Label();
            this.LedAux = new System.Windows.Forms.Label();
            this.LedMaster = new System.Windows.Forms.Label();
            this.pictureBoxEvredor = new System.Windows.Forms.PictureBox();
            this.imageListOptions = new System.Windows.Forms.ImageList(this.components);
            this.imageListMessaging = new System.Windows.Forms.ImageList(this.components);
            this.imageListNetwork = new System.Windows.Forms.ImageList(this.components);
            this.imageListDMI = new System.Windows.Forms.ImageList(this.components);
            this.imageListSpeed = new System.Windows.Forms.ImageList(this.components);
            this.imageListIMS = new System.Windows.Forms.ImageList(this.components);
            this.imageListTemperature = new System.Windows.Forms.ImageList(this.components);
            this.imageListGPS = new System.Windows.Forms.ImageList(this.components);
            this.imageListCamera = new System.Windows.Forms.ImageList(this.components);
            this.imageListHCamera = new System.Windows.Forms.ImageList(this.components);
            this.imageListPELTATIA = new System.Windows.Forms.ImageList(this.components);
            this.imageListGPR = new System.Windows.Forms.ImageList(this.components);
            this.imageListTELDEVIA = new System.Windows.Forms.ImageList(this.components);
            this.pictureBoxFWD = new System.Windows.Forms.PictureBox();
            this.pictureBoxRSP = new System.Windows.Forms.PictureBox();
            this.imageListFWD = new System.Windows.Forms.ImageList(this.components);
            this.imageListFastFWD = new System.Windows.Forms.ImageList(this.components);
            this.imageListRSP = new System.Windows.Forms.ImageList(this.components);
            this.imageListSurvey = new System.Windows.Forms.ImageList(this.components);
            this.comboBoxFWD = new System.Windows.Forms.ComboBox();
            this.comboBoxRSP = new System.Windows.Forms.ComboBox();
            this.buttonStart = new System.Windows.Forms.Button();
            this.comboBoxVehicle = new System.Windows.Forms.ComboBox();
            this.comboBoxDriver = new System.Windows.Forms.ComboBox();
            this.comboBoxOperator = new System.Windows.Forms.ComboBox();
            this.LedCP15 = new System.Windows.Forms.Label();
            this.LedEPU7 = new System.Windows.Forms.Label();
            this.LedDPU = new System.Windows.Forms.Label();
            this.LedEPU = new System.Windows.Forms.Label();
            this.LedPark = new System.Windows.Forms.Label();
            this.imageListMFV = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxSurvey = new System.Windows.Forms.GroupBox();
            this.comboBoxSurvey = new System.Windows.Forms.ComboBox();
            this.pictureBoxSurvey = new System.Windows.Forms.PictureBox();
            this.groupBoxMFV = new System.Windows.Forms.GroupBox();
            this.LedEncCam = new System.Windows.Forms.Label();
            this.LedEncMfv = new System.Windows.Forms.Label();
            this.comboBoxMFV = new System.Windows.Forms.ComboBox();
            this.pictureBoxMFV = new System.Windows.Forms.PictureBox();
            this.groupBoxRSP = new System.Windows.Forms.GroupBox();
            this.groupBoxFWD = new System.Windows.Forms.GroupBox();
            this.groupBoxFriction = new System.Windows.Forms.GroupBox();
            this.LedVCUEPU = new System.Windows.Forms.Label();
            this.LedVCU = new System.Windows.Forms.Label();
            this.comboBoxFriction = new System.Windows.Forms.ComboBox();
            this.pictureBoxFriction = new System.Windows.Forms.PictureBox();
            this.groupBoxRPT = new System.Windows.Forms.GroupBox();
            this.LedRPTDIO = new System.Windows.Forms.Label();
            this.LedRPTDAQ = new System.Windows.Forms.Label();
            this.comboBoxRPT = new System.Windows.Forms.ComboBox();
            this.pictureBoxRPT = new System.Windows.Forms.PictureBox();
            this.imageListFriction = new System.Windows.Forms.ImageList(this.components);
            this.imageListRPT = new System.Windows.Forms.ImageList(this.components);
            this.labelVersion = new System.Windows.Forms.Label();
            this.SerialPort = new System.IO.Ports.SerialPort(this.components);
            this.PopUpMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNetwork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMessaging)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDMI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPELTATIA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGPR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTELDEVIA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVehicle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDriver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHCamera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEvredor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFWD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRSP)).BeginInit();
            this.groupBoxSurvey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSurvey)).BeginInit();
            this.groupBoxMFV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMFV)).BeginInit();
            this.groupBoxRSP.SuspendLayout();
            this.groupBoxFWD.SuspendLayout();
            this.groupBoxFriction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFriction)).BeginInit();
            this.groupBoxRPT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRPT)).BeginInit();
            this.SuspendLayout();
            // 
            // WatchDog
            // 
            this.WatchDog.Tick += new System.EventHandler(this.WatchDog_Tick);
            // 
            // PopUpMenu
            // 
            this.PopUpMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.PopUpMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetuptoolStripMenuItem,
            this.OptionstoolStripMenuItem,
            this.helpToolStripMenuItem,
            this.AboutToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.PopUpMenu.Name = "PopUpMenu";
            this.PopUpMenu.Size = new System.Drawing.Size(117, 114);
            this.PopUpMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.PopUpMenu_Closing);
            // 
            // SetuptoolStripMenuItem
            // 
            this.SetuptoolStripMenuItem.Name = "SetuptoolStripMenuItem";
            this.SetuptoolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.SetuptoolStripMenuItem.Text = "&Setup";
            this.SetuptoolStripMenuItem.Click += new System.EventHandler(this.SetuptoolStripMenuItem_Click);
            // 
            // OptionstoolStripMenuItem
            // 
            this.OptionstoolStripMenuItem.Name = "OptionstoolStripMenuItem";
            this.OptionstoolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.OptionstoolStripMenuItem.Text = "&Options";
            this.OptionstoolStripMenuItem.Click += new System.EventHandler(this.OptionstoolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.AboutToolStripMenuItem.Text = "&About";
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // pictureBoxNetwork
            // 
            this.pictureBoxNetwork.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxNetwork.Image")));
            this.pictureBoxNetwork.InitialImage = null;
            this.pictureBoxNetwork.Location = new System.Drawing.Point(56, 10);
            this.pictureBoxNetwork.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxNetwork.Name = "pictureBoxNetwork";
            this.pictureBoxNetwork.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxNetwork.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxNetwork.TabIndex = 4;
            this.pictureBoxNetwork.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxNetwork, "Road Network Database");
            this.pictureBoxNetwork.Click += new System.EventHandler(this.pictureBoxNetwork_Click);
            // 
            // pictureBoxOptions
            // 
            this.pictureBoxOptions.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxOptions.Image")));
            this.pictureBoxOptions.InitialImage = null;
            this.pictureBoxOptions.Location = new System.Drawing.Point(574, 10);
            this.pictureBoxOptions.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxOptions.Name = "pictureBoxOptions";
            this.pictureBoxOptions.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxOptions.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxOptions.TabIndex = 2;
            this.pictureBoxOptions.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxOptions, "Settings");
            this.pictureBoxOptions.Click += new System.EventHandler(this.pictureBoxOptions_Click);
            // 
            // pictureBoxMessaging
            // 
            this.pictureBoxMessaging.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMessaging.Image")));
            this.pictureBoxMessaging.InitialImage = null;
            this.pictureBoxMessaging.Location = new System.Drawing.Point(610, 10);
            this.pictureBoxMessaging.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxMessaging.Name = "pictureBoxMessaging";
            this.pictureBoxMessaging.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxMessaging.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxMessaging.TabIndex = 3;
            this.pictureBoxMessaging.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxMessaging, "Network Connections");
            this.pictureBoxMessaging.Click += new System.EventHandler(this.pictureBoxMessaging_Click);
            // 
            // pictureBoxDMI
            // 
            this.pictureBoxDMI.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDMI.Image")));
            this.pictureBoxDMI.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxDMI.InitialImage")));
            this.pictureBoxDMI.Location = new System.Drawing.Point(103, 10);
            this.pictureBoxDMI.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxDMI.Name = "pictureBoxDMI";
            this.pictureBoxDMI.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxDMI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxDMI.TabIndex = 5;
            this.pictureBoxDMI.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxDMI, "Distance Display");
            this.pictureBoxDMI.Click += new System.EventHandler(this.pictureBoxDMI_Click);
            // 
            // pictureBoxSpeed
            // 
            this.pictureBoxSpeed.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSpeed.Image")));
            this.pictureBoxSpeed.InitialImage = null;
            this.pictureBoxSpeed.Location = new System.Drawing.Point(139, 10);
            this.pictureBoxSpeed.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxSpeed.Name = "pictureBoxSpeed";
            this.pictureBoxSpeed.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxSpeed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSpeed.TabIndex = 6;
            this.pictureBoxSpeed.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxSpeed, "Speedometer");
            this.pictureBoxSpeed.Click += new System.EventHandler(this.pictureBoxSpeed_Click);
            // 
            // pictureBoxIMS
            // 
            this.pictureBoxIMS.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIMS.Image")));
            this.pictureBoxIMS.InitialImage = null;
            this.pictureBoxIMS.Location = new System.Drawing.Point(264, 10);
            this.pictureBoxIMS.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxIMS.Name = "pictureBoxIMS";
            this.pictureBoxIMS.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxIMS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxIMS.TabIndex = 7;
            this.pictureBoxIMS.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxIMS, "Gyroscope (Inertial Motion Sensor)");
            this.pictureBoxIMS.Click += new System.EventHandler(this.pictureBoxIMS_Click);
            // 
            // pictureBoxTemperature
            // 
            this.pictureBoxTemperature.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTemperature.Image")));
            this.pictureBoxTemperature.InitialImage = null;
            this.pictureBoxTemperature.Location = new System.Drawing.Point(184, 10);
            this.pictureBoxTemperature.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxTemperature.Name = "pictureBoxTemperature";
            this.pictureBoxTemperature.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxTemperature.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxTemperature.TabIndex = 8;
            this.pictureBoxTemperature.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxTemperature, "Temperatures (optional Air Pressure)");
            this.pictureBoxTemperature.Click += new System.EventHandler(this.pictureBoxTemperature_Click);
            // 
            // pictureBoxGps
            // 
            this.pictureBoxGps.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGps.Image")));
            this.pictureBoxGps.InitialImage = null;
            this.pictureBoxGps.Location = new System.Drawing.Point(228, 10);
            this.pictureBoxGps.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxGps.Name = "pictureBoxGps";
            this.pictureBoxGps.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxGps.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxGps.TabIndex = 9;
            this.pictureBoxGps.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxGps, "Global Positioning System");
            this.pictureBoxGps.Click += new System.EventHandler(this.pictureBoxGps_Click);
            // 
            // pictureBoxPELTATIA
            // 
            this.pictureBoxPELTATIA.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxPELTATIA.Image")));
            this.pictureBoxPELTATIA.InitialImage = null;
            this.pictureBoxPELTATIA.Location = new System.Drawing.Point(389, 10);
            this.pictureBoxPELTATIA.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxPELTATIA.Name = "pictureBoxPELTATIA";
            this.pictureBoxPELTATIA.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxPELTATIA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPELTATIA.TabIndex = 12;
            this.pictureBoxPELTATIA.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxPELTATIA, "3D Crack Detection");
            this.pictureBoxPELTATIA.Click += new System.EventHandler(this.pictureBoxPELTATIA_Click);
            // 
            // pictureBoxGPR
            // 
            this.pictureBoxGPR.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGPR.Image")));
            this.pictureBoxGPR.InitialImage = null;
            this.pictureBoxGPR.Location = new System.Drawing.Point(435, 10);
            this.pictureBoxGPR.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxGPR.Name = "pictureBoxGPR";
            this.pictureBoxGPR.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxGPR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxGPR.TabIndex = 13;
            this.pictureBoxGPR.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxGPR, "Ground Penetrating Radar");
            this.pictureBoxGPR.Click += new System.EventHandler(this.pictureBoxGPR_Click);
            // 
            // pictureBoxTELDEVIA
            // 
            this.pictureBoxTELDEVIA.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTELDEVIA.Image")));
            this.pictureBoxTELDEVIA.InitialImage = null;
            this.pictureBoxTELDEVIA.Location = new System.Drawing.Point(480, 10);
            this.pictureBoxTELDEVIA.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxTELDEVIA.Name = "pictureBoxTELDEVIA";
            this.pictureBoxTELDEVIA.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxTELDEVIA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxTELDEVIA.TabIndex = 14;
            this.pictureBoxTELDEVIA.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxTELDEVIA, "OBSI Noise Measurement");
            this.pictureBoxTELDEVIA.Click += new System.EventHandler(this.pictureBoxTELDEVIA_Click);
            // 
            // pictureBoxVehicle
            // 
            this.pictureBoxVehicle.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxVehicle.Image")));
            this.pictureBoxVehicle.InitialImage = null;
            this.pictureBoxVehicle.Location = new System.Drawing.Point(435, 104);
            this.pictureBoxVehicle.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxVehicle.Name = "pictureBoxVehicle";
            this.pictureBoxVehicle.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxVehicle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxVehicle.TabIndex = 18;
            this.pictureBoxVehicle.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxVehicle, "Vehicle Identification");
            this.pictureBoxVehicle.Click += new System.EventHandler(this.pictureBoxVehicle_Click);
            // 
            // pictureBoxDriver
            // 
            this.pictureBoxDriver.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDriver.Image")));
            this.pictureBoxDriver.InitialImage = null;
            this.pictureBoxDriver.Location = new System.Drawing.Point(435, 132);
            this.pictureBoxDriver.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxDriver.Name = "pictureBoxDriver";
            this.pictureBoxDriver.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxDriver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxDriver.TabIndex = 19;
            this.pictureBoxDriver.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxDriver, "Driver");
            this.pictureBoxDriver.Click += new System.EventHandler(this.pictureBoxDriver_Click);
            // 
            // pictureBoxOperator
            // 
            this.pictureBoxOperator.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxOperator.Image")));
            this.pictureBoxOperator.InitialImage = null;
            this.pictureBoxOperator.Location = new System.Drawing.Point(435, 158);
            this.pictureBoxOperator.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxOperator.Name = "pictureBoxOperator";
            this.pictureBoxOperator.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxOperator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxOperator.TabIndex = 20;
            this.pictureBoxOperator.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxOperator, "Operator");
            this.pictureBoxOperator.Click += new System.EventHandler(this.pictureBoxOperator_Click);
            // 
            // buttonSimulate
            // 
            this.buttonSimulate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSimulate.Location = new System.Drawing.Point(262, 56);
            this.buttonSimulate.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonSimulate.Name = "buttonSimulate";
            this.buttonSimulate.Size = new System.Drawing.Size(135, 41);
            this.buttonSimulate.TabIndex = 25;
            this.buttonSimulate.Text = "S&IMULATE  F3";
            this.toolTip1.SetToolTip(this.buttonSimulate, "Pretend Hardware is available");
            this.buttonSimulate.UseVisualStyleBackColor = true;
            this.buttonSimulate.Click += new System.EventHandler(this.buttonSimulate_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Enabled = false;
            this.buttonStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStop.Location = new System.Drawing.Point(494, 359);
            this.buttonStop.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(123, 41);
            this.buttonStop.TabIndex = 26;
            this.buttonStop.Text = "ST&OP  F8";
            this.toolTip1.SetToolTip(this.buttonStop, "Stop the Data Collection Apps");
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Visible = false;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExit.Location = new System.Drawing.Point(401, 56);
            this.buttonExit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(135, 41);
            this.buttonExit.TabIndex = 27;
            this.buttonExit.Text = "&EXIT  Esc";
            this.toolTip1.SetToolTip(this.buttonExit, "Exit Apps and terminate this program");
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // pictureBoxHCamera
            // 
            this.pictureBoxHCamera.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHCamera.Image")));
            this.pictureBoxHCamera.InitialImage = null;
            this.pictureBoxHCamera.Location = new System.Drawing.Point(344, 10);
            this.pictureBoxHCamera.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxHCamera.Name = "pictureBoxHCamera";
            this.pictureBoxHCamera.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxHCamera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxHCamera.TabIndex = 11;
            this.pictureBoxHCamera.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxHCamera, "Cameras driven by DirectShow or Halcon");
            this.pictureBoxHCamera.Click += new System.EventHandler(this.pictureBoxHCamera_Click);
            // 
            // LedFPS600
            // 
            this.LedFPS600.BackColor = System.Drawing.SystemColors.Control;
            this.LedFPS600.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedFPS600.Image = ((System.Drawing.Image)(resources.GetObject("LedFPS600.Image")));
            this.LedFPS600.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedFPS600.Location = new System.Drawing.Point(250, 7);
            this.LedFPS600.Margin = new System.Windows.Forms.Padding(0);
            this.LedFPS600.Name = "LedFPS600";
            this.LedFPS600.Size = new System.Drawing.Size(82, 21);
            this.LedFPS600.TabIndex = 33;
            this.LedFPS600.Text = "   Supply";
            this.LedFPS600.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.LedFPS600, "FPS600 Motor Supply");
            this.LedFPS600.Visible = false;
            // 
            // LedNORLAVIK
            // 
            this.LedNORLAVIK.BackColor = System.Drawing.SystemColors.Control;
            this.LedNORLAVIK.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedNORLAVIK.Image = ((System.Drawing.Image)(resources.GetObject("LedNORLAVIK.Image")));
            this.LedNORLAVIK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedNORLAVIK.Location = new System.Drawing.Point(250, 27);
            this.LedNORLAVIK.Margin = new System.Windows.Forms.Padding(0);
            this.LedNORLAVIK.Name = "LedNORLAVIK";
            this.LedNORLAVIK.Size = new System.Drawing.Size(86, 21);
            this.LedNORLAVIK.TabIndex = 34;
            this.LedNORLAVIK.Text = "   Control";
            this.LedNORLAVIK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.LedNORLAVIK, "NORLAVIK Motor Controller");
            this.LedNORLAVIK.Visible = false;
            // 
            // LedFPIO
            // 
            this.LedFPIO.BackColor = System.Drawing.SystemColors.Control;
            this.LedFPIO.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedFPIO.Image = ((System.Drawing.Image)(resources.GetObject("LedFPIO.Image")));
            this.LedFPIO.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedFPIO.Location = new System.Drawing.Point(166, 27);
            this.LedFPIO.Margin = new System.Windows.Forms.Padding(0);
            this.LedFPIO.Name = "LedFPIO";
            this.LedFPIO.Size = new System.Drawing.Size(79, 21);
            this.LedFPIO.TabIndex = 36;
            this.LedFPIO.Text = "   FPIO";
            this.LedFPIO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.LedFPIO, "Digital In/Out");
            this.LedFPIO.Visible = false;
            // 
            // LedFDAQ
            // 
            this.LedFDAQ.BackColor = System.Drawing.SystemColors.Control;
            this.LedFDAQ.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedFDAQ.Image = ((System.Drawing.Image)(resources.GetObject("LedFDAQ.Image")));
            this.LedFDAQ.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedFDAQ.Location = new System.Drawing.Point(166, 7);
            this.LedFDAQ.Margin = new System.Windows.Forms.Padding(0);
            this.LedFDAQ.Name = "LedFDAQ";
            this.LedFDAQ.Size = new System.Drawing.Size(79, 21);
            this.LedFDAQ.TabIndex = 35;
            this.LedFDAQ.Text = "   FDAQ";
            this.LedFDAQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.LedFDAQ, "Data Acquisition");
            this.LedFDAQ.Visible = false;
            // 
            // LedAux
            // 
            this.LedAux.BackColor = System.Drawing.SystemColors.Control;
            this.LedAux.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedAux.Image = ((System.Drawing.Image)(resources.GetObject("LedAux.Image")));
            this.LedAux.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedAux.Location = new System.Drawing.Point(338, 18);
            this.LedAux.Margin = new System.Windows.Forms.Padding(0);
            this.LedAux.Name = "LedAux";
            this.LedAux.Size = new System.Drawing.Size(72, 21);
            this.LedAux.TabIndex = 42;
            this.LedAux.Text = "   Aux";
            this.LedAux.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.LedAux, "Temperature and Pressure");
            this.LedAux.Visible = false;
            // 
            // LedMaster
            // 
            this.LedMaster.BackColor = System.Drawing.SystemColors.Control;
            this.LedMaster.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedMaster.Image = ((System.Drawing.Image)(resources.GetObject("LedMaster.Image")));
            this.LedMaster.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedMaster.Location = new System.Drawing.Point(11, 76);
            this.LedMaster.Margin = new System.Windows.Forms.Padding(0);
            this.LedMaster.Name = "LedMaster";
            this.LedMaster.Size = new System.Drawing.Size(90, 21);
            this.LedMaster.TabIndex = 43;
            this.LedMaster.Text = "   Master";
            this.LedMaster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.LedMaster, "Remote Master Computer");
            this.LedMaster.Visible = false;
            // 
            // pictureBoxEvredor
            // 
            this.pictureBoxEvredor.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEvredor.Image")));
            this.pictureBoxEvredor.InitialImage = null;
            this.pictureBoxEvredor.Location = new System.Drawing.Point(9, 10);
            this.pictureBoxEvredor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxEvredor.Name = "pictureBoxEvredor";
            this.pictureBoxEvredor.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxEvredor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxEvredor.TabIndex = 1;
            this.pictureBoxEvredor.TabStop = false;
            this.pictureBoxEvredor.Click += new System.EventHandler(this.pictureBoxEvredor_Click);
            // 
            // imageListOptions
            // 
            this.imageListOptions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListOptions.ImageStream")));
            this.imageListOptions.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListOptions.Images.SetKeyName(0, "Properties_Gray.ICO");
            this.imageListOptions.Images.SetKeyName(1, "Properties.ICO");
            // 
            // imageListMessaging
            // 
            this.imageListMessaging.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMessaging.ImageStream")));
            this.imageListMessaging.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMessaging.Images.SetKeyName(0, "NetHood_Gray.ICO");
            this.imageListMessaging.Images.SetKeyName(1, "Network.ICO");
            // 
            // imageListNetwork
            // 
            this.imageListNetwork.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListNetwork.ImageStream")));
            this.imageListNetwork.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListNetwork.Images.SetKeyName(0, "Network_Gray.ICO");
            this.imageListNetwork.Images.SetKeyName(1, "Network.ICO");
            // 
            // imageListDMI
            // 
            this.imageListDMI.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDMI.ImageStream")));
            this.imageListDMI.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDMI.Images.SetKeyName(0, "DMI_Gray.ico");
            this.imageListDMI.Images.SetKeyName(1, "DMI.ico");
            // 
            // imageListSpeed
            // 
            this.imageListSpeed.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSpeed.ImageStream")));
            this.imageListSpeed.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSpeed.Images.SetKeyName(0, "Speed_Gray.ICO");
            this.imageListSpeed.Images.SetKeyName(1, "Speed.ICO");
            // 
            // imageListIMS
            // 
            this.imageListIMS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIMS.ImageStream")));
            this.imageListIMS.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIMS.Images.SetKeyName(0, "IMS_Gray.ICO");
            this.imageListIMS.Images.SetKeyName(1, "IMS.ICO");
            // 
            // imageListTemperature
            // 
            this.imageListTemperature.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTemperature.ImageStream")));
            this.imageListTemperature.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTemperature.Images.SetKeyName(0, "Temperature_Gray.ico");
            this.imageListTemperature.Images.SetKeyName(1, "Temperature.ico");
            // 
            // imageListGPS
            // 
            this.imageListGPS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGPS.ImageStream")));
            this.imageListGPS.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListGPS.Images.SetKeyName(0, "GPS_Gray.ICO");
            this.imageListGPS.Images.SetKeyName(1, "GPS.ICO");
            // 
            // imageListCamera
            // 
            this.imageListCamera.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCamera.ImageStream")));
            this.imageListCamera.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListCamera.Images.SetKeyName(0, "Camera_Gray.ico");
            this.imageListCamera.Images.SetKeyName(1, "Camera.ico");
            // 
            // imageListHCamera
            // 
            this.imageListHCamera.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHCamera.ImageStream")));
            this.imageListHCamera.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListHCamera.Images.SetKeyName(0, "HCamera_Gray.ico");
            this.imageListHCamera.Images.SetKeyName(1, "HCamera.ico");
            // 
            // imageListPELTATIA
            // 
            this.imageListPELTATIA.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPELTATIA.ImageStream")));
            this.imageListPELTATIA.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPELTATIA.Images.SetKeyName(0, "PELTATIA_Gray.ICO");
            this.imageListPELTATIA.Images.SetKeyName(1, "PELTATIA.ICO");
            // 
            // imageListGPR
            // 
            this.imageListGPR.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGPR.ImageStream")));
            this.imageListGPR.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListGPR.Images.SetKeyName(0, "GPR_Gray.ico");
            this.imageListGPR.Images.SetKeyName(1, "GPR.ICO");
            this.imageListGPR.Images.SetKeyName(2, "GPR1.ICO");
            this.imageListGPR.Images.SetKeyName(3, "GPR2.ICO");
            this.imageListGPR.Images.SetKeyName(4, "GPR3.ICO");
            this.imageListGPR.Images.SetKeyName(5, "GPR4.ICO");
            // 
            // imageListTELDEVIA
            // 
            this.imageListTELDEVIA.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTELDEVIA.ImageStream")));
            this.imageListTELDEVIA.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTELDEVIA.Images.SetKeyName(0, "TELDEVIA_Gray.ico");
            this.imageListTELDEVIA.Images.SetKeyName(1, "TELDEVIA.ico");
            // 
            // pictureBoxFWD
            // 
            this.pictureBoxFWD.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFWD.Image")));
            this.pictureBoxFWD.InitialImage = null;
            this.pictureBoxFWD.Location = new System.Drawing.Point(4, 10);
            this.pictureBoxFWD.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxFWD.Name = "pictureBoxFWD";
            this.pictureBoxFWD.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxFWD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxFWD.TabIndex = 15;
            this.pictureBoxFWD.TabStop = false;
            this.pictureBoxFWD.Click += new System.EventHandler(this.pictureBoxFWD_Click);
            // 
            // pictureBoxRSP
            // 
            this.pictureBoxRSP.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRSP.Image")));
            this.pictureBoxRSP.InitialImage = null;
            this.pictureBoxRSP.Location = new System.Drawing.Point(4, 10);
            this.pictureBoxRSP.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxRSP.Name = "pictureBoxRSP";
            this.pictureBoxRSP.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxRSP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxRSP.TabIndex = 16;
            this.pictureBoxRSP.TabStop = false;
            this.pictureBoxRSP.Click += new System.EventHandler(this.pictureBoxRSP_Click);
            // 
            // imageListFWD
            // 
            this.imageListFWD.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFWD.ImageStream")));
            this.imageListFWD.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFWD.Images.SetKeyName(0, "FWD_Gray.ico");
            this.imageListFWD.Images.SetKeyName(1, "FWD.ico");
            this.imageListFWD.Images.SetKeyName(2, "FWD1.ico");
            this.imageListFWD.Images.SetKeyName(3, "FWD2.ico");
            this.imageListFWD.Images.SetKeyName(4, "FWD3.ico");
            this.imageListFWD.Images.SetKeyName(5, "FWD4.ico");
            this.imageListFWD.Images.SetKeyName(6, "FWD5.ico");
            // 
            // imageListFastFWD
            // 
            this.imageListFastFWD.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFastFWD.ImageStream")));
            this.imageListFastFWD.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFastFWD.Images.SetKeyName(0, "FastFWD_Gray.ico");
            this.imageListFastFWD.Images.SetKeyName(1, "FastFWD.ico");
            this.imageListFastFWD.Images.SetKeyName(2, "FastFWD1.ico");
            this.imageListFastFWD.Images.SetKeyName(3, "FastFWD2.ico");
            this.imageListFastFWD.Images.SetKeyName(4, "FastFWD3.ico");
            // 
            // imageListRSP
            // 
            this.imageListRSP.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListRSP.ImageStream")));
            this.imageListRSP.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListRSP.Images.SetKeyName(0, "RSP_Gray.ICO");
            this.imageListRSP.Images.SetKeyName(1, "RSP.ICO");
            this.imageListRSP.Images.SetKeyName(2, "RSP1.ICO");
            this.imageListRSP.Images.SetKeyName(3, "RSP2.ICO");
            this.imageListRSP.Images.SetKeyName(4, "RSP3.ICO");
            this.imageListRSP.Images.SetKeyName(5, "RSP4.ICO");
            this.imageListRSP.Images.SetKeyName(6, "RSP5.ICO");
            // 
            // imageListSurvey
            // 
            this.imageListSurvey.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSurvey.ImageStream")));
            this.imageListSurvey.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSurvey.Images.SetKeyName(0, "Survey_Gray.ico");
            this.imageListSurvey.Images.SetKeyName(1, "Survey.ico");
            this.imageListSurvey.Images.SetKeyName(2, "Survey1.ico");
            this.imageListSurvey.Images.SetKeyName(3, "Survey2.ico");
            this.imageListSurvey.Images.SetKeyName(4, "Survey3.ico");
            this.imageListSurvey.Images.SetKeyName(5, "Survey4.ico");
            this.imageListSurvey.Images.SetKeyName(6, "Survey5.ico");
            this.imageListSurvey.Images.SetKeyName(7, "Survey6.ico");
            // 
            // comboBoxFWD
            // 
            this.comboBoxFWD.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxFWD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFWD.Font = new System.Drawing.Font("Verdana", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxFWD.Items.AddRange(new object[] {
            "8082-XXX"});
            this.comboBoxFWD.Location = new System.Drawing.Point(40, 15);
            this.comboBoxFWD.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxFWD.Name = "comboBoxFWD";
            this.comboBoxFWD.Size = new System.Drawing.Size(115, 25);
            this.comboBoxFWD.Sorted = true;
            this.comboBoxFWD.TabIndex = 21;
            this.comboBoxFWD.DropDown += new System.EventHandler(this.comboBoxFWD_DropDown);
            this.comboBoxFWD.SelectedIndexChanged += new System.EventHandler(this.comboBoxFWD_SelectedIndexChanged);
            this.comboBoxFWD.DropDownClosed += new System.EventHandler(this.comboBox_DropDownClosed);
            this.comboBoxFWD.Click += new System.EventHandler(this.comboBoxFWD_Click);
            // 
            // comboBoxRSP
            // 
            this.comboBoxRSP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRSP.Font = new System.Drawing.Font("Verdana", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxRSP.Items.AddRange(new object[] {
            "5051-XXX"});
            this.comboBoxRSP.Location = new System.Drawing.Point(40, 15);
            this.comboBoxRSP.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxRSP.Name = "comboBoxRSP";
            this.comboBoxRSP.Size = new System.Drawing.Size(115, 25);
            this.comboBoxRSP.Sorted = true;
            this.comboBoxRSP.TabIndex = 22;
            this.comboBoxRSP.DropDown += new System.EventHandler(this.comboBoxRSP_DropDown);
            this.comboBoxRSP.SelectedIndexChanged += new System.EventHandler(this.comboBoxRSP_SelectedIndexChanged);
            this.comboBoxRSP.DropDownClosed += new System.EventHandler(this.comboBox_DropDownClosed);
            this.comboBoxRSP.Click += new System.EventHandler(this.comboBoxRSP_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Enabled = false;
            this.buttonStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStart.Location = new System.Drawing.Point(123, 56);
            this.buttonStart.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(135, 41);
            this.buttonStart.TabIndex = 24;
            this.buttonStart.Text = "&START  F2";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // comboBoxVehicle
            // 
            this.comboBoxVehicle.Font = new System.Drawing.Font("Verdana", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxVehicle.Items.AddRange(new object[] {
            "Vehicle"});
            this.comboBoxVehicle.Location = new System.Drawing.Point(480, 110);
            this.comboBoxVehicle.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxVehicle.Name = "comboBoxVehicle";
            this.comboBoxVehicle.Size = new System.Drawing.Size(162, 25);
            this.comboBoxVehicle.Sorted = true;
            this.comboBoxVehicle.TabIndex = 28;
            this.comboBoxVehicle.SelectedIndexChanged += new System.EventHandler(this.comboBoxVehicle_SelectedIndexChanged);
            this.comboBoxVehicle.Click += new System.EventHandler(this.comboBoxVehicle_Click);
            // 
            // comboBoxDriver
            // 
            this.comboBoxDriver.Font = new System.Drawing.Font("Verdana", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDriver.Items.AddRange(new object[] {
            "Driver"});
            this.comboBoxDriver.Location = new System.Drawing.Point(479, 138);
            this.comboBoxDriver.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxDriver.Name = "comboBoxDriver";
            this.comboBoxDriver.Size = new System.Drawing.Size(163, 25);
            this.comboBoxDriver.Sorted = true;
            this.comboBoxDriver.TabIndex = 29;
            // 
            // comboBoxOperator
            // 
            this.comboBoxOperator.Font = new System.Drawing.Font("Verdana", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxOperator.Items.AddRange(new object[] {
            "Administrator",
            "Evredor",
            "Operator"});
            this.comboBoxOperator.Location = new System.Drawing.Point(479, 165);
            this.comboBoxOperator.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxOperator.Name = "comboBoxOperator";
            this.comboBoxOperator.Size = new System.Drawing.Size(163, 25);
            this.comboBoxOperator.Sorted = true;
            this.comboBoxOperator.TabIndex = 30;
            // 
            // LedCP15
            // 
            this.LedCP15.BackColor = System.Drawing.SystemColors.Control;
            this.LedCP15.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedCP15.Image = ((System.Drawing.Image)(resources.GetObject("LedCP15.Image")));
            this.LedCP15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedCP15.Location = new System.Drawing.Point(166, 17);
            this.LedCP15.Margin = new System.Windows.Forms.Padding(0);
            this.LedCP15.Name = "LedCP15";
            this.LedCP15.Size = new System.Drawing.Size(79, 21);
            this.LedCP15.TabIndex = 32;
            this.LedCP15.Text = "   CP15";
            this.LedCP15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedCP15.Visible = false;
            // 
            // LedEPU7
            // 
            this.LedEPU7.BackColor = System.Drawing.SystemColors.Control;
            this.LedEPU7.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedEPU7.Image = ((System.Drawing.Image)(resources.GetObject("LedEPU7.Image")));
            this.LedEPU7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedEPU7.Location = new System.Drawing.Point(250, 18);
            this.LedEPU7.Margin = new System.Windows.Forms.Padding(0);
            this.LedEPU7.Name = "LedEPU7";
            this.LedEPU7.Size = new System.Drawing.Size(79, 21);
            this.LedEPU7.TabIndex = 39;
            this.LedEPU7.Text = "   EPU";
            this.LedEPU7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedEPU7.Visible = false;
            // 
            // LedDPU
            // 
            this.LedDPU.BackColor = System.Drawing.SystemColors.Control;
            this.LedDPU.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedDPU.Image = ((System.Drawing.Image)(resources.GetObject("LedDPU.Image")));
            this.LedDPU.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedDPU.Location = new System.Drawing.Point(166, 18);
            this.LedDPU.Margin = new System.Windows.Forms.Padding(0);
            this.LedDPU.Name = "LedDPU";
            this.LedDPU.Size = new System.Drawing.Size(79, 21);
            this.LedDPU.TabIndex = 38;
            this.LedDPU.Text = "   DPU";
            this.LedDPU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedDPU.Visible = false;
            // 
            // LedEPU
            // 
            this.LedEPU.BackColor = System.Drawing.SystemColors.Control;
            this.LedEPU.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedEPU.Image = ((System.Drawing.Image)(resources.GetObject("LedEPU.Image")));
            this.LedEPU.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedEPU.Location = new System.Drawing.Point(166, 18);
            this.LedEPU.Margin = new System.Windows.Forms.Padding(0);
            this.LedEPU.Name = "LedEPU";
            this.LedEPU.Size = new System.Drawing.Size(79, 21);
            this.LedEPU.TabIndex = 40;
            this.LedEPU.Text = "   EPU";
            this.LedEPU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedEPU.Visible = false;
            // 
            // LedPark
            // 
            this.LedPark.BackColor = System.Drawing.SystemColors.Control;
            this.LedPark.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedPark.Image = ((System.Drawing.Image)(resources.GetObject("LedPark.Image")));
            this.LedPark.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedPark.Location = new System.Drawing.Point(338, 18);
            this.LedPark.Margin = new System.Windows.Forms.Padding(0);
            this.LedPark.Name = "LedPark";
            this.LedPark.Size = new System.Drawing.Size(72, 21);
            this.LedPark.TabIndex = 41;
            this.LedPark.Text = "   Park";
            this.LedPark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedPark.Visible = false;
            // 
            // imageListMFV
            // 
            this.imageListMFV.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMFV.ImageStream")));
            this.imageListMFV.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMFV.Images.SetKeyName(0, "Vehicle_Gray.ico");
            this.imageListMFV.Images.SetKeyName(1, "Vehicle.ico");
            // 
            // groupBoxSurvey
            // 
            this.groupBoxSurvey.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxSurvey.Controls.Add(this.comboBoxSurvey);
            this.groupBoxSurvey.Controls.Add(this.pictureBoxSurvey);
            this.groupBoxSurvey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxSurvey.Location = new System.Drawing.Point(9, 232);
            this.groupBoxSurvey.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBoxSurvey.Name = "groupBoxSurvey";
            this.groupBoxSurvey.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBoxSurvey.Size = new System.Drawing.Size(160, 50);
            this.groupBoxSurvey.TabIndex = 46;
            this.groupBoxSurvey.TabStop = false;
            this.groupBoxSurvey.Visible = false;
            // 
            // comboBoxSurvey
            // 
            this.comboBoxSurvey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSurvey.Font = new System.Drawing.Font("Verdana", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSurvey.Items.AddRange(new object[] {
            "4041-XXX"});
            this.comboBoxSurvey.Location = new System.Drawing.Point(40, 15);
            this.comboBoxSurvey.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxSurvey.Name = "comboBoxSurvey";
            this.comboBoxSurvey.Size = new System.Drawing.Size(115, 25);
            this.comboBoxSurvey.Sorted = true;
            this.comboBoxSurvey.TabIndex = 25;
            this.comboBoxSurvey.DropDown += new System.EventHandler(this.comboBoxSurvey_DropDown);
            this.comboBoxSurvey.SelectedIndexChanged += new System.EventHandler(this.comboBoxSurvey_SelectedIndexChanged);
            this.comboBoxSurvey.DropDownClosed += new System.EventHandler(this.comboBox_DropDownClosed);
            this.comboBoxSurvey.Click += new System.EventHandler(this.comboBoxSurvey_Click);
            // 
            // pictureBoxSurvey
            // 
            this.pictureBoxSurvey.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSurvey.Image")));
            this.pictureBoxSurvey.InitialImage = null;
            this.pictureBoxSurvey.Location = new System.Drawing.Point(4, 10);
            this.pictureBoxSurvey.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxSurvey.Name = "pictureBoxSurvey";
            this.pictureBoxSurvey.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxSurvey.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSurvey.TabIndex = 24;
            this.pictureBoxSurvey.TabStop = false;
            this.pictureBoxSurvey.Click += new System.EventHandler(this.pictureBoxSurvey_Click);
            // 
            // groupBoxMFV
            // 
            this.groupBoxMFV.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxMFV.Controls.Add(this.LedEncCam);
            this.groupBoxMFV.Controls.Add(this.LedEncMfv);
            this.groupBoxMFV.Controls.Add(this.comboBoxMFV);
            this.groupBoxMFV.Controls.Add(this.pictureBoxMFV);
            this.groupBoxMFV.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxMFV.Location = new System.Drawing.Point(9, 187);
            this.groupBoxMFV.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBoxMFV.Name = "groupBoxMFV";
            this.groupBoxMFV.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBoxMFV.Size = new System.Drawing.Size(344, 50);
            this.groupBoxMFV.TabIndex = 47;
            this.groupBoxMFV.TabStop = false;
            this.groupBoxMFV.Visible = false;
            // 
            // LedEncCam
            // 
            this.LedEncCam.BackColor = System.Drawing.SystemColors.Control;
            this.LedEncCam.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedEncCam.Image = ((System.Drawing.Image)(resources.GetObject("LedEncCam.Image")));
            this.LedEncCam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedEncCam.Location = new System.Drawing.Point(250, 18);
            this.LedEncCam.Margin = new System.Windows.Forms.Padding(0);
            this.LedEncCam.Name = "LedEncCam";
            this.LedEncCam.Size = new System.Drawing.Size(79, 21);
            this.LedEncCam.TabIndex = 49;
            this.LedEncCam.Text = "   CAM";
            this.LedEncCam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LedEncMfv
            // 
            this.LedEncMfv.BackColor = System.Drawing.SystemColors.Control;
            this.LedEncMfv.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedEncMfv.Image = ((System.Drawing.Image)(resources.GetObject("LedEncMfv.Image")));
            this.LedEncMfv.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedEncMfv.Location = new System.Drawing.Point(166, 18);
            this.LedEncMfv.Margin = new System.Windows.Forms.Padding(0);
            this.LedEncMfv.Name = "LedEncMfv";
            this.LedEncMfv.Size = new System.Drawing.Size(79, 21);
            this.LedEncMfv.TabIndex = 48;
            this.LedEncMfv.Text = "   Enc";
            this.LedEncMfv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxMFV
            // 
            this.comboBoxMFV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMFV.Font = new System.Drawing.Font("Verdana", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMFV.Items.AddRange(new object[] {
            "5041-XXX"});
            this.comboBoxMFV.Location = new System.Drawing.Point(40, 15);
            this.comboBoxMFV.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxMFV.Name = "comboBoxMFV";
            this.comboBoxMFV.Size = new System.Drawing.Size(115, 25);
            this.comboBoxMFV.Sorted = true;
            this.comboBoxMFV.TabIndex = 47;
            this.comboBoxMFV.DropDown += new System.EventHandler(this.comboBoxMFV_DropDown);
            this.comboBoxMFV.SelectedIndexChanged += new System.EventHandler(this.comboBoxMFV_SelectedIndexChanged);
            this.comboBoxMFV.DropDownClosed += new System.EventHandler(this.comboBox_DropDownClosed);
            this.comboBoxMFV.Click += new System.EventHandler(this.comboBoxMFV_Click);
            // 
            // pictureBoxMFV
            // 
            this.pictureBoxMFV.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMFV.Image")));
            this.pictureBoxMFV.InitialImage = null;
            this.pictureBoxMFV.Location = new System.Drawing.Point(4, 10);
            this.pictureBoxMFV.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxMFV.Name = "pictureBoxMFV";
            this.pictureBoxMFV.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxMFV.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxMFV.TabIndex = 46;
            this.pictureBoxMFV.TabStop = false;
            this.pictureBoxMFV.Click += new System.EventHandler(this.pictureBoxMFV_Click);
            // 
            // groupBoxRSP
            // 
            this.groupBoxRSP.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxRSP.Controls.Add(this.pictureBoxRSP);
            this.groupBoxRSP.Controls.Add(this.comboBoxRSP);
            this.groupBoxRSP.Controls.Add(this.LedEPU7);
            this.groupBoxRSP.Controls.Add(this.LedEPU);
            this.groupBoxRSP.Controls.Add(this.LedAux);
            this.groupBoxRSP.Controls.Add(this.LedDPU);
            this.groupBoxRSP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxRSP.Location = new System.Drawing.Point(9, 142);
            this.groupBoxRSP.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBoxRSP.Name = "groupBoxRSP";
            this.groupBoxRSP.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBoxRSP.Size = new System.Drawing.Size(415, 50);
            this.groupBoxRSP.TabIndex = 48;
            this.groupBoxRSP.TabStop = false;
            this.groupBoxRSP.Visible = false;
            // 
            // groupBoxFWD
            // 
            this.groupBoxFWD.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxFWD.Controls.Add(this.pictureBoxFWD);
            this.groupBoxFWD.Controls.Add(this.LedFPIO);
            this.groupBoxFWD.Controls.Add(this.LedCP15);
            this.groupBoxFWD.Controls.Add(this.LedFDAQ);
            this.groupBoxFWD.Controls.Add(this.comboBoxFWD);
            this.groupBoxFWD.Controls.Add(this.LedFPS600);
            this.groupBoxFWD.Controls.Add(this.LedPark);
            this.groupBoxFWD.Controls.Add(this.LedNORLAVIK);
            this.groupBoxFWD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxFWD.Location = new System.Drawing.Point(9, 98);
            this.groupBoxFWD.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBoxFWD.Name = "groupBoxFWD";
            this.groupBoxFWD.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBoxFWD.Size = new System.Drawing.Size(415, 50);
            this.groupBoxFWD.TabIndex = 49;
            this.groupBoxFWD.TabStop = false;
            this.groupBoxFWD.Visible = false;
            // 
            // groupBoxFriction
            // 
            this.groupBoxFriction.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxFriction.Controls.Add(this.LedVCUEPU);
            this.groupBoxFriction.Controls.Add(this.LedVCU);
            this.groupBoxFriction.Controls.Add(this.comboBoxFriction);
            this.groupBoxFriction.Controls.Add(this.pictureBoxFriction);
            this.groupBoxFriction.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxFriction.Location = new System.Drawing.Point(9, 277);
            this.groupBoxFriction.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBoxFriction.Name = "groupBoxFriction";
            this.groupBoxFriction.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBoxFriction.Size = new System.Drawing.Size(344, 50);
            this.groupBoxFriction.TabIndex = 50;
            this.groupBoxFriction.TabStop = false;
            this.groupBoxFriction.Visible = false;
            // 
            // LedVCUEPU
            // 
            this.LedVCUEPU.BackColor = System.Drawing.SystemColors.Control;
            this.LedVCUEPU.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedVCUEPU.Image = ((System.Drawing.Image)(resources.GetObject("LedVCUEPU.Image")));
            this.LedVCUEPU.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedVCUEPU.Location = new System.Drawing.Point(250, 18);
            this.LedVCUEPU.Margin = new System.Windows.Forms.Padding(0);
            this.LedVCUEPU.Name = "LedVCUEPU";
            this.LedVCUEPU.Size = new System.Drawing.Size(79, 21);
            this.LedVCUEPU.TabIndex = 42;
            this.LedVCUEPU.Text = "   EPU";
            this.LedVCUEPU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LedVCU
            // 
            this.LedVCU.BackColor = System.Drawing.SystemColors.Control;
            this.LedVCU.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedVCU.Image = ((System.Drawing.Image)(resources.GetObject("LedVCU.Image")));
            this.LedVCU.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedVCU.Location = new System.Drawing.Point(166, 18);
            this.LedVCU.Margin = new System.Windows.Forms.Padding(0);
            this.LedVCU.Name = "LedVCU";
            this.LedVCU.Size = new System.Drawing.Size(79, 21);
            this.LedVCU.TabIndex = 41;
            this.LedVCU.Text = "   VCU";
            this.LedVCU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxFriction
            // 
            this.comboBoxFriction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFriction.Font = new System.Drawing.Font("Verdana", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxFriction.Items.AddRange(new object[] {
            "6875-XXX"});
            this.comboBoxFriction.Location = new System.Drawing.Point(40, 15);
            this.comboBoxFriction.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxFriction.Name = "comboBoxFriction";
            this.comboBoxFriction.Size = new System.Drawing.Size(115, 25);
            this.comboBoxFriction.Sorted = true;
            this.comboBoxFriction.TabIndex = 25;
            this.comboBoxFriction.DropDown += new System.EventHandler(this.comboBoxFriction_DropDown);
            this.comboBoxFriction.SelectedIndexChanged += new System.EventHandler(this.comboBoxFriction_SelectedIndexChanged);
            this.comboBoxFriction.DropDownClosed += new System.EventHandler(this.comboBox_DropDownClosed);
            this.comboBoxFriction.Click += new System.EventHandler(this.comboBoxFriction_Click);
            // 
            // pictureBoxFriction
            // 
            this.pictureBoxFriction.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFriction.Image")));
            this.pictureBoxFriction.InitialImage = null;
            this.pictureBoxFriction.Location = new System.Drawing.Point(4, 10);
            this.pictureBoxFriction.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxFriction.Name = "pictureBoxFriction";
            this.pictureBoxFriction.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxFriction.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxFriction.TabIndex = 24;
            this.pictureBoxFriction.TabStop = false;
            this.pictureBoxFriction.Click += new System.EventHandler(this.pictureBoxFriction_Click);
            // 
            // groupBoxRPT
            // 
            this.groupBoxRPT.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxRPT.Controls.Add(this.LedRPTDIO);
            this.groupBoxRPT.Controls.Add(this.LedRPTDAQ);
            this.groupBoxRPT.Controls.Add(this.comboBoxRPT);
            this.groupBoxRPT.Controls.Add(this.pictureBoxRPT);
            this.groupBoxRPT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxRPT.Location = new System.Drawing.Point(9, 322);
            this.groupBoxRPT.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBoxRPT.Name = "groupBoxRPT";
            this.groupBoxRPT.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBoxRPT.Size = new System.Drawing.Size(344, 50);
            this.groupBoxRPT.TabIndex = 51;
            this.groupBoxRPT.TabStop = false;
            this.groupBoxRPT.Visible = false;
            // 
            // LedRPTDIO
            // 
            this.LedRPTDIO.BackColor = System.Drawing.SystemColors.Control;
            this.LedRPTDIO.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedRPTDIO.Image = ((System.Drawing.Image)(resources.GetObject("LedRPTDIO.Image")));
            this.LedRPTDIO.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedRPTDIO.Location = new System.Drawing.Point(250, 18);
            this.LedRPTDIO.Margin = new System.Windows.Forms.Padding(0);
            this.LedRPTDIO.Name = "LedRPTDIO";
            this.LedRPTDIO.Size = new System.Drawing.Size(79, 21);
            this.LedRPTDIO.TabIndex = 42;
            this.LedRPTDIO.Text = "   RPTDIO";
            this.LedRPTDIO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LedRPTDAQ
            // 
            this.LedRPTDAQ.BackColor = System.Drawing.SystemColors.Control;
            this.LedRPTDAQ.Font = new System.Drawing.Font("Lucida Console", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedRPTDAQ.Image = ((System.Drawing.Image)(resources.GetObject("LedRPTDAQ.Image")));
            this.LedRPTDAQ.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedRPTDAQ.Location = new System.Drawing.Point(166, 18);
            this.LedRPTDAQ.Margin = new System.Windows.Forms.Padding(0);
            this.LedRPTDAQ.Name = "LedRPTDAQ";
            this.LedRPTDAQ.Size = new System.Drawing.Size(79, 21);
            this.LedRPTDAQ.TabIndex = 41;
            this.LedRPTDAQ.Text = "   RPTDAQ";
            this.LedRPTDAQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxRPT
            // 
            this.comboBoxRPT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRPT.Font = new System.Drawing.Font("Verdana", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxRPT.Items.AddRange(new object[] {
            "9101-XXX"});
            this.comboBoxRPT.Location = new System.Drawing.Point(40, 15);
            this.comboBoxRPT.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxRPT.Name = "comboBoxRPT";
            this.comboBoxRPT.Size = new System.Drawing.Size(115, 25);
            this.comboBoxRPT.Sorted = true;
            this.comboBoxRPT.TabIndex = 25;
            this.comboBoxRPT.DropDown += new System.EventHandler(this.comboBoxRPT_DropDown);
            this.comboBoxRPT.SelectedIndexChanged += new System.EventHandler(this.comboBoxRPT_SelectedIndexChanged);
            this.comboBoxRPT.DropDownClosed += new System.EventHandler(this.comboBox_DropDownClosed);
            this.comboBoxRPT.Click += new System.EventHandler(this.comboBoxRPT_Click);
            // 
            // pictureBoxRPT
            // 
            this.pictureBoxRPT.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRPT.Image")));
            this.pictureBoxRPT.InitialImage = null;
            this.pictureBoxRPT.Location = new System.Drawing.Point(4, 10);
            this.pictureBoxRPT.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxRPT.Name = "pictureBoxRPT";
            this.pictureBoxRPT.Size = new System.Drawing.Size(32, 34);
            this.pictureBoxRPT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxRPT.TabIndex = 24;
            this.pictureBoxRPT.TabStop = false;
            this.pictureBoxRPT.Click += new System.EventHandler(this.pictureBoxRPT_Click);
            // 
            // imageListFriction
            // 
            this.imageListFriction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFriction.ImageStream")));
            this.imageListFriction.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFriction.Images.SetKeyName(0, "PFT_Gray.ico");
            this.imageListFriction.Images.SetKeyName(1, "PFT1.ico");
            this.imageListFriction.Images.SetKeyName(2, "PFT2.ico");
            this.imageListFriction.Images.SetKeyName(3, "PFT3.ico");
            this.imageListFriction.Images.SetKeyName(4, "PFT4.ico");
            this.imageListFriction.Images.SetKeyName(5, "PFT5.ico");
            // 
            // imageListRPT
            // 
            this.imageListRPT.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListRPT.ImageStream")));
            this.imageListRPT.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListRPT.Images.SetKeyName(0, "RPT0.ico");
            this.imageListRPT.Images.SetKeyName(1, "RPT1.ico");
            this.imageListRPT.Images.SetKeyName(2, "RPT2.ico");
            this.imageListRPT.Images.SetKeyName(3, "RPT3.ico");
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.Location = new System.Drawing.Point(12, 60);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(68, 11);
            this.labelVersion.TabIndex = 52;
            this.labelVersion.Text = "1.8.22.NN";
            // 
            // SerialPort
            // 
            this.SerialPort.BaudRate = 57600;
            this.SerialPort.WriteBufferSize = 128;
            this.SerialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_DataReceived);
            // 
            // ControlDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 411);
            this.ContextMenuStrip = this.PopUpMenu;
            this.ControlBox = false;
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.groupBoxRPT);
            this.Controls.Add(this.groupBoxFriction);
            this.Controls.Add(this.groupBoxFWD);
            this.Controls.Add(this.groupBoxRSP);
            this.Controls.Add(this.groupBoxMFV);
            this.Controls.Add(this.groupBoxSurvey);
            this.Controls.Add(this.LedMaster);
            this.Controls.Add(this.comboBoxOperator);
            this.Controls.Add(this.comboBoxDriver);
            this.Controls.Add(this.comboBoxVehicle);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonSimulate);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.pictureBoxOperator);
            this.Controls.Add(this.pictureBoxDriver);
            this.Controls.Add(this.pictureBoxVehicle);
            this.Controls.Add(this.pictureBoxTELDEVIA);
            this.Controls.Add(this.pictureBoxGPR);
            this.Controls.Add(this.pictureBoxPELTATIA);
            this.Controls.Add(this.pictureBoxHCamera);
            this.Controls.Add(this.pictureBoxGps);
            this.Controls.Add(this.pictureBoxTemperature);
            this.Controls.Add(this.pictureBoxIMS);
            this.Controls.Add(this.pictureBoxSpeed);
            this.Controls.Add(this.pictureBoxDMI);
            this.Controls.Add(this.pictureBoxNetwork);
            this.Controls.Add(this.pictureBoxMessaging);
            this.Controls.Add(this.pictureBoxOptions);
            this.Controls.Add(this.pictureBoxEvredor);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ControlDisplay";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Display_FormClosing);
            this.Load += new System.EventHandler(this.Display_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ControlDisplay_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Display_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Display_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Display_MouseUp);
            this.PopUpMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNetwork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMessaging)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDMI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPELTATIA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGPR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTELDEVIA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVehicle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDriver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHCamera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEvredor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFWD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRSP)).EndInit();
            this.groupBoxSurvey.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSurvey)).EndInit();
            this.groupBoxMFV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMFV)).EndInit();
            this.groupBoxRSP.ResumeLayout(false);
            this.groupBoxFWD.ResumeLayout(false);
            this.groupBoxFriction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFriction)).EndInit();
            this.groupBoxRPT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRPT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Timer WatchDog;
        private System.Windows.Forms.ContextMenuStrip PopUpMenu;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OptionstoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetuptoolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBoxEvredor;
        private System.Windows.Forms.PictureBox pictureBoxOptions;
        private System.Windows.Forms.PictureBox pictureBoxMessaging;
        private System.Windows.Forms.PictureBox pictureBoxVehicle;
        private System.Windows.Forms.PictureBox pictureBoxDriver;
        private System.Windows.Forms.PictureBox pictureBoxOperator;
        private System.Windows.Forms.ComboBox comboBoxFWD;
        private System.Windows.Forms.ComboBox comboBoxRSP;
        public System.Windows.Forms.PictureBox pictureBoxNetwork;
        public System.Windows.Forms.PictureBox pictureBoxDMI;
        public System.Windows.Forms.PictureBox pictureBoxSpeed;
        public System.Windows.Forms.ImageList imageListOptions;
        public System.Windows.Forms.ImageList imageListMessaging;
        public System.Windows.Forms.ImageList imageListNetwork;
        public System.Windows.Forms.ImageList imageListDMI;
        public System.Windows.Forms.ImageList imageListSpeed;
        public System.Windows.Forms.PictureBox pictureBoxIMS;
        public System.Windows.Forms.PictureBox pictureBoxTemperature;
        public System.Windows.Forms.PictureBox pictureBoxGps;
        public System.Windows.Forms.PictureBox pictureBoxHCamera;
        public System.Windows.Forms.PictureBox pictureBoxPELTATIA;
        public System.Windows.Forms.PictureBox pictureBoxGPR;
        public System.Windows.Forms.PictureBox pictureBoxTELDEVIA;
        public System.Windows.Forms.ImageList imageListIMS;
        public System.Windows.Forms.ImageList imageListTemperature;
        public System.Windows.Forms.ImageList imageListGPS;
        public System.Windows.Forms.ImageList imageListCamera;
        public System.Windows.Forms.ImageList imageListHCamera;
        public System.Windows.Forms.ImageList imageListPELTATIA;
        public System.Windows.Forms.ImageList imageListGPR;
        public System.Windows.Forms.ImageList imageListTELDEVIA;
        public System.Windows.Forms.PictureBox pictureBoxFWD;
        public System.Windows.Forms.PictureBox pictureBoxRSP;
        public System.Windows.Forms.ImageList imageListFWD;
        public System.Windows.Forms.ImageList imageListFastFWD;
        public System.Windows.Forms.ImageList imageListRSP;
        public System.Windows.Forms.ImageList imageListSurvey;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonSimulate;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.ComboBox comboBoxVehicle;
        private System.Windows.Forms.ComboBox comboBoxDriver;
        private System.Windows.Forms.ComboBox comboBoxOperator;
        private System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
        public System.Windows.Forms.Label LedCP15;
        public System.Windows.Forms.Label LedFPS600;
        public System.Windows.Forms.Label LedNORLAVIK;
        public System.Windows.Forms.Label LedFPIO;
        public System.Windows.Forms.Label LedFDAQ;
        public System.Windows.Forms.Label LedEPU7;
        public System.Windows.Forms.Label LedDPU;
        public System.Windows.Forms.Label LedEPU;
        public System.Windows.Forms.Label LedPark;
        public System.Windows.Forms.Label LedAux;
        public System.Windows.Forms.Label LedMaster;
        public System.Windows.Forms.ImageList imageListMFV;
        private System.Windows.Forms.ComboBox comboBoxSurvey;
        public System.Windows.Forms.PictureBox pictureBoxSurvey;
        public System.Windows.Forms.GroupBox groupBoxSurvey;
        public System.Windows.Forms.GroupBox groupBoxMFV;
        private System.Windows.Forms.ComboBox comboBoxMFV;
        public System.Windows.Forms.PictureBox pictureBoxMFV;
        public System.Windows.Forms.GroupBox groupBoxRSP;
        public System.Windows.Forms.GroupBox groupBoxFWD;
        public System.Windows.Forms.GroupBox groupBoxFriction;
        private System.Windows.Forms.ComboBox comboBoxFriction;
        public System.Windows.Forms.PictureBox pictureBoxFriction;
        public System.Windows.Forms.GroupBox groupBoxRPT;
        private System.Windows.Forms.ComboBox comboBoxRPT;
        public System.Windows.Forms.PictureBox pictureBoxRPT;
        public System.Windows.Forms.ImageList imageListFriction;
        public System.Windows.Forms.ImageList imageListRPT;
        private System.Windows.Forms.Label labelVersion;
        public System.Windows.Forms.Label LedRPTDAQ;
        public System.Windows.Forms.Label LedVCUEPU;
        public System.Windows.Forms.Label LedVCU;
        private System.IO.Ports.SerialPort SerialPort;
        public System.Windows.Forms.Label LedEncMfv;
        public System.Windows.Forms.Label LedEncCam;
        public System.Windows.Forms.Label LedRPTDIO;
    }
}
