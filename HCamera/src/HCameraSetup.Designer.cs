namespace Applets
{
    partial class HCameraSetup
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
            this.labelCamera = new System.Windows.Forms.Label();
            this.comboBoxCamera = new System.Windows.Forms.ComboBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.checkBoxExternalTrigger = new System.Windows.Forms.CheckBox();
            this.labelLineIn = new System.Windows.Forms.Label();
            this.numericUpDownLineIn = new System.Windows.Forms.NumericUpDown();
            this.labelImageWidth = new System.Windows.Forms.Label();
            this.textBoxImageWidth = new System.Windows.Forms.TextBox();
            this.labelImageHeight = new System.Windows.Forms.Label();
            this.textBoxImageHeight = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.labelSensorWidth = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.labelSensorHeight = new System.Windows.Forms.Label();
            this.buttonApply = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineIn)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCamera
            // 
            this.labelCamera.Location = new System.Drawing.Point(12, 15);
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.Size = new System.Drawing.Size(90, 20);
            this.labelCamera.Text = "Camera";
            // 
            // comboBoxCamera
            // 
            this.comboBoxCamera.FormattingEnabled = true;
            this.comboBoxCamera.Location = new System.Drawing.Point(108, 12);
            this.comboBoxCamera.Name = "comboBoxCamera";
            this.comboBoxCamera.Size = new System.Drawing.Size(300, 21);
            this.comboBoxCamera.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBoxCamera_Format);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(414, 10);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonSearch.Text = "Search";
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // checkBoxExternalTrigger
            // 
            this.checkBoxExternalTrigger.Location = new System.Drawing.Point(12, 45);
            this.checkBoxExternalTrigger.Name = "checkBoxExternalTrigger";
            this.checkBoxExternalTrigger.Size = new System.Drawing.Size(150, 20);
            this.checkBoxExternalTrigger.Text = "External trigger";
            // 
            // labelLineIn
            // 
            this.labelLineIn.Location = new System.Drawing.Point(200, 47);
            this.labelLineIn.Name = "labelLineIn";
            this.labelLineIn.Size = new System.Drawing.Size(90, 20);
            this.labelLineIn.Text = "Trigger line";
            // 
            // numericUpDownLineIn
            // 
            this.numericUpDownLineIn.Location = new System.Drawing.Point(296, 45);
            this.numericUpDownLineIn.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericUpDownLineIn.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDownLineIn.Name = "numericUpDownLineIn";
            this.numericUpDownLineIn.Size = new System.Drawing.Size(60, 20);
            // 
            // labelImageWidth
            // 
            this.labelImageWidth.Location = new System.Drawing.Point(12, 77);
            this.labelImageWidth.Name = "labelImageWidth";
            this.labelImageWidth.Size = new System.Drawing.Size(90, 20);
            this.labelImageWidth.Text = "Image width";
            // 
            // textBoxImageWidth
            // 
            this.textBoxImageWidth.Location = new System.Drawing.Point(108, 74);
            this.textBoxImageWidth.Name = "textBoxImageWidth";
            this.textBoxImageWidth.Size = new System.Drawing.Size(60, 20);
            // 
            // labelImageHeight
            // 
            this.labelImageHeight.Location = new System.Drawing.Point(200, 77);
            this.labelImageHeight.Name = "labelImageHeight";
            this.labelImageHeight.Size = new System.Drawing.Size(90, 20);
            this.labelImageHeight.Text = "Image height";
            // 
            // textBoxImageHeight
            // 
            this.textBoxImageHeight.Location = new System.Drawing.Point(296, 74);
            this.textBoxImageHeight.Name = "textBoxImageHeight";
            this.textBoxImageHeight.Size = new System.Drawing.Size(60, 20);
            // 
            // label17
            // 
            this.label17.Enabled = false;
            this.label17.Location = new System.Drawing.Point(12, 107);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 20);
            this.label17.Text = "Sensor width";
            // 
            // labelSensorWidth
            // 
            this.labelSensorWidth.Location = new System.Drawing.Point(108, 107);
            this.labelSensorWidth.Name = "labelSensorWidth";
            this.labelSensorWidth.Size = new System.Drawing.Size(60, 20);
            // 
            // label18
            // 
            this.label18.Enabled = false;
            this.label18.Location = new System.Drawing.Point(200, 107);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 20);
            this.label18.Text = "Sensor height";
            // 
            // labelSensorHeight
            // 
            this.labelSensorHeight.Location = new System.Drawing.Point(296, 107);
            this.labelSensorHeight.Name = "labelSensorHeight";
            this.labelSensorHeight.Size = new System.Drawing.Size(60, 20);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(414, 104);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.Text = "Apply";
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // HCameraSetup
            // 
            this.ClientSize = new System.Drawing.Size(501, 140);
            this.Controls.Add(this.labelCamera);
            this.Controls.Add(this.comboBoxCamera);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.checkBoxExternalTrigger);
            this.Controls.Add(this.labelLineIn);
            this.Controls.Add(this.numericUpDownLineIn);
            this.Controls.Add(this.labelImageWidth);
            this.Controls.Add(this.textBoxImageWidth);
            this.Controls.Add(this.labelImageHeight);
            this.Controls.Add(this.textBoxImageHeight);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.labelSensorWidth);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.labelSensorHeight);
            this.Controls.Add(this.buttonApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "HCameraSetup";
            this.Text = "Camera Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Setup_FormClosing);
            this.Load += new System.EventHandler(this.Setup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineIn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelCamera;
        public System.Windows.Forms.ComboBox comboBoxCamera;
        private System.Windows.Forms.Button buttonSearch;
        public System.Windows.Forms.CheckBox checkBoxExternalTrigger;
        private System.Windows.Forms.Label labelLineIn;
        private System.Windows.Forms.NumericUpDown numericUpDownLineIn;
        private System.Windows.Forms.Label labelImageWidth;
        private System.Windows.Forms.TextBox textBoxImageWidth;
        private System.Windows.Forms.Label labelImageHeight;
        private System.Windows.Forms.TextBox textBoxImageHeight;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label labelSensorWidth;
        public System.Windows.Forms.Label label18;
        public System.Windows.Forms.Label labelSensorHeight;
        private System.Windows.Forms.Button buttonApply;
    }
}
