namespace Applets
{
    partial class HCameraAutoExposureForm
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
            this.checkBoxActive = new System.Windows.Forms.CheckBox();
            this.labelMinExposure = new System.Windows.Forms.Label();
            this.numericUpDownMinExposure = new System.Windows.Forms.NumericUpDown();
            this.labelMidExposure = new System.Windows.Forms.Label();
            this.numericUpDownMidExposure = new System.Windows.Forms.NumericUpDown();
            this.labelMaxExposure = new System.Windows.Forms.Label();
            this.numericUpDownMaxExposure = new System.Windows.Forms.NumericUpDown();
            this.labelMinGain = new System.Windows.Forms.Label();
            this.numericUpDownMinGain = new System.Windows.Forms.NumericUpDown();
            this.labelMaxGain = new System.Windows.Forms.Label();
            this.numericUpDownMaxGain = new System.Windows.Forms.NumericUpDown();
            this.labelBrightness = new System.Windows.Forms.Label();
            this.numericUpDownBrightness = new System.Windows.Forms.NumericUpDown();
            this.labelHorizon = new System.Windows.Forms.Label();
            this.numericUpDownHorizon = new System.Windows.Forms.NumericUpDown();
            this.labelGamma = new System.Windows.Forms.Label();
            this.numericUpDownGamma = new System.Windows.Forms.NumericUpDown();
            this.checkBoxLockExposure = new System.Windows.Forms.CheckBox();
            this.checkBoxLockGain = new System.Windows.Forms.CheckBox();
            this.checkBoxGamma = new System.Windows.Forms.CheckBox();
            this.labelCaptionExposure = new System.Windows.Forms.Label();
            this.labelExposureNow = new System.Windows.Forms.Label();
            this.labelCaptionGain = new System.Windows.Forms.Label();
            this.labelGainNow = new System.Windows.Forms.Label();
            this.labelCaptionBrightness = new System.Windows.Forms.Label();
            this.labelBrightnessNow = new System.Windows.Forms.Label();
            this.labelText = new System.Windows.Forms.Label();
            this.buttonApply = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinExposure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMidExposure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxExposure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHorizon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxActive
            // 
            this.checkBoxActive.Location = new System.Drawing.Point(12, 12);
            this.checkBoxActive.Name = "checkBoxActive";
            this.checkBoxActive.Size = new System.Drawing.Size(200, 20);
            this.checkBoxActive.Text = "Auto exposure";
            // 
            // labelMinExposure
            // 
            this.labelMinExposure.Location = new System.Drawing.Point(12, 43);
            this.labelMinExposure.Name = "labelMinExposure";
            this.labelMinExposure.Size = new System.Drawing.Size(130, 20);
            this.labelMinExposure.Text = "Min exposure (us)";
            // 
            // numericUpDownMinExposure
            // 
            this.numericUpDownMinExposure.Location = new System.Drawing.Point(148, 40);
            this.numericUpDownMinExposure.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.numericUpDownMinExposure.Name = "numericUpDownMinExposure";
            this.numericUpDownMinExposure.Size = new System.Drawing.Size(90, 20);
            // 
            // labelMidExposure
            // 
            this.labelMidExposure.Location = new System.Drawing.Point(12, 69);
            this.labelMidExposure.Name = "labelMidExposure";
            this.labelMidExposure.Size = new System.Drawing.Size(130, 20);
            this.labelMidExposure.Text = "Mid exposure (us)";
            // 
            // numericUpDownMidExposure
            // 
            this.numericUpDownMidExposure.Location = new System.Drawing.Point(148, 66);
            this.numericUpDownMidExposure.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.numericUpDownMidExposure.Name = "numericUpDownMidExposure";
            this.numericUpDownMidExposure.Size = new System.Drawing.Size(90, 20);
            // 
            // labelMaxExposure
            // 
            this.labelMaxExposure.Location = new System.Drawing.Point(12, 95);
            this.labelMaxExposure.Name = "labelMaxExposure";
            this.labelMaxExposure.Size = new System.Drawing.Size(130, 20);
            this.labelMaxExposure.Text = "Max exposure (us)";
            // 
            // numericUpDownMaxExposure
            // 
            this.numericUpDownMaxExposure.Location = new System.Drawing.Point(148, 92);
            this.numericUpDownMaxExposure.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.numericUpDownMaxExposure.Name = "numericUpDownMaxExposure";
            this.numericUpDownMaxExposure.Size = new System.Drawing.Size(90, 20);
            // 
            // labelMinGain
            // 
            this.labelMinGain.Location = new System.Drawing.Point(12, 121);
            this.labelMinGain.Name = "labelMinGain";
            this.labelMinGain.Size = new System.Drawing.Size(130, 20);
            this.labelMinGain.Text = "Min gain";
            // 
            // numericUpDownMinGain
            // 
            this.numericUpDownMinGain.Location = new System.Drawing.Point(148, 118);
            this.numericUpDownMinGain.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownMinGain.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericUpDownMinGain.Name = "numericUpDownMinGain";
            this.numericUpDownMinGain.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownMinGain.DecimalPlaces = 1;
            this.numericUpDownMinGain.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            // 
            // labelMaxGain
            // 
            this.labelMaxGain.Location = new System.Drawing.Point(12, 147);
            this.labelMaxGain.Name = "labelMaxGain";
            this.labelMaxGain.Size = new System.Drawing.Size(130, 20);
            this.labelMaxGain.Text = "Max gain";
            // 
            // numericUpDownMaxGain
            // 
            this.numericUpDownMaxGain.Location = new System.Drawing.Point(148, 144);
            this.numericUpDownMaxGain.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownMaxGain.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericUpDownMaxGain.Name = "numericUpDownMaxGain";
            this.numericUpDownMaxGain.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownMaxGain.DecimalPlaces = 1;
            this.numericUpDownMaxGain.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            // 
            // labelBrightness
            // 
            this.labelBrightness.Location = new System.Drawing.Point(12, 173);
            this.labelBrightness.Name = "labelBrightness";
            this.labelBrightness.Size = new System.Drawing.Size(130, 20);
            this.labelBrightness.Text = "Brightness wanted (%)";
            // 
            // numericUpDownBrightness
            // 
            this.numericUpDownBrightness.Location = new System.Drawing.Point(148, 170);
            this.numericUpDownBrightness.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownBrightness.Name = "numericUpDownBrightness";
            this.numericUpDownBrightness.Size = new System.Drawing.Size(90, 20);
            // 
            // labelHorizon
            // 
            this.labelHorizon.Location = new System.Drawing.Point(12, 199);
            this.labelHorizon.Name = "labelHorizon";
            this.labelHorizon.Size = new System.Drawing.Size(130, 20);
            this.labelHorizon.Text = "Horizon (%)";
            // 
            // numericUpDownHorizon
            // 
            this.numericUpDownHorizon.Location = new System.Drawing.Point(148, 196);
            this.numericUpDownHorizon.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownHorizon.Name = "numericUpDownHorizon";
            this.numericUpDownHorizon.Size = new System.Drawing.Size(90, 20);
            // 
            // labelGamma
            // 
            this.labelGamma.Location = new System.Drawing.Point(12, 225);
            this.labelGamma.Name = "labelGamma";
            this.labelGamma.Size = new System.Drawing.Size(130, 20);
            this.labelGamma.Text = "Gamma";
            // 
            // numericUpDownGamma
            // 
            this.numericUpDownGamma.Location = new System.Drawing.Point(148, 222);
            this.numericUpDownGamma.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownGamma.Name = "numericUpDownGamma";
            this.numericUpDownGamma.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownGamma.DecimalPlaces = 2;
            this.numericUpDownGamma.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            // 
            // checkBoxLockExposure
            // 
            this.checkBoxLockExposure.Location = new System.Drawing.Point(12, 248);
            this.checkBoxLockExposure.Name = "checkBoxLockExposure";
            this.checkBoxLockExposure.Size = new System.Drawing.Size(200, 20);
            this.checkBoxLockExposure.Text = "Lock exposure";
            // 
            // checkBoxLockGain
            // 
            this.checkBoxLockGain.Location = new System.Drawing.Point(12, 272);
            this.checkBoxLockGain.Name = "checkBoxLockGain";
            this.checkBoxLockGain.Size = new System.Drawing.Size(200, 20);
            this.checkBoxLockGain.Text = "Lock gain";
            // 
            // checkBoxGamma
            // 
            this.checkBoxGamma.Location = new System.Drawing.Point(12, 296);
            this.checkBoxGamma.Name = "checkBoxGamma";
            this.checkBoxGamma.Size = new System.Drawing.Size(200, 20);
            this.checkBoxGamma.Text = "Gamma correction";
            // 
            // labelCaptionExposure
            // 
            this.labelCaptionExposure.Location = new System.Drawing.Point(12, 329);
            this.labelCaptionExposure.Name = "labelCaptionExposure";
            this.labelCaptionExposure.Size = new System.Drawing.Size(130, 20);
            this.labelCaptionExposure.Text = "Exposure";
            // 
            // labelExposureNow
            // 
            this.labelExposureNow.Location = new System.Drawing.Point(148, 329);
            this.labelExposureNow.Name = "labelExposureNow";
            this.labelExposureNow.Size = new System.Drawing.Size(90, 20);
            // 
            // labelCaptionGain
            // 
            this.labelCaptionGain.Location = new System.Drawing.Point(12, 351);
            this.labelCaptionGain.Name = "labelCaptionGain";
            this.labelCaptionGain.Size = new System.Drawing.Size(130, 20);
            this.labelCaptionGain.Text = "Gain";
            // 
            // labelGainNow
            // 
            this.labelGainNow.Location = new System.Drawing.Point(148, 351);
            this.labelGainNow.Name = "labelGainNow";
            this.labelGainNow.Size = new System.Drawing.Size(90, 20);
            // 
            // labelCaptionBrightness
            // 
            this.labelCaptionBrightness.Location = new System.Drawing.Point(12, 373);
            this.labelCaptionBrightness.Name = "labelCaptionBrightness";
            this.labelCaptionBrightness.Size = new System.Drawing.Size(130, 20);
            this.labelCaptionBrightness.Text = "Brightness";
            // 
            // labelBrightnessNow
            // 
            this.labelBrightnessNow.Location = new System.Drawing.Point(148, 373);
            this.labelBrightnessNow.Name = "labelBrightnessNow";
            this.labelBrightnessNow.Size = new System.Drawing.Size(90, 20);
            // 
            // labelText
            // 
            this.labelText.Location = new System.Drawing.Point(12, 395);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(226, 20);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(163, 418);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.Text = "Apply";
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // HCameraAutoExposureForm
            // 
            this.ClientSize = new System.Drawing.Size(250, 448);
            this.Controls.Add(this.checkBoxActive);
            this.Controls.Add(this.labelMinExposure);
            this.Controls.Add(this.numericUpDownMinExposure);
            this.Controls.Add(this.labelMidExposure);
            this.Controls.Add(this.numericUpDownMidExposure);
            this.Controls.Add(this.labelMaxExposure);
            this.Controls.Add(this.numericUpDownMaxExposure);
            this.Controls.Add(this.labelMinGain);
            this.Controls.Add(this.numericUpDownMinGain);
            this.Controls.Add(this.labelMaxGain);
            this.Controls.Add(this.numericUpDownMaxGain);
            this.Controls.Add(this.labelBrightness);
            this.Controls.Add(this.numericUpDownBrightness);
            this.Controls.Add(this.labelHorizon);
            this.Controls.Add(this.numericUpDownHorizon);
            this.Controls.Add(this.labelGamma);
            this.Controls.Add(this.numericUpDownGamma);
            this.Controls.Add(this.checkBoxLockExposure);
            this.Controls.Add(this.checkBoxLockGain);
            this.Controls.Add(this.checkBoxGamma);
            this.Controls.Add(this.labelCaptionExposure);
            this.Controls.Add(this.labelExposureNow);
            this.Controls.Add(this.labelCaptionGain);
            this.Controls.Add(this.labelGainNow);
            this.Controls.Add(this.labelCaptionBrightness);
            this.Controls.Add(this.labelBrightnessNow);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.buttonApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "HCameraAutoExposureForm";
            this.Text = "Auto Exposure";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoExposureForm_FormClosing);
            this.Load += new System.EventHandler(this.AutoExposureForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinExposure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMidExposure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxExposure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHorizon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox checkBoxActive;
        private System.Windows.Forms.Label labelMinExposure;
        private System.Windows.Forms.NumericUpDown numericUpDownMinExposure;
        private System.Windows.Forms.Label labelMidExposure;
        private System.Windows.Forms.NumericUpDown numericUpDownMidExposure;
        private System.Windows.Forms.Label labelMaxExposure;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxExposure;
        private System.Windows.Forms.Label labelMinGain;
        private System.Windows.Forms.NumericUpDown numericUpDownMinGain;
        private System.Windows.Forms.Label labelMaxGain;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxGain;
        private System.Windows.Forms.Label labelBrightness;
        private System.Windows.Forms.NumericUpDown numericUpDownBrightness;
        private System.Windows.Forms.Label labelHorizon;
        private System.Windows.Forms.NumericUpDown numericUpDownHorizon;
        private System.Windows.Forms.Label labelGamma;
        private System.Windows.Forms.NumericUpDown numericUpDownGamma;
        private System.Windows.Forms.CheckBox checkBoxLockExposure;
        private System.Windows.Forms.CheckBox checkBoxLockGain;
        private System.Windows.Forms.CheckBox checkBoxGamma;
        private System.Windows.Forms.Label labelCaptionExposure;
        private System.Windows.Forms.Label labelExposureNow;
        private System.Windows.Forms.Label labelCaptionGain;
        private System.Windows.Forms.Label labelGainNow;
        private System.Windows.Forms.Label labelCaptionBrightness;
        private System.Windows.Forms.Label labelBrightnessNow;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.Button buttonApply;
    }
}
