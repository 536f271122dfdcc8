namespace RptMain.Controls
{
    partial class RptMiscControl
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
            this.rptMiscGroupBox = new System.Windows.Forms.GroupBox();
            this.signControlGroupBox = new System.Windows.Forms.GroupBox();
            this.rptDioButton = new System.Windows.Forms.Button();
            this.stopDmiLabel = new Applets.NumericLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.signControl1 = new Sign();
            this.rptMiscGroupBox.SuspendLayout();
            this.signControlGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // rptMiscGroupBox
            // 
            this.rptMiscGroupBox.Controls.Add(this.signControlGroupBox);
            this.rptMiscGroupBox.Controls.Add(this.rptDioButton);
            this.rptMiscGroupBox.Controls.Add(this.stopDmiLabel);
            this.rptMiscGroupBox.Controls.Add(this.label5);
            this.rptMiscGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptMiscGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rptMiscGroupBox.Location = new System.Drawing.Point(0, 0);
            this.rptMiscGroupBox.Name = "rptMiscGroupBox";
            this.rptMiscGroupBox.Size = new System.Drawing.Size(476, 217);
            this.rptMiscGroupBox.TabIndex = 0;
            this.rptMiscGroupBox.TabStop = false;
            this.rptMiscGroupBox.Text = "Misc";
            // 
            // signControlGroupBox
            // 
            this.signControlGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.signControlGroupBox.Controls.Add(this.signControl1);
            this.signControlGroupBox.Location = new System.Drawing.Point(174, 18);
            this.signControlGroupBox.Name = "signControlGroupBox";
            this.signControlGroupBox.Size = new System.Drawing.Size(296, 193);
            this.signControlGroupBox.TabIndex = 24;
            this.signControlGroupBox.TabStop = false;
            this.signControlGroupBox.Text = "Sign Control";
            // 
            // rptDioButton
            // 
            this.rptDioButton.Location = new System.Drawing.Point(9, 46);
            this.rptDioButton.Name = "rptDioButton";
            this.rptDioButton.Size = new System.Drawing.Size(75, 23);
            this.rptDioButton.TabIndex = 22;
            this.rptDioButton.Text = "RPT-DIO";
            this.rptDioButton.UseVisualStyleBackColor = true;
            this.rptDioButton.Click += new System.EventHandler(this.rptDioButton_Click);
            // 
            // stopDmiLabel
            // 
            this.stopDmiLabel.AutoFontSize = false;
            this.stopDmiLabel.AutoSize = true;
            this.stopDmiLabel.HideUnitLabel = false;
            this.stopDmiLabel.Location = new System.Drawing.Point(105, 18);
            this.stopDmiLabel.Name = "stopDmiLabel";
            this.stopDmiLabel.Numeric = null;
            this.stopDmiLabel.Size = new System.Drawing.Size(12, 16);
            this.stopDmiLabel.TabIndex = 19;
            this.stopDmiLabel.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 16);
            this.label5.TabIndex = 18;
            this.label5.Text = "Stop DMI";
            // 
            // signControl1
            // 
            this.signControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.signControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.signControl1.Location = new System.Drawing.Point(3, 18);
            this.signControl1.Margin = new System.Windows.Forms.Padding(4);
            this.signControl1.Name = "signControl1";
            this.signControl1.Size = new System.Drawing.Size(290, 172);
            this.signControl1.TabIndex = 23;
            // 
            // RptMiscControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rptMiscGroupBox);
            this.Name = "RptMiscControl";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.Size = new System.Drawing.Size(479, 220);
            this.rptMiscGroupBox.ResumeLayout(false);
            this.rptMiscGroupBox.PerformLayout();
            this.signControlGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox rptMiscGroupBox;
        private System.Windows.Forms.Label label5;
        private Applets.NumericLabel stopDmiLabel;
        private System.Windows.Forms.Button rptDioButton;
        private Sign signControl1;
        private System.Windows.Forms.GroupBox signControlGroupBox;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
