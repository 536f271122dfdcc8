namespace Applets
{
	partial class DmiCalibration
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
			this.labelLength = new System.Windows.Forms.Label();
			this.textBoxLength = new System.Windows.Forms.TextBox();
			this.labelLengthUnit = new System.Windows.Forms.Label();
			this.buttonStart = new System.Windows.Forms.Button();
			this.labelStart = new System.Windows.Forms.Label();
			this.buttonStop = new System.Windows.Forms.Button();
			this.labelStop = new System.Windows.Forms.Label();
			this.labelResult = new System.Windows.Forms.Label();
			this.buttonApply = new System.Windows.Forms.Button();
			this.WatchDog = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// labelLength
			// 
			this.labelLength.AutoSize = true;
			this.labelLength.Location = new System.Drawing.Point(12, 15);
			this.labelLength.Name = "labelLength";
			this.labelLength.TabIndex = 0;
			this.labelLength.Text = "Known length";
			// 
			// textBoxLength
			// 
			this.textBoxLength.Location = new System.Drawing.Point(100, 12);
			this.textBoxLength.Name = "textBoxLength";
			this.textBoxLength.Size = new System.Drawing.Size(90, 20);
			this.textBoxLength.TabIndex = 1;
			// 
			// labelLengthUnit
			// 
			this.labelLengthUnit.Location = new System.Drawing.Point(196, 15);
			this.labelLengthUnit.Name = "labelLengthUnit";
			this.labelLengthUnit.Size = new System.Drawing.Size(40, 18);
			this.labelLengthUnit.TabIndex = 2;
			// 
			// buttonStart
			// 
			this.buttonStart.Location = new System.Drawing.Point(12, 42);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(75, 23);
			this.buttonStart.TabIndex = 3;
			this.buttonStart.Text = "&Start";
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// labelStart
			// 
			this.labelStart.Location = new System.Drawing.Point(100, 46);
			this.labelStart.Name = "labelStart";
			this.labelStart.Size = new System.Drawing.Size(140, 18);
			this.labelStart.TabIndex = 4;
			// 
			// buttonStop
			// 
			this.buttonStop.Enabled = false;
			this.buttonStop.Location = new System.Drawing.Point(12, 72);
			this.buttonStop.Name = "buttonStop";
			this.buttonStop.Size = new System.Drawing.Size(75, 23);
			this.buttonStop.TabIndex = 5;
			this.buttonStop.Text = "S&top";
			this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
			// 
			// labelStop
			// 
			this.labelStop.Location = new System.Drawing.Point(100, 76);
			this.labelStop.Name = "labelStop";
			this.labelStop.Size = new System.Drawing.Size(140, 18);
			this.labelStop.TabIndex = 6;
			// 
			// labelResult
			// 
			this.labelResult.Location = new System.Drawing.Point(12, 106);
			this.labelResult.Name = "labelResult";
			this.labelResult.Size = new System.Drawing.Size(228, 18);
			this.labelResult.TabIndex = 7;
			// 
			// buttonApply
			// 
			this.buttonApply.Enabled = false;
			this.buttonApply.Location = new System.Drawing.Point(165, 132);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 8;
			this.buttonApply.Text = "&Apply";
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// WatchDog
			// 
			this.WatchDog.Interval = 250;
			this.WatchDog.Tick += new System.EventHandler(this.WatchDog_Tick);
			// 
			// DmiCalibration
			// 
			this.ClientSize = new System.Drawing.Size(252, 166);
			this.Controls.Add(this.labelLength);
			this.Controls.Add(this.textBoxLength);
			this.Controls.Add(this.labelLengthUnit);
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.labelStart);
			this.Controls.Add(this.buttonStop);
			this.Controls.Add(this.labelStop);
			this.Controls.Add(this.labelResult);
			this.Controls.Add(this.buttonApply);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DmiCalibration";
			this.ShowInTaskbar = false;
			this.Text = "DMI Calibration";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Calibration_FormClosing);
			this.Load += new System.EventHandler(this.Calibration_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelLength;
		private System.Windows.Forms.TextBox textBoxLength;
		private System.Windows.Forms.Label labelLengthUnit;
		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.Label labelStart;
		private System.Windows.Forms.Button buttonStop;
		private System.Windows.Forms.Label labelStop;
		private System.Windows.Forms.Label labelResult;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Timer WatchDog;
	}
}
