namespace Applets
{
	partial class DMIOptions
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
			this.labelUnit = new System.Windows.Forms.Label();
			this.comboBoxUnit = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labelUnit
			// 
			this.labelUnit.AutoSize = true;
			this.labelUnit.Location = new System.Drawing.Point(12, 16);
			this.labelUnit.Name = "labelUnit";
			this.labelUnit.TabIndex = 0;
			this.labelUnit.Text = "Station Unit";
			// 
			// comboBoxUnit
			// 
			this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUnit.Location = new System.Drawing.Point(100, 12);
			this.comboBoxUnit.Name = "comboBoxUnit";
			this.comboBoxUnit.Size = new System.Drawing.Size(120, 21);
			this.comboBoxUnit.TabIndex = 1;
			this.comboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
			// 
			// DMIOptions
			// 
			this.ClientSize = new System.Drawing.Size(234, 46);
			this.Controls.Add(this.labelUnit);
			this.Controls.Add(this.comboBoxUnit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DMIOptions";
			this.ShowInTaskbar = false;
			this.Text = "DMI Options";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Options_FormClosing);
			this.Load += new System.EventHandler(this.Options_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelUnit;
		private System.Windows.Forms.ComboBox comboBoxUnit;
	}
}
