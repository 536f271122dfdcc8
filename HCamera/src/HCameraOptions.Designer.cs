namespace Applets
{
    partial class HCameraOptions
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
            this.labelTrigger = new System.Windows.Forms.Label();
            this.numericUpDownTrigger = new System.Windows.Forms.NumericUpDown();
            this.labelOffset = new System.Windows.Forms.Label();
            this.textBoxOffset = new System.Windows.Forms.TextBox();
            this.labelHeight = new System.Windows.Forms.Label();
            this.textBoxHeight = new System.Windows.Forms.TextBox();
            this.labelHeightUnit = new System.Windows.Forms.Label();
            this.labelExtension = new System.Windows.Forms.Label();
            this.textBoxExtension = new System.Windows.Forms.TextBox();
            this.labelQuality = new System.Windows.Forms.Label();
            this.textBoxQuality = new System.Windows.Forms.TextBox();
            this.checkBoxSaveImages = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveGpsTags = new System.Windows.Forms.CheckBox();
            this.checkBoxAddSessionID = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrigger)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTrigger
            // 
            this.labelTrigger.Location = new System.Drawing.Point(12, 15);
            this.labelTrigger.Name = "labelTrigger";
            this.labelTrigger.Size = new System.Drawing.Size(100, 20);
            this.labelTrigger.Text = "Trigger number";
            // 
            // numericUpDownTrigger
            // 
            this.numericUpDownTrigger.Location = new System.Drawing.Point(118, 12);
            this.numericUpDownTrigger.Name = "numericUpDownTrigger";
            this.numericUpDownTrigger.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownTrigger.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownTrigger.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            // 
            // labelOffset
            // 
            this.labelOffset.Location = new System.Drawing.Point(12, 43);
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.Size = new System.Drawing.Size(100, 20);
            this.labelOffset.Text = "Offset (mm)";
            // 
            // textBoxOffset
            // 
            this.textBoxOffset.Location = new System.Drawing.Point(118, 40);
            this.textBoxOffset.Name = "textBoxOffset";
            this.textBoxOffset.Size = new System.Drawing.Size(80, 20);
            // 
            // labelHeight
            // 
            this.labelHeight.Location = new System.Drawing.Point(12, 71);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(100, 20);
            this.labelHeight.Text = "Height";
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.Location = new System.Drawing.Point(118, 68);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Size = new System.Drawing.Size(80, 20);
            // 
            // labelHeightUnit
            // 
            this.labelHeightUnit.Location = new System.Drawing.Point(204, 71);
            this.labelHeightUnit.Name = "labelHeightUnit";
            this.labelHeightUnit.Size = new System.Drawing.Size(40, 20);
            // 
            // labelExtension
            // 
            this.labelExtension.Location = new System.Drawing.Point(12, 99);
            this.labelExtension.Name = "labelExtension";
            this.labelExtension.Size = new System.Drawing.Size(100, 20);
            this.labelExtension.Text = "Extension";
            // 
            // textBoxExtension
            // 
            this.textBoxExtension.Location = new System.Drawing.Point(118, 96);
            this.textBoxExtension.Name = "textBoxExtension";
            this.textBoxExtension.Size = new System.Drawing.Size(80, 20);
            // 
            // labelQuality
            // 
            this.labelQuality.Location = new System.Drawing.Point(12, 127);
            this.labelQuality.Name = "labelQuality";
            this.labelQuality.Size = new System.Drawing.Size(100, 20);
            this.labelQuality.Text = "JPEG quality";
            // 
            // textBoxQuality
            // 
            this.textBoxQuality.Location = new System.Drawing.Point(118, 124);
            this.textBoxQuality.Name = "textBoxQuality";
            this.textBoxQuality.Size = new System.Drawing.Size(80, 20);
            // 
            // checkBoxSaveImages
            // 
            this.checkBoxSaveImages.Location = new System.Drawing.Point(12, 152);
            this.checkBoxSaveImages.Name = "checkBoxSaveImages";
            this.checkBoxSaveImages.Size = new System.Drawing.Size(200, 20);
            this.checkBoxSaveImages.Text = "Save images";
            // 
            // checkBoxSaveGpsTags
            // 
            this.checkBoxSaveGpsTags.Location = new System.Drawing.Point(12, 178);
            this.checkBoxSaveGpsTags.Name = "checkBoxSaveGpsTags";
            this.checkBoxSaveGpsTags.Size = new System.Drawing.Size(200, 20);
            this.checkBoxSaveGpsTags.Text = "Save GPS tags";
            // 
            // checkBoxAddSessionID
            // 
            this.checkBoxAddSessionID.Location = new System.Drawing.Point(12, 204);
            this.checkBoxAddSessionID.Name = "checkBoxAddSessionID";
            this.checkBoxAddSessionID.Size = new System.Drawing.Size(200, 20);
            this.checkBoxAddSessionID.Text = "Add session ID";
            // 
            // HCameraOptions
            // 
            this.ClientSize = new System.Drawing.Size(256, 236);
            this.Controls.Add(this.labelTrigger);
            this.Controls.Add(this.numericUpDownTrigger);
            this.Controls.Add(this.labelOffset);
            this.Controls.Add(this.textBoxOffset);
            this.Controls.Add(this.labelHeight);
            this.Controls.Add(this.textBoxHeight);
            this.Controls.Add(this.labelHeightUnit);
            this.Controls.Add(this.labelExtension);
            this.Controls.Add(this.textBoxExtension);
            this.Controls.Add(this.labelQuality);
            this.Controls.Add(this.textBoxQuality);
            this.Controls.Add(this.checkBoxSaveImages);
            this.Controls.Add(this.checkBoxSaveGpsTags);
            this.Controls.Add(this.checkBoxAddSessionID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "HCameraOptions";
            this.Text = "Camera Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Options_FormClosing);
            this.Load += new System.EventHandler(this.Options_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTrigger)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelTrigger;
        public System.Windows.Forms.NumericUpDown numericUpDownTrigger;
        private System.Windows.Forms.Label labelOffset;
        public System.Windows.Forms.TextBox textBoxOffset;
        private System.Windows.Forms.Label labelHeight;
        public System.Windows.Forms.TextBox textBoxHeight;
        private System.Windows.Forms.Label labelHeightUnit;
        private System.Windows.Forms.Label labelExtension;
        public System.Windows.Forms.TextBox textBoxExtension;
        private System.Windows.Forms.Label labelQuality;
        public System.Windows.Forms.TextBox textBoxQuality;
        public System.Windows.Forms.CheckBox checkBoxSaveImages;
        public System.Windows.Forms.CheckBox checkBoxSaveGpsTags;
        public System.Windows.Forms.CheckBox checkBoxAddSessionID;
    }
}
