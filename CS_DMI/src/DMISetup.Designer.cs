namespace Applets
{
	partial class DMISetup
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
			this.labelPort = new System.Windows.Forms.Label();
			this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
			this.labelBrand = new System.Windows.Forms.Label();
			this.comboBoxBrand = new System.Windows.Forms.ComboBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
			this.SuspendLayout();
			// 
			// labelPort
			// 
			this.labelPort.AutoSize = true;
			this.labelPort.Location = new System.Drawing.Point(12, 16);
			this.labelPort.Name = "labelPort";
			this.labelPort.TabIndex = 0;
			this.labelPort.Text = "Encoder COM port";
			// 
			// numericUpDownPort
			// 
			this.numericUpDownPort.Location = new System.Drawing.Point(130, 12);
			this.numericUpDownPort.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numericUpDownPort.Name = "numericUpDownPort";
			this.numericUpDownPort.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownPort.TabIndex = 1;
			// 
			// labelBrand
			// 
			this.labelBrand.AutoSize = true;
			this.labelBrand.Location = new System.Drawing.Point(12, 46);
			this.labelBrand.Name = "labelBrand";
			this.labelBrand.TabIndex = 2;
			this.labelBrand.Text = "Encoder";
			// 
			// comboBoxBrand
			// 
			this.comboBoxBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBrand.Location = new System.Drawing.Point(130, 42);
			this.comboBoxBrand.Name = "comboBoxBrand";
			this.comboBoxBrand.Size = new System.Drawing.Size(100, 21);
			this.comboBoxBrand.TabIndex = 3;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(74, 80);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 4;
			this.buttonOk.Text = "&OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(155, 80);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// DMISetup
			// 
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(244, 115);
			this.Controls.Add(this.labelPort);
			this.Controls.Add(this.numericUpDownPort);
			this.Controls.Add(this.labelBrand);
			this.Controls.Add(this.comboBoxBrand);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DMISetup";
			this.ShowInTaskbar = false;
			this.Text = "DMI Setup";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Setup_FormClosing);
			this.Load += new System.EventHandler(this.Setup_Load);
			this.VisibleChanged += new System.EventHandler(this.Setup_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelPort;
		private System.Windows.Forms.NumericUpDown numericUpDownPort;
		private System.Windows.Forms.Label labelBrand;
		private System.Windows.Forms.ComboBox comboBoxBrand;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
	}
}
