namespace Applets
{
    partial class PELTATIAOptions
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxSet = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxExposureTime = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxMeasuringRange = new System.Windows.Forms.TextBox();
            this.labelMeasuringRangeUnit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxLongitudinalResolution = new System.Windows.Forms.TextBox();
            this.labelLongitudinalResolutionUnit = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxSectionLength = new System.Windows.Forms.TextBox();
            this.labelSectionLengthUnit = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxMaximumSpeed = new System.Windows.Forms.TextBox();
            this.labelMaximumSpeedUnit = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Settings";
            // 
            // comboBoxSet
            // 
            this.comboBoxSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSet.Location = new System.Drawing.Point(110, 12);
            this.comboBoxSet.Name = "comboBoxSet";
            this.comboBoxSet.Size = new System.Drawing.Size(266, 21);
            this.comboBoxSet.SelectedIndexChanged += new System.EventHandler(this.comboBoxSet_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "Name";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(110, 40);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(266, 23);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Text = "Exposure time (us)";
            // 
            // textBoxExposureTime
            // 
            this.textBoxExposureTime.Location = new System.Drawing.Point(190, 68);
            this.textBoxExposureTime.Name = "textBoxExposureTime";
            this.textBoxExposureTime.Size = new System.Drawing.Size(100, 23);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Text = "Measuring range";
            // 
            // textBoxMeasuringRange
            // 
            this.textBoxMeasuringRange.Location = new System.Drawing.Point(190, 96);
            this.textBoxMeasuringRange.Name = "textBoxMeasuringRange";
            this.textBoxMeasuringRange.Size = new System.Drawing.Size(100, 23);
            // 
            // labelMeasuringRangeUnit
            // 
            this.labelMeasuringRangeUnit.AutoSize = true;
            this.labelMeasuringRangeUnit.Location = new System.Drawing.Point(296, 99);
            this.labelMeasuringRangeUnit.Name = "labelMeasuringRangeUnit";
            this.labelMeasuringRangeUnit.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 127);
            this.label5.Name = "label5";
            this.label5.Text = "Longitudinal resolution";
            // 
            // textBoxLongitudinalResolution
            // 
            this.textBoxLongitudinalResolution.Location = new System.Drawing.Point(190, 124);
            this.textBoxLongitudinalResolution.Name = "textBoxLongitudinalResolution";
            this.textBoxLongitudinalResolution.Size = new System.Drawing.Size(100, 23);
            // 
            // labelLongitudinalResolutionUnit
            // 
            this.labelLongitudinalResolutionUnit.AutoSize = true;
            this.labelLongitudinalResolutionUnit.Location = new System.Drawing.Point(296, 127);
            this.labelLongitudinalResolutionUnit.Name = "labelLongitudinalResolutionUnit";
            this.labelLongitudinalResolutionUnit.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 155);
            this.label6.Name = "label6";
            this.label6.Text = "Section length";
            // 
            // textBoxSectionLength
            // 
            this.textBoxSectionLength.Location = new System.Drawing.Point(190, 152);
            this.textBoxSectionLength.Name = "textBoxSectionLength";
            this.textBoxSectionLength.Size = new System.Drawing.Size(100, 23);
            // 
            // labelSectionLengthUnit
            // 
            this.labelSectionLengthUnit.AutoSize = true;
            this.labelSectionLengthUnit.Location = new System.Drawing.Point(296, 155);
            this.labelSectionLengthUnit.Name = "labelSectionLengthUnit";
            this.labelSectionLengthUnit.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 183);
            this.label7.Name = "label7";
            this.label7.Text = "Maximum speed";
            // 
            // textBoxMaximumSpeed
            // 
            this.textBoxMaximumSpeed.Location = new System.Drawing.Point(190, 180);
            this.textBoxMaximumSpeed.Name = "textBoxMaximumSpeed";
            this.textBoxMaximumSpeed.Size = new System.Drawing.Size(100, 23);
            // 
            // labelMaximumSpeedUnit
            // 
            this.labelMaximumSpeedUnit.AutoSize = true;
            this.labelMaximumSpeedUnit.Location = new System.Drawing.Point(296, 183);
            this.labelMaximumSpeedUnit.Name = "labelMaximumSpeedUnit";
            this.labelMaximumSpeedUnit.Text = "";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(206, 208);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(296, 208);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 23);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // PELTATIAOptions
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(390, 236);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxSet);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxExposureTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxMeasuringRange);
            this.Controls.Add(this.labelMeasuringRangeUnit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxLongitudinalResolution);
            this.Controls.Add(this.labelLongitudinalResolutionUnit);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxSectionLength);
            this.Controls.Add(this.labelSectionLengthUnit);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxMaximumSpeed);
            this.Controls.Add(this.labelMaximumSpeedUnit);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PELTATIAOptions";
            this.Text = "Options";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Options_FormClosing);
            this.Load += new System.EventHandler(this.Options_Load);
            this.VisibleChanged += new System.EventHandler(this.Options_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxSet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxExposureTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxMeasuringRange;
        private System.Windows.Forms.Label labelMeasuringRangeUnit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxLongitudinalResolution;
        private System.Windows.Forms.Label labelLongitudinalResolutionUnit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxSectionLength;
        private System.Windows.Forms.Label labelSectionLengthUnit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxMaximumSpeed;
        private System.Windows.Forms.Label labelMaximumSpeedUnit;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
