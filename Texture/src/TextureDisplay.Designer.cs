namespace Applets
{
    partial class TextureDisplay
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
            this.OptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelDMI = new System.Windows.Forms.Label();
            this.labelStationUnit = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelState = new System.Windows.Forms.Label();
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
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // labelDMI
            // 
            this.labelDMI.Location = new System.Drawing.Point(12, 9);
            this.labelDMI.Name = "labelDMI";
            this.labelDMI.Size = new System.Drawing.Size(120, 23);
            this.labelDMI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStationUnit
            // 
            this.labelStationUnit.Location = new System.Drawing.Point(138, 9);
            this.labelStationUnit.Name = "labelStationUnit";
            this.labelStationUnit.Size = new System.Drawing.Size(60, 23);
            this.labelStationUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(12, 36);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(90, 23);
            // 
            // labelState
            // 
            this.labelState.Location = new System.Drawing.Point(108, 36);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(90, 23);
            // 
            // TextureDisplay
            // 
            this.ClientSize = new System.Drawing.Size(210, 68);
            this.ContextMenuStrip = this.PopUpMenu;
            this.Controls.Add(this.labelDMI);
            this.Controls.Add(this.labelStationUnit);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelState);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TextureDisplay";
            this.Text = "Texture";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Display_FormClosing);
            this.Load += new System.EventHandler(this.Display_Load);
            this.PopUpMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer WatchDog;
        public System.Windows.Forms.ContextMenuStrip PopUpMenu;
        private System.Windows.Forms.ToolStripMenuItem SetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Label labelDMI;
        private System.Windows.Forms.Label labelStationUnit;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelState;
    }
}
