namespace Applets
{
    partial class PELTATIASetup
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
            this.textBoxSensorDistance = new System.Windows.Forms.TextBox();
            this.labelSensorDistanceUnit = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxPixelOverlap = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxSensorAngle = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxElevationLeft = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxElevationRight = new System.Windows.Forms.TextBox();
            this.buttonDetect = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxSafeSpeed = new System.Windows.Forms.TextBox();
            this.labelSafeSpeedUnit = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxLongitudinalOffset = new System.Windows.Forms.TextBox();
            this.labelLongitudinalOffsetUnit = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxDiskSpaceWarning = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxLicenseCode = new System.Windows.Forms.TextBox();
            this.checkBoxAGC = new System.Windows.Forms.CheckBox();
            this.checkBoxAEC = new System.Windows.Forms.CheckBox();
            this.checkBoxAWC = new System.Windows.Forms.CheckBox();
            this.checkBoxIMU = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxImuRange = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxImuLeftID = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxImuRightID = new System.Windows.Forms.TextBox();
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
            this.label1.Text = "Sensor distance";
            // 
            // textBoxSensorDistance
            // 
            this.textBoxSensorDistance.Location = new System.Drawing.Point(190, 12);
            this.textBoxSensorDistance.Name = "textBoxSensorDistance";
            this.textBoxSensorDistance.Size = new System.Drawing.Size(100, 23);
            // 
            // labelSensorDistanceUnit
            // 
            this.labelSensorDistanceUnit.AutoSize = true;
            this.labelSensorDistanceUnit.Location = new System.Drawing.Point(296, 15);
            this.labelSensorDistanceUnit.Name = "labelSensorDistanceUnit";
            this.labelSensorDistanceUnit.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "Pixel overlap";
            // 
            // textBoxPixelOverlap
            // 
            this.textBoxPixelOverlap.Location = new System.Drawing.Point(190, 40);
            this.textBoxPixelOverlap.Name = "textBoxPixelOverlap";
            this.textBoxPixelOverlap.Size = new System.Drawing.Size(100, 23);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Text = "Sensor angle (deg)";
            // 
            // textBoxSensorAngle
            // 
            this.textBoxSensorAngle.Location = new System.Drawing.Point(190, 68);
            this.textBoxSensorAngle.Name = "textBoxSensorAngle";
            this.textBoxSensorAngle.Size = new System.Drawing.Size(100, 23);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Text = "Sensor elevation left";
            // 
            // textBoxElevationLeft
            // 
            this.textBoxElevationLeft.Location = new System.Drawing.Point(190, 96);
            this.textBoxElevationLeft.Name = "textBoxElevationLeft";
            this.textBoxElevationLeft.Size = new System.Drawing.Size(100, 23);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 127);
            this.label5.Name = "label5";
            this.label5.Text = "Sensor elevation right";
            // 
            // textBoxElevationRight
            // 
            this.textBoxElevationRight.Location = new System.Drawing.Point(190, 124);
            this.textBoxElevationRight.Name = "textBoxElevationRight";
            this.textBoxElevationRight.Size = new System.Drawing.Size(100, 23);
            // 
            // buttonDetect
            // 
            this.buttonDetect.Location = new System.Drawing.Point(296, 96);
            this.buttonDetect.Name = "buttonDetect";
            this.buttonDetect.Size = new System.Drawing.Size(80, 23);
            this.buttonDetect.Text = "Detect";
            this.buttonDetect.Click += new System.EventHandler(this.buttonDetect_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 155);
            this.label6.Name = "label6";
            this.label6.Text = "Safe speed";
            // 
            // textBoxSafeSpeed
            // 
            this.textBoxSafeSpeed.Location = new System.Drawing.Point(190, 152);
            this.textBoxSafeSpeed.Name = "textBoxSafeSpeed";
            this.textBoxSafeSpeed.Size = new System.Drawing.Size(100, 23);
            // 
            // labelSafeSpeedUnit
            // 
            this.labelSafeSpeedUnit.AutoSize = true;
            this.labelSafeSpeedUnit.Location = new System.Drawing.Point(296, 155);
            this.labelSafeSpeedUnit.Name = "labelSafeSpeedUnit";
            this.labelSafeSpeedUnit.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 183);
            this.label7.Name = "label7";
            this.label7.Text = "Longitudinal offset";
            // 
            // textBoxLongitudinalOffset
            // 
            this.textBoxLongitudinalOffset.Location = new System.Drawing.Point(190, 180);
            this.textBoxLongitudinalOffset.Name = "textBoxLongitudinalOffset";
            this.textBoxLongitudinalOffset.Size = new System.Drawing.Size(100, 23);
            // 
            // labelLongitudinalOffsetUnit
            // 
            this.labelLongitudinalOffsetUnit.AutoSize = true;
            this.labelLongitudinalOffsetUnit.Location = new System.Drawing.Point(296, 183);
            this.labelLongitudinalOffsetUnit.Name = "labelLongitudinalOffsetUnit";
            this.labelLongitudinalOffsetUnit.Text = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 211);
            this.label8.Name = "label8";
            this.label8.Text = "Disk space warning (GB)";
            // 
            // textBoxDiskSpaceWarning
            // 
            this.textBoxDiskSpaceWarning.Location = new System.Drawing.Point(190, 208);
            this.textBoxDiskSpaceWarning.Name = "textBoxDiskSpaceWarning";
            this.textBoxDiskSpaceWarning.Size = new System.Drawing.Size(100, 23);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 239);
            this.label9.Name = "label9";
            this.label9.Text = "License code";
            // 
            // textBoxLicenseCode
            // 
            this.textBoxLicenseCode.Location = new System.Drawing.Point(190, 236);
            this.textBoxLicenseCode.Name = "textBoxLicenseCode";
            this.textBoxLicenseCode.Size = new System.Drawing.Size(186, 23);
            // 
            // checkBoxAGC
            // 
            this.checkBoxAGC.AutoSize = true;
            this.checkBoxAGC.Location = new System.Drawing.Point(12, 264);
            this.checkBoxAGC.Name = "checkBoxAGC";
            this.checkBoxAGC.Text = "AGC";
            // 
            // checkBoxAEC
            // 
            this.checkBoxAEC.AutoSize = true;
            this.checkBoxAEC.Location = new System.Drawing.Point(100, 264);
            this.checkBoxAEC.Name = "checkBoxAEC";
            this.checkBoxAEC.Text = "AEC";
            // 
            // checkBoxAWC
            // 
            this.checkBoxAWC.AutoSize = true;
            this.checkBoxAWC.Location = new System.Drawing.Point(190, 264);
            this.checkBoxAWC.Name = "checkBoxAWC";
            this.checkBoxAWC.Text = "AWC";
            // 
            // checkBoxIMU
            // 
            this.checkBoxIMU.AutoSize = true;
            this.checkBoxIMU.Location = new System.Drawing.Point(12, 292);
            this.checkBoxIMU.Name = "checkBoxIMU";
            this.checkBoxIMU.Text = "IMU";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 323);
            this.label10.Name = "label10";
            this.label10.Text = "IMU range (g)";
            // 
            // textBoxImuRange
            // 
            this.textBoxImuRange.Location = new System.Drawing.Point(190, 320);
            this.textBoxImuRange.Name = "textBoxImuRange";
            this.textBoxImuRange.Size = new System.Drawing.Size(100, 23);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 351);
            this.label11.Name = "label11";
            this.label11.Text = "IMU left ID";
            // 
            // textBoxImuLeftID
            // 
            this.textBoxImuLeftID.Location = new System.Drawing.Point(190, 348);
            this.textBoxImuLeftID.Name = "textBoxImuLeftID";
            this.textBoxImuLeftID.Size = new System.Drawing.Size(100, 23);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 379);
            this.label12.Name = "label12";
            this.label12.Text = "IMU right ID";
            // 
            // textBoxImuRightID
            // 
            this.textBoxImuRightID.Location = new System.Drawing.Point(190, 376);
            this.textBoxImuRightID.Name = "textBoxImuRightID";
            this.textBoxImuRightID.Size = new System.Drawing.Size(100, 23);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(206, 404);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(296, 404);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 23);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // PELTATIASetup
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(390, 432);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxSensorDistance);
            this.Controls.Add(this.labelSensorDistanceUnit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxPixelOverlap);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxSensorAngle);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxElevationLeft);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxElevationRight);
            this.Controls.Add(this.buttonDetect);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxSafeSpeed);
            this.Controls.Add(this.labelSafeSpeedUnit);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxLongitudinalOffset);
            this.Controls.Add(this.labelLongitudinalOffsetUnit);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxDiskSpaceWarning);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxLicenseCode);
            this.Controls.Add(this.checkBoxAGC);
            this.Controls.Add(this.checkBoxAEC);
            this.Controls.Add(this.checkBoxAWC);
            this.Controls.Add(this.checkBoxIMU);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxImuRange);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBoxImuLeftID);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textBoxImuRightID);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PELTATIASetup";
            this.Text = "Setup";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Setup_FormClosing);
            this.Load += new System.EventHandler(this.Setup_Load);
            this.VisibleChanged += new System.EventHandler(this.Setup_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxSensorDistance;
        private System.Windows.Forms.Label labelSensorDistanceUnit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxPixelOverlap;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxSensorAngle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxElevationLeft;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxElevationRight;
        private System.Windows.Forms.Button buttonDetect;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxSafeSpeed;
        private System.Windows.Forms.Label labelSafeSpeedUnit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxLongitudinalOffset;
        private System.Windows.Forms.Label labelLongitudinalOffsetUnit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxDiskSpaceWarning;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxLicenseCode;
        private System.Windows.Forms.CheckBox checkBoxAGC;
        private System.Windows.Forms.CheckBox checkBoxAEC;
        private System.Windows.Forms.CheckBox checkBoxAWC;
        private System.Windows.Forms.CheckBox checkBoxIMU;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxImuRange;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxImuLeftID;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxImuRightID;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
