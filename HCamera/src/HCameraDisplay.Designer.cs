namespace Applets
{
    partial class HCameraDisplay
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
            this.WatchDog = new System.Windows.Forms.Timer(this.components);
            this.PopUpMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AdjustmentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AutoExposureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hWindowControl1 = new HalconDotNet.HWindowControl();
            this.labelCamera = new System.Windows.Forms.Label();
            this.labelStation = new System.Windows.Forms.Label();
            this.labelCounters = new System.Windows.Forms.Label();
            this.labelInterval = new System.Windows.Forms.Label();
            this.PopUpMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // WatchDog
            // 
            this.WatchDog.Tick += new System.EventHandler(this.WatchDog_Tick);
            // 
            // PopUpMenu
            // 
            this.PopUpMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetupToolStripMenuItem,
            this.AdjustmentsToolStripMenuItem,
            this.OptionsToolStripMenuItem,
            this.AutoExposureToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.PopUpMenu.Name = "PopUpMenu";
            this.PopUpMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.PopUpMenu_Closing);
            // 
            // SetupToolStripMenuItem
            // 
            this.SetupToolStripMenuItem.Name = "SetupToolStripMenuItem";
            this.SetupToolStripMenuItem.Text = "Setup";
            this.SetupToolStripMenuItem.Click += new System.EventHandler(this.SetupToolStripMenuItem_Click);
            // 
            // AdjustmentsToolStripMenuItem
            // 
            this.AdjustmentsToolStripMenuItem.Name = "AdjustmentsToolStripMenuItem";
            this.AdjustmentsToolStripMenuItem.Text = "Adjustments";
            this.AdjustmentsToolStripMenuItem.Click += new System.EventHandler(this.AdjustmentsToolStripMenuItem_Click);
            // 
            // OptionsToolStripMenuItem
            // 
            this.OptionsToolStripMenuItem.Name = "OptionsToolStripMenuItem";
            this.OptionsToolStripMenuItem.Text = "Options";
            this.OptionsToolStripMenuItem.Click += new System.EventHandler(this.OptionsToolStripMenuItem_Click);
            // 
            // AutoExposureToolStripMenuItem
            // 
            this.AutoExposureToolStripMenuItem.Name = "AutoExposureToolStripMenuItem";
            this.AutoExposureToolStripMenuItem.Text = "Auto Exposure";
            this.AutoExposureToolStripMenuItem.Click += new System.EventHandler(this.AutoExposureToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // hWindowControl1
            // 
            this.hWindowControl1.BackColor = System.Drawing.Color.Black;
            this.hWindowControl1.Location = new System.Drawing.Point(12, 12);
            this.hWindowControl1.Name = "hWindowControl1";
            this.hWindowControl1.Size = new System.Drawing.Size(320, 256);
            this.hWindowControl1.Visible = false;
            // 
            // labelCamera
            // 
            this.labelCamera.Location = new System.Drawing.Point(12, 274);
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.Size = new System.Drawing.Size(320, 20);
            // 
            // labelStation
            // 
            this.labelStation.Location = new System.Drawing.Point(12, 294);
            this.labelStation.Name = "labelStation";
            this.labelStation.Size = new System.Drawing.Size(320, 20);
            // 
            // labelCounters
            // 
            this.labelCounters.Location = new System.Drawing.Point(12, 314);
            this.labelCounters.Name = "labelCounters";
            this.labelCounters.Size = new System.Drawing.Size(320, 20);
            // 
            // labelInterval
            // 
            this.labelInterval.Location = new System.Drawing.Point(12, 334);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(320, 20);
            // 
            // HCameraDisplay
            // 
            this.ClientSize = new System.Drawing.Size(344, 362);
            this.ContextMenuStrip = this.PopUpMenu;
            this.Controls.Add(this.hWindowControl1);
            this.Controls.Add(this.labelCamera);
            this.Controls.Add(this.labelStation);
            this.Controls.Add(this.labelCounters);
            this.Controls.Add(this.labelInterval);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "HCameraDisplay";
            this.Text = "Camera";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Display_FormClosing);
            this.Load += new System.EventHandler(this.Display_Load);
            this.PopUpMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer WatchDog;
        public System.Windows.Forms.ContextMenuStrip PopUpMenu;
        private System.Windows.Forms.ToolStripMenuItem SetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AdjustmentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AutoExposureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        public HalconDotNet.HWindowControl hWindowControl1;
        private System.Windows.Forms.Label labelCamera;
        private System.Windows.Forms.Label labelStation;
        public System.Windows.Forms.Label labelCounters;
        private System.Windows.Forms.Label labelInterval;
    }
}
