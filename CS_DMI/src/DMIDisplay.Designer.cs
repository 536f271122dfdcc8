namespace Applets
{
	partial class DMIDisplay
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
			this.labelDmi = new System.Windows.Forms.Label();
			this.labelUnit = new System.Windows.Forms.Label();
			this.labelCalibration = new System.Windows.Forms.Label();
			this.PopUpMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.calibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.encoderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.WatchDog = new System.Windows.Forms.Timer(this.components);
			this.PopUpMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelDmi
			// 
			this.labelDmi.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
			this.labelDmi.Location = new System.Drawing.Point(8, 8);
			this.labelDmi.Name = "labelDmi";
			this.labelDmi.Size = new System.Drawing.Size(180, 32);
			this.labelDmi.TabIndex = 0;
			this.labelDmi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelDmi.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Display_MouseDown);
			this.labelDmi.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Display_MouseMove);
			this.labelDmi.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Display_MouseUp);
			// 
			// labelUnit
			// 
			this.labelUnit.Location = new System.Drawing.Point(192, 18);
			this.labelUnit.Name = "labelUnit";
			this.labelUnit.Size = new System.Drawing.Size(40, 20);
			this.labelUnit.TabIndex = 1;
			// 
			// labelCalibration
			// 
			this.labelCalibration.Location = new System.Drawing.Point(8, 44);
			this.labelCalibration.Name = "labelCalibration";
			this.labelCalibration.Size = new System.Drawing.Size(180, 18);
			this.labelCalibration.TabIndex = 2;
			this.labelCalibration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PopUpMenu
			// 
			this.PopUpMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.setupToolStripMenuItem,
			this.optionsToolStripMenuItem,
			this.calibrationToolStripMenuItem,
			this.encoderToolStripMenuItem,
			this.exitToolStripMenuItem});
			this.PopUpMenu.Name = "PopUpMenu";
			// 
			// setupToolStripMenuItem
			// 
			this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
			this.setupToolStripMenuItem.Text = "&Setup";
			this.setupToolStripMenuItem.Click += new System.EventHandler(this.setupToolStripMenuItem_Click);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Text = "&Options";
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
			// 
			// calibrationToolStripMenuItem
			// 
			this.calibrationToolStripMenuItem.Name = "calibrationToolStripMenuItem";
			this.calibrationToolStripMenuItem.Text = "&Calibration";
			this.calibrationToolStripMenuItem.Click += new System.EventHandler(this.calibrationToolStripMenuItem_Click);
			// 
			// encoderToolStripMenuItem
			// 
			this.encoderToolStripMenuItem.Name = "encoderToolStripMenuItem";
			this.encoderToolStripMenuItem.Text = "E&ncoder";
			this.encoderToolStripMenuItem.Click += new System.EventHandler(this.encoderToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "&Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// WatchDog
			// 
			this.WatchDog.Interval = 250;
			this.WatchDog.Tick += new System.EventHandler(this.WatchDog_Tick);
			// 
			// DMIDisplay
			// 
			this.ClientSize = new System.Drawing.Size(240, 70);
			this.ContextMenuStrip = this.PopUpMenu;
			this.Controls.Add(this.labelDmi);
			this.Controls.Add(this.labelUnit);
			this.Controls.Add(this.labelCalibration);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DMIDisplay";
			this.Text = "DMI";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Display_FormClosing);
			this.Load += new System.EventHandler(this.Display_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Display_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Display_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Display_MouseUp);
			this.PopUpMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label labelDmi;
		private System.Windows.Forms.Label labelUnit;
		private System.Windows.Forms.Label labelCalibration;
		public System.Windows.Forms.ContextMenuStrip PopUpMenu;
		private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem calibrationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem encoderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.Timer WatchDog;
	}
}
