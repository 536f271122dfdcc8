namespace Applets
{
    partial class GPSDisplay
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
            this.WatchDog = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PopUpMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MapSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LedGps = new System.Windows.Forms.Label();
            this.labelSourceText = new System.Windows.Forms.Label();
            this.labelSource = new System.Windows.Forms.Label();
            this.labelLatitudeText = new System.Windows.Forms.Label();
            this.labelLatitude = new System.Windows.Forms.Label();
            this.labelLongitudeText = new System.Windows.Forms.Label();
            this.labelLongitude = new System.Windows.Forms.Label();
            this.labelAltitudeText = new System.Windows.Forms.Label();
            this.labelAltitude = new System.Windows.Forms.Label();
            this.labelStationText = new System.Windows.Forms.Label();
            this.labelStation = new System.Windows.Forms.Label();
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
            this.OptionsToolStripMenuItem,
            this.MapToolStripMenuItem,
            this.MapSetupToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem,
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
            // OptionsToolStripMenuItem
            // 
            this.OptionsToolStripMenuItem.Name = "OptionsToolStripMenuItem";
            this.OptionsToolStripMenuItem.Text = "Options";
            this.OptionsToolStripMenuItem.Click += new System.EventHandler(this.OptionsToolStripMenuItem_Click);
            // 
            // MapToolStripMenuItem
            // 
            this.MapToolStripMenuItem.Name = "MapToolStripMenuItem";
            this.MapToolStripMenuItem.Text = "Map";
            this.MapToolStripMenuItem.Click += new System.EventHandler(this.MapToolStripMenuItem_Click);
            // 
            // MapSetupToolStripMenuItem
            // 
            this.MapSetupToolStripMenuItem.Name = "MapSetupToolStripMenuItem";
            this.MapSetupToolStripMenuItem.Text = "Map Setup";
            this.MapSetupToolStripMenuItem.Click += new System.EventHandler(this.MapSetupToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // LedGps
            // 
            this.LedGps.Location = new System.Drawing.Point(230, 12);
            this.LedGps.Name = "LedGps";
            this.LedGps.Size = new System.Drawing.Size(20, 20);
            // 
            // labelSourceText
            // 
            this.labelSourceText.AutoSize = true;
            this.labelSourceText.Location = new System.Drawing.Point(12, 12);
            this.labelSourceText.Name = "labelSourceText";
            this.labelSourceText.Text = "Source";
            // 
            // labelSource
            // 
            this.labelSource.AutoSize = true;
            this.labelSource.Location = new System.Drawing.Point(90, 12);
            this.labelSource.Name = "labelSource";
            this.labelSource.Text = "";
            // 
            // labelLatitudeText
            // 
            this.labelLatitudeText.AutoSize = true;
            this.labelLatitudeText.Location = new System.Drawing.Point(12, 34);
            this.labelLatitudeText.Name = "labelLatitudeText";
            this.labelLatitudeText.Text = "Latitude";
            // 
            // labelLatitude
            // 
            this.labelLatitude.AutoSize = true;
            this.labelLatitude.Location = new System.Drawing.Point(90, 34);
            this.labelLatitude.Name = "labelLatitude";
            this.labelLatitude.Text = "";
            // 
            // labelLongitudeText
            // 
            this.labelLongitudeText.AutoSize = true;
            this.labelLongitudeText.Location = new System.Drawing.Point(12, 56);
            this.labelLongitudeText.Name = "labelLongitudeText";
            this.labelLongitudeText.Text = "Longitude";
            // 
            // labelLongitude
            // 
            this.labelLongitude.AutoSize = true;
            this.labelLongitude.Location = new System.Drawing.Point(90, 56);
            this.labelLongitude.Name = "labelLongitude";
            this.labelLongitude.Text = "";
            // 
            // labelAltitudeText
            // 
            this.labelAltitudeText.AutoSize = true;
            this.labelAltitudeText.Location = new System.Drawing.Point(12, 78);
            this.labelAltitudeText.Name = "labelAltitudeText";
            this.labelAltitudeText.Text = "Altitude";
            // 
            // labelAltitude
            // 
            this.labelAltitude.AutoSize = true;
            this.labelAltitude.Location = new System.Drawing.Point(90, 78);
            this.labelAltitude.Name = "labelAltitude";
            this.labelAltitude.Text = "";
            // 
            // labelStationText
            // 
            this.labelStationText.AutoSize = true;
            this.labelStationText.Location = new System.Drawing.Point(12, 100);
            this.labelStationText.Name = "labelStationText";
            this.labelStationText.Text = "Station";
            // 
            // labelStation
            // 
            this.labelStation.AutoSize = true;
            this.labelStation.Location = new System.Drawing.Point(90, 100);
            this.labelStation.Name = "labelStation";
            this.labelStation.Text = "";
            // 
            // GPSDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 140);
            this.ControlBox = false;
            this.Controls.Add(this.LedGps);
            this.Controls.Add(this.labelSourceText);
            this.Controls.Add(this.labelSource);
            this.Controls.Add(this.labelLatitudeText);
            this.Controls.Add(this.labelLatitude);
            this.Controls.Add(this.labelLongitudeText);
            this.Controls.Add(this.labelLongitude);
            this.Controls.Add(this.labelAltitudeText);
            this.Controls.Add(this.labelAltitude);
            this.Controls.Add(this.labelStationText);
            this.Controls.Add(this.labelStation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GPSDisplay";
            this.ShowInTaskbar = true;
            this.Text = "GPS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Display_FormClosing);
            this.Load += new System.EventHandler(this.Display_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Display_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Display_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Display_MouseUp);
            this.PopUpMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Timer WatchDog;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.ContextMenuStrip PopUpMenu;
        private System.Windows.Forms.ToolStripMenuItem SetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MapSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Label LedGps;
        private System.Windows.Forms.Label labelSourceText;
        private System.Windows.Forms.Label labelSource;
        private System.Windows.Forms.Label labelLatitudeText;
        private System.Windows.Forms.Label labelLatitude;
        private System.Windows.Forms.Label labelLongitudeText;
        private System.Windows.Forms.Label labelLongitude;
        private System.Windows.Forms.Label labelAltitudeText;
        private System.Windows.Forms.Label labelAltitude;
        private System.Windows.Forms.Label labelStationText;
        private System.Windows.Forms.Label labelStation;
    }
}
