namespace DrsMainLib.Controls
{
	partial class DmiSetupControl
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
			this.startLabel = new System.Windows.Forms.Label();
			this.startTextBox = new System.Windows.Forms.TextBox();
			this.startModeComboBox = new System.Windows.Forms.ComboBox();
			this.stopLabel = new System.Windows.Forms.Label();
			this.stopTextBox = new System.Windows.Forms.TextBox();
			this.stopModeComboBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// startLabel
			// 
			this.startLabel.AutoSize = true;
			this.startLabel.Location = new System.Drawing.Point(3, 9);
			this.startLabel.Name = "startLabel";
			this.startLabel.Size = new System.Drawing.Size(54, 13);
			this.startLabel.TabIndex = 0;
			this.startLabel.Text = "Start [km]";
			// 
			// startTextBox
			// 
			this.startTextBox.Location = new System.Drawing.Point(70, 6);
			this.startTextBox.Name = "startTextBox";
			this.startTextBox.Size = new System.Drawing.Size(90, 20);
			this.startTextBox.TabIndex = 1;
			// 
			// startModeComboBox
			// 
			this.startModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.startModeComboBox.Location = new System.Drawing.Point(166, 6);
			this.startModeComboBox.Name = "startModeComboBox";
			this.startModeComboBox.Size = new System.Drawing.Size(90, 21);
			this.startModeComboBox.TabIndex = 2;
			// 
			// stopLabel
			// 
			this.stopLabel.AutoSize = true;
			this.stopLabel.Location = new System.Drawing.Point(3, 44);
			this.stopLabel.Name = "stopLabel";
			this.stopLabel.Size = new System.Drawing.Size(54, 13);
			this.stopLabel.TabIndex = 3;
			this.stopLabel.Text = "Stop [km]";
			// 
			// stopTextBox
			// 
			this.stopTextBox.Location = new System.Drawing.Point(70, 41);
			this.stopTextBox.Name = "stopTextBox";
			this.stopTextBox.Size = new System.Drawing.Size(90, 20);
			this.stopTextBox.TabIndex = 4;
			// 
			// stopModeComboBox
			// 
			this.stopModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.stopModeComboBox.Location = new System.Drawing.Point(166, 41);
			this.stopModeComboBox.Name = "stopModeComboBox";
			this.stopModeComboBox.Size = new System.Drawing.Size(90, 21);
			this.stopModeComboBox.TabIndex = 5;
			// 
			// DmiSetupControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.startLabel);
			this.Controls.Add(this.startTextBox);
			this.Controls.Add(this.startModeComboBox);
			this.Controls.Add(this.stopLabel);
			this.Controls.Add(this.stopTextBox);
			this.Controls.Add(this.stopModeComboBox);
			this.Name = "DmiSetupControl";
			this.Size = new System.Drawing.Size(263, 87);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label startLabel;
		private System.Windows.Forms.TextBox startTextBox;
		private System.Windows.Forms.ComboBox startModeComboBox;
		private System.Windows.Forms.Label stopLabel;
		private System.Windows.Forms.TextBox stopTextBox;
		private System.Windows.Forms.ComboBox stopModeComboBox;
	}
}
