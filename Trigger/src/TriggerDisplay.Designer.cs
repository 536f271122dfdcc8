namespace Applets
{
    partial class TriggerDisplay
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
            this.EncoderInterfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelDMI = new System.Windows.Forms.Label();
            this.labelStationUnit = new System.Windows.Forms.Label();
            this.labelTriggers = new System.Windows.Forms.Label();
            this.labelJitter = new System.Windows.Forms.Label();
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
            this.OptionsToolStripMenuItem,
            this.EncoderInterfaceToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.PopUpMenu.Name = "PopUpMenu";
            this.PopUpMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.PopUpMenu_Closing);
            // 
            // EncoderInterfaceToolStripMenuItem
            // 
            this.EncoderInterfaceToolStripMenuItem.Name = "EncoderInterfaceToolStripMenuItem";
            this.EncoderInterfaceToolStripMenuItem.Visible = false;
            this.EncoderInterfaceToolStripMenuItem.Text = "Encoder Interface";
            this.EncoderInterfaceToolStripMenuItem.Click += new System.EventHandler(this.EncoderInterfaceToolStripMenuItem_Click);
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
            // labelTriggers
            // 
            this.labelTriggers.Location = new System.Drawing.Point(12, 36);
            this.labelTriggers.Name = "labelTriggers";
            this.labelTriggers.Size = new System.Drawing.Size(60, 23);
            this.labelTriggers.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelJitter
            // 
            this.labelJitter.Location = new System.Drawing.Point(78, 36);
            this.labelJitter.Name = "labelJitter";
            this.labelJitter.Size = new System.Drawing.Size(120, 23);
            this.labelJitter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TriggerDisplay
            // 
            this.ClientSize = new System.Drawing.Size(210, 68);
            this.ContextMenuStrip = this.PopUpMenu;
            this.Controls.Add(this.labelDMI);
            this.Controls.Add(this.labelStationUnit);
            this.Controls.Add(this.labelTriggers);
            this.Controls.Add(this.labelJitter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TriggerDisplay";
            this.Text = "Trigger";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Display_FormClosing);
            this.Load += new System.EventHandler(this.Display_Load);
            this.PopUpMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer WatchDog;
        public System.Windows.Forms.ContextMenuStrip PopUpMenu;
        private System.Windows.Forms.ToolStripMenuItem EncoderInterfaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Label labelDMI;
        private System.Windows.Forms.Label labelStationUnit;
        private System.Windows.Forms.Label labelTriggers;
        private System.Windows.Forms.Label labelJitter;
    }
}
