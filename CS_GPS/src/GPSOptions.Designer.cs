namespace Applets
{
    partial class GPSOptions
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
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxGpx = new System.Windows.Forms.CheckBox();
            this.textBoxGpxInterval = new System.Windows.Forms.TextBox();
            this.labelGpxUnit = new System.Windows.Forms.Label();
            this.checkBoxAltitude = new System.Windows.Forms.CheckBox();
            this.textBoxAltitudeInterval = new System.Windows.Forms.TextBox();
            this.labelAltitudeUnit = new System.Windows.Forms.Label();
            this.checkBoxEwp = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxGpx
            // 
            this.checkBoxGpx.AutoSize = true;
            this.checkBoxGpx.Location = new System.Drawing.Point(12, 14);
            this.checkBoxGpx.Name = "checkBoxGpx";
            this.checkBoxGpx.Text = "GPX track, a point every";
            // 
            // textBoxGpxInterval
            // 
            this.textBoxGpxInterval.Location = new System.Drawing.Point(170, 12);
            this.textBoxGpxInterval.Name = "textBoxGpxInterval";
            this.textBoxGpxInterval.Size = new System.Drawing.Size(60, 20);
            // 
            // labelGpxUnit
            // 
            this.labelGpxUnit.AutoSize = true;
            this.labelGpxUnit.Location = new System.Drawing.Point(236, 15);
            this.labelGpxUnit.Name = "labelGpxUnit";
            // 
            // checkBoxAltitude
            // 
            this.checkBoxAltitude.AutoSize = true;
            this.checkBoxAltitude.Location = new System.Drawing.Point(12, 41);
            this.checkBoxAltitude.Name = "checkBoxAltitude";
            this.checkBoxAltitude.Text = "GPS altitude, a value every";
            // 
            // textBoxAltitudeInterval
            // 
            this.textBoxAltitudeInterval.Location = new System.Drawing.Point(170, 39);
            this.textBoxAltitudeInterval.Name = "textBoxAltitudeInterval";
            this.textBoxAltitudeInterval.Size = new System.Drawing.Size(60, 20);
            // 
            // labelAltitudeUnit
            // 
            this.labelAltitudeUnit.AutoSize = true;
            this.labelAltitudeUnit.Location = new System.Drawing.Point(236, 42);
            this.labelAltitudeUnit.Name = "labelAltitudeUnit";
            // 
            // checkBoxEwp
            // 
            this.checkBoxEwp.AutoSize = true;
            this.checkBoxEwp.Location = new System.Drawing.Point(12, 68);
            this.checkBoxEwp.Name = "checkBoxEwp";
            this.checkBoxEwp.Text = "Elevation-corrected profiles";
            // 
            // GPSOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 98);
            this.Controls.Add(this.checkBoxGpx);
            this.Controls.Add(this.textBoxGpxInterval);
            this.Controls.Add(this.labelGpxUnit);
            this.Controls.Add(this.checkBoxAltitude);
            this.Controls.Add(this.textBoxAltitudeInterval);
            this.Controls.Add(this.labelAltitudeUnit);
            this.Controls.Add(this.checkBoxEwp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GPSOptions";
            this.Text = "GPS Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Options_FormClosing);
            this.Load += new System.EventHandler(this.Options_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox checkBoxGpx;
        private System.Windows.Forms.TextBox textBoxGpxInterval;
        private System.Windows.Forms.Label labelGpxUnit;
        private System.Windows.Forms.CheckBox checkBoxAltitude;
        private System.Windows.Forms.TextBox textBoxAltitudeInterval;
        private System.Windows.Forms.Label labelAltitudeUnit;
        private System.Windows.Forms.CheckBox checkBoxEwp;
    }
}
