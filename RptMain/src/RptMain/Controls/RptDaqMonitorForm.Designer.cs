namespace RptMain.Controls
{
    partial class RptDaqMonitorForm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.plotHelpLabel = new System.Windows.Forms.Label();
            this.ZeroRef1 = new System.Windows.Forms.Label();
            this.ZeroRef1Label = new System.Windows.Forms.Label();
            this.SpareAnalog2 = new System.Windows.Forms.Label();
            this.BatteryLevel = new System.Windows.Forms.Label();
            this.SpareAnalog2Label = new System.Windows.Forms.Label();
            this.Acc1AxisWheelRightLabel = new System.Windows.Forms.Label();
            this.Acc1AxisWheelLeftLabel = new System.Windows.Forms.Label();
            this.BatteryLevelLabel = new System.Windows.Forms.Label();
            this.rawDataCheckBox = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.okButton = new System.Windows.Forms.Button();
            this.Acc1AxisWheelLeft = new System.Windows.Forms.Label();
            this.Acc1AxisWheelRight = new System.Windows.Forms.Label();
            this.DigitalInputs = new System.Windows.Forms.Label();
            this.DigitalInputsLabel = new System.Windows.Forms.Label();
            this.BoardTemperature = new System.Windows.Forms.Label();
            this.BoardTemperatureLabel = new System.Windows.Forms.Label();
            this.EncoderLeft = new System.Windows.Forms.Label();
            this.EncoderRight = new System.Windows.Forms.Label();
            this.EncoderLeftLabel = new System.Windows.Forms.Label();
            this.EncoderRightLabel = new System.Windows.Forms.Label();
            this.Supply5V = new System.Windows.Forms.Label();
            this.Supply3V3 = new System.Windows.Forms.Label();
            this.Supply5VLabel = new System.Windows.Forms.Label();
            this.Supply3V3Label = new System.Windows.Forms.Label();
            this.AirTempOutside = new System.Windows.Forms.Label();
            this.AirTempOutsideLabel = new System.Windows.Forms.Label();
            this.AirTempAtCeiling = new System.Windows.Forms.Label();
            this.AirTempBeamFront = new System.Windows.Forms.Label();
            this.AirTempBeamMiddle = new System.Windows.Forms.Label();
            this.AirTempBeamRear = new System.Windows.Forms.Label();
            this.AirTempAtCeilingLabel = new System.Windows.Forms.Label();
            this.AirTempBeamFrontLabel = new System.Windows.Forms.Label();
            this.AirTempBeamMiddleLabel = new System.Windows.Forms.Label();
            this.AirTempBeamRearLabel = new System.Windows.Forms.Label();
            this.Kistler4 = new System.Windows.Forms.Label();
            this.Kistler3 = new System.Windows.Forms.Label();
            this.Kistler2 = new System.Windows.Forms.Label();
            this.Kistler1 = new System.Windows.Forms.Label();
            this.Kistler4Label = new System.Windows.Forms.Label();
            this.Kistler3Label = new System.Windows.Forms.Label();
            this.Kistler2Label = new System.Windows.Forms.Label();
            this.Kistler1Label = new System.Windows.Forms.Label();
            this.IrTemp = new System.Windows.Forms.Label();
            this.IrTempLabel = new System.Windows.Forms.Label();
            this.LoadCellLeft = new System.Windows.Forms.Label();
            this.LoadCellLeftLabel = new System.Windows.Forms.Label();
            this.LoadCellRight = new System.Windows.Forms.Label();
            this.LoadCellRightLabel = new System.Windows.Forms.Label();
            this.axis3acc3groupBox = new System.Windows.Forms.GroupBox();
            this.Acc3AxisBeamFrontZ = new System.Windows.Forms.Label();
            this.Acc3AxisBeamFrontY = new System.Windows.Forms.Label();
            this.Acc3AxisBeamFrontX = new System.Windows.Forms.Label();
            this.Acc3AxisBeamFrontZLabel = new System.Windows.Forms.Label();
            this.Acc3AxisBeamFrontYLabel = new System.Windows.Forms.Label();
            this.Acc3AxisBeamFrontXLabel = new System.Windows.Forms.Label();
            this.axis3acc2groupBox = new System.Windows.Forms.GroupBox();
            this.Acc3AxisBeamMiddleZ = new System.Windows.Forms.Label();
            this.Acc3AxisBeamMiddleY = new System.Windows.Forms.Label();
            this.Acc3AxisBeamMiddleX = new System.Windows.Forms.Label();
            this.Acc3AxisBeamMiddleZLabel = new System.Windows.Forms.Label();
            this.Acc3AxisBeamMiddleYLabel = new System.Windows.Forms.Label();
            this.Acc3AxisBeamMiddleXLabel = new System.Windows.Forms.Label();
            this.axis3acc1groupBox = new System.Windows.Forms.GroupBox();
            this.Acc3AxisBeamRearZ = new System.Windows.Forms.Label();
            this.Acc3AxisBeamRearY = new System.Windows.Forms.Label();
            this.Acc3AxisBeamRearX = new System.Windows.Forms.Label();
            this.Acc3AxisBeamRearZLabel = new System.Windows.Forms.Label();
            this.Acc3AxisBeamRearYLabel = new System.Windows.Forms.Label();
            this.Acc3AxisBeamRearXLabel = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.axis3acc3groupBox.SuspendLayout();
            this.axis3acc2groupBox.SuspendLayout();
            this.axis3acc1groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.plotHelpLabel);
            this.panel1.Controls.Add(this.ZeroRef1);
            this.panel1.Controls.Add(this.ZeroRef1Label);
            this.panel1.Controls.Add(this.SpareAnalog2);
            this.panel1.Controls.Add(this.BatteryLevel);
            this.panel1.Controls.Add(this.SpareAnalog2Label);
            this.panel1.Controls.Add(this.Acc1AxisWheelRightLabel);
            this.panel1.Controls.Add(this.Acc1AxisWheelLeftLabel);
            this.panel1.Controls.Add(this.BatteryLevelLabel);
            this.panel1.Controls.Add(this.rawDataCheckBox);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Controls.Add(this.Acc1AxisWheelLeft);
            this.panel1.Controls.Add(this.Acc1AxisWheelRight);
            this.panel1.Controls.Add(this.DigitalInputs);
            this.panel1.Controls.Add(this.DigitalInputsLabel);
            this.panel1.Controls.Add(this.BoardTemperature);
            this.panel1.Controls.Add(this.BoardTemperatureLabel);
            this.panel1.Controls.Add(this.EncoderLeft);
            this.panel1.Controls.Add(this.EncoderRight);
            this.panel1.Controls.Add(this.EncoderLeftLabel);
            this.panel1.Controls.Add(this.EncoderRightLabel);
            this.panel1.Controls.Add(this.Supply5V);
            this.panel1.Controls.Add(this.Supply3V3);
            this.panel1.Controls.Add(this.Supply5VLabel);
            this.panel1.Controls.Add(this.Supply3V3Label);
            this.panel1.Controls.Add(this.AirTempOutside);
            this.panel1.Controls.Add(this.AirTempOutsideLabel);
            this.panel1.Controls.Add(this.AirTempAtCeiling);
            this.panel1.Controls.Add(this.AirTempBeamFront);
            this.panel1.Controls.Add(this.AirTempBeamMiddle);
            this.panel1.Controls.Add(this.AirTempBeamRear);
            this.panel1.Controls.Add(this.AirTempAtCeilingLabel);
            this.panel1.Controls.Add(this.AirTempBeamFrontLabel);
            this.panel1.Controls.Add(this.AirTempBeamMiddleLabel);
            this.panel1.Controls.Add(this.AirTempBeamRearLabel);
            this.panel1.Controls.Add(this.Kistler4);
            this.panel1.Controls.Add(this.Kistler3);
            this.panel1.Controls.Add(this.Kistler2);
            this.panel1.Controls.Add(this.Kistler1);
            this.panel1.Controls.Add(this.Kistler4Label);
            this.panel1.Controls.Add(this.Kistler3Label);
            this.panel1.Controls.Add(this.Kistler2Label);
            this.panel1.Controls.Add(this.Kistler1Label);
            this.panel1.Controls.Add(this.IrTemp);
            this.panel1.Controls.Add(this.IrTempLabel);
            this.panel1.Controls.Add(this.LoadCellLeft);
            this.panel1.Controls.Add(this.LoadCellLeftLabel);
            this.panel1.Controls.Add(this.LoadCellRight);
            this.panel1.Controls.Add(this.LoadCellRightLabel);
            this.panel1.Controls.Add(this.axis3acc3groupBox);
            this.panel1.Controls.Add(this.axis3acc2groupBox);
            this.panel1.Controls.Add(this.axis3acc1groupBox);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(769, 586);
            this.panel1.TabIndex = 0;
            // 
            // plotHelpLabel
            // 
            this.plotHelpLabel.AutoSize = true;
            this.plotHelpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.plotHelpLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.plotHelpLabel.Location = new System.Drawing.Point(32, 288);
            this.plotHelpLabel.Name = "plotHelpLabel";
            this.plotHelpLabel.Size = new System.Drawing.Size(189, 20);
            this.plotHelpLabel.TabIndex = 64;
            this.plotHelpLabel.Text = "Click on field name to plot";
            // 
            // ZeroRef1
            // 
            this.ZeroRef1.AutoSize = true;
            this.ZeroRef1.Location = new System.Drawing.Point(525, 204);
            this.ZeroRef1.Name = "ZeroRef1";
            this.ZeroRef1.Size = new System.Drawing.Size(13, 13);
            this.ZeroRef1.TabIndex = 60;
            this.ZeroRef1.Text = "5";
            // 
            // ZeroRef1Label
            // 
            this.ZeroRef1Label.AutoSize = true;
            this.ZeroRef1Label.Location = new System.Drawing.Point(436, 203);
            this.ZeroRef1Label.Name = "ZeroRef1Label";
            this.ZeroRef1Label.Size = new System.Drawing.Size(71, 13);
            this.ZeroRef1Label.TabIndex = 56;
            this.ZeroRef1Label.Text = "Zero Ref Avg";
            // 
            // SpareAnalog2
            // 
            this.SpareAnalog2.AutoSize = true;
            this.SpareAnalog2.Location = new System.Drawing.Point(699, 134);
            this.SpareAnalog2.Name = "SpareAnalog2";
            this.SpareAnalog2.Size = new System.Drawing.Size(13, 13);
            this.SpareAnalog2.TabIndex = 55;
            this.SpareAnalog2.Text = "5";
            // 
            // BatteryLevel
            // 
            this.BatteryLevel.AutoSize = true;
            this.BatteryLevel.Location = new System.Drawing.Point(699, 112);
            this.BatteryLevel.Name = "BatteryLevel";
            this.BatteryLevel.Size = new System.Drawing.Size(13, 13);
            this.BatteryLevel.TabIndex = 54;
            this.BatteryLevel.Text = "5";
            // 
            // SpareAnalog2Label
            // 
            this.SpareAnalog2Label.AutoSize = true;
            this.SpareAnalog2Label.Location = new System.Drawing.Point(611, 134);
            this.SpareAnalog2Label.Name = "SpareAnalog2Label";
            this.SpareAnalog2Label.Size = new System.Drawing.Size(80, 13);
            this.SpareAnalog2Label.TabIndex = 53;
            this.SpareAnalog2Label.Text = "Spare Analog 2";
            this.toolTip1.SetToolTip(this.SpareAnalog2Label, "Spare Analog 2");
            // 
            // Acc1AxisWheelRightLabel
            // 
            this.Acc1AxisWheelRightLabel.AutoSize = true;
            this.Acc1AxisWheelRightLabel.Location = new System.Drawing.Point(476, 23);
            this.Acc1AxisWheelRightLabel.Name = "Acc1AxisWheelRightLabel";
            this.Acc1AxisWheelRightLabel.Size = new System.Drawing.Size(119, 13);
            this.Acc1AxisWheelRightLabel.TabIndex = 46;
            this.Acc1AxisWheelRightLabel.Text = "1 Axis Acc Wheel Right";
            // 
            // Acc1AxisWheelLeftLabel
            // 
            this.Acc1AxisWheelLeftLabel.AutoSize = true;
            this.Acc1AxisWheelLeftLabel.Location = new System.Drawing.Point(476, 43);
            this.Acc1AxisWheelLeftLabel.Name = "Acc1AxisWheelLeftLabel";
            this.Acc1AxisWheelLeftLabel.Size = new System.Drawing.Size(112, 13);
            this.Acc1AxisWheelLeftLabel.TabIndex = 47;
            this.Acc1AxisWheelLeftLabel.Text = "1 Axis Acc Wheel Left";
            // 
            // BatteryLevelLabel
            // 
            this.BatteryLevelLabel.AutoSize = true;
            this.BatteryLevelLabel.Location = new System.Drawing.Point(611, 112);
            this.BatteryLevelLabel.Name = "BatteryLevelLabel";
            this.BatteryLevelLabel.Size = new System.Drawing.Size(69, 13);
            this.BatteryLevelLabel.TabIndex = 52;
            this.BatteryLevelLabel.Text = "Battery Level";
            this.toolTip1.SetToolTip(this.BatteryLevelLabel, "Spare Analog 1");
            // 
            // rawDataCheckBox
            // 
            this.rawDataCheckBox.AutoSize = true;
            this.rawDataCheckBox.Location = new System.Drawing.Point(668, 22);
            this.rawDataCheckBox.Name = "rawDataCheckBox";
            this.rawDataCheckBox.Size = new System.Drawing.Size(74, 17);
            this.rawDataCheckBox.TabIndex = 51;
            this.rawDataCheckBox.Text = "Raw Data";
            this.rawDataCheckBox.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(18, 276);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(748, 273);
            this.pictureBox1.TabIndex = 50;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(660, 555);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(107, 28);
            this.okButton.TabIndex = 48;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // Acc1AxisWheelLeft
            // 
            this.Acc1AxisWheelLeft.AutoSize = true;
            this.Acc1AxisWheelLeft.Location = new System.Drawing.Point(596, 43);
            this.Acc1AxisWheelLeft.Name = "Acc1AxisWheelLeft";
            this.Acc1AxisWheelLeft.Size = new System.Drawing.Size(49, 13);
            this.Acc1AxisWheelLeft.TabIndex = 45;
            this.Acc1AxisWheelLeft.Text = "axis1acc";
            // 
            // Acc1AxisWheelRight
            // 
            this.Acc1AxisWheelRight.AutoSize = true;
            this.Acc1AxisWheelRight.Location = new System.Drawing.Point(596, 23);
            this.Acc1AxisWheelRight.Name = "Acc1AxisWheelRight";
            this.Acc1AxisWheelRight.Size = new System.Drawing.Size(49, 13);
            this.Acc1AxisWheelRight.TabIndex = 44;
            this.Acc1AxisWheelRight.Text = "axis1acc";
            // 
            // DigitalInputs
            // 
            this.DigitalInputs.AutoSize = true;
            this.DigitalInputs.Location = new System.Drawing.Point(525, 225);
            this.DigitalInputs.Name = "DigitalInputs";
            this.DigitalInputs.Size = new System.Drawing.Size(50, 13);
            this.DigitalInputs.TabIndex = 43;
            this.DigitalInputs.Text = "digInputs";
            // 
            // DigitalInputsLabel
            // 
            this.DigitalInputsLabel.AutoSize = true;
            this.DigitalInputsLabel.Location = new System.Drawing.Point(436, 225);
            this.DigitalInputsLabel.Name = "DigitalInputsLabel";
            this.DigitalInputsLabel.Size = new System.Drawing.Size(68, 13);
            this.DigitalInputsLabel.TabIndex = 42;
            this.DigitalInputsLabel.Text = "Digital Inputs";
            // 
            // BoardTemperature
            // 
            this.BoardTemperature.AutoSize = true;
            this.BoardTemperature.Location = new System.Drawing.Point(326, 225);
            this.BoardTemperature.Name = "BoardTemperature";
            this.BoardTemperature.Size = new System.Drawing.Size(61, 13);
            this.BoardTemperature.TabIndex = 41;
            this.BoardTemperature.Text = "boardTemp";
            // 
            // BoardTemperatureLabel
            // 
            this.BoardTemperatureLabel.AutoSize = true;
            this.BoardTemperatureLabel.Location = new System.Drawing.Point(203, 225);
            this.BoardTemperatureLabel.Name = "BoardTemperatureLabel";
            this.BoardTemperatureLabel.Size = new System.Drawing.Size(65, 13);
            this.BoardTemperatureLabel.TabIndex = 40;
            this.BoardTemperatureLabel.Text = "Board Temp";
            // 
            // EncoderLeft
            // 
            this.EncoderLeft.AutoSize = true;
            this.EncoderLeft.Location = new System.Drawing.Point(525, 134);
            this.EncoderLeft.Name = "EncoderLeft";
            this.EncoderLeft.Size = new System.Drawing.Size(19, 13);
            this.EncoderLeft.TabIndex = 39;
            this.EncoderLeft.Text = "00";
            // 
            // EncoderRight
            // 
            this.EncoderRight.AutoSize = true;
            this.EncoderRight.Location = new System.Drawing.Point(525, 112);
            this.EncoderRight.Name = "EncoderRight";
            this.EncoderRight.Size = new System.Drawing.Size(19, 13);
            this.EncoderRight.TabIndex = 38;
            this.EncoderRight.Text = "00";
            // 
            // EncoderLeftLabel
            // 
            this.EncoderLeftLabel.AutoSize = true;
            this.EncoderLeftLabel.Location = new System.Drawing.Point(436, 134);
            this.EncoderLeftLabel.Name = "EncoderLeftLabel";
            this.EncoderLeftLabel.Size = new System.Drawing.Size(65, 13);
            this.EncoderLeftLabel.TabIndex = 37;
            this.EncoderLeftLabel.Text = "EncoderLeft";
            // 
            // EncoderRightLabel
            // 
            this.EncoderRightLabel.AutoSize = true;
            this.EncoderRightLabel.Location = new System.Drawing.Point(436, 112);
            this.EncoderRightLabel.Name = "EncoderRightLabel";
            this.EncoderRightLabel.Size = new System.Drawing.Size(72, 13);
            this.EncoderRightLabel.TabIndex = 36;
            this.EncoderRightLabel.Text = "EncoderRight";
            // 
            // Supply5V
            // 
            this.Supply5V.AutoSize = true;
            this.Supply5V.Location = new System.Drawing.Point(525, 180);
            this.Supply5V.Name = "Supply5V";
            this.Supply5V.Size = new System.Drawing.Size(13, 13);
            this.Supply5V.TabIndex = 35;
            this.Supply5V.Text = "5";
            // 
            // Supply3V3
            // 
            this.Supply3V3.AutoSize = true;
            this.Supply3V3.Location = new System.Drawing.Point(525, 157);
            this.Supply3V3.Name = "Supply3V3";
            this.Supply3V3.Size = new System.Drawing.Size(22, 13);
            this.Supply3V3.TabIndex = 34;
            this.Supply3V3.Text = "3.3";
            // 
            // Supply5VLabel
            // 
            this.Supply5VLabel.AutoSize = true;
            this.Supply5VLabel.Location = new System.Drawing.Point(436, 180);
            this.Supply5VLabel.Name = "Supply5VLabel";
            this.Supply5VLabel.Size = new System.Drawing.Size(55, 13);
            this.Supply5VLabel.TabIndex = 33;
            this.Supply5VLabel.Text = "5V Supply";
            // 
            // Supply3V3Label
            // 
            this.Supply3V3Label.AutoSize = true;
            this.Supply3V3Label.Location = new System.Drawing.Point(436, 157);
            this.Supply3V3Label.Name = "Supply3V3Label";
            this.Supply3V3Label.Size = new System.Drawing.Size(61, 13);
            this.Supply3V3Label.TabIndex = 32;
            this.Supply3V3Label.Text = "3V3 Supply";
            // 
            // AirTempOutside
            // 
            this.AirTempOutside.AutoSize = true;
            this.AirTempOutside.Location = new System.Drawing.Point(326, 203);
            this.AirTempOutside.Name = "AirTempOutside";
            this.AirTempOutside.Size = new System.Drawing.Size(67, 13);
            this.AirTempOutside.TabIndex = 31;
            this.AirTempOutside.Text = "Temp5Value";
            // 
            // AirTempOutsideLabel
            // 
            this.AirTempOutsideLabel.AutoSize = true;
            this.AirTempOutsideLabel.Location = new System.Drawing.Point(203, 203);
            this.AirTempOutsideLabel.Name = "AirTempOutsideLabel";
            this.AirTempOutsideLabel.Size = new System.Drawing.Size(82, 13);
            this.AirTempOutsideLabel.TabIndex = 30;
            this.AirTempOutsideLabel.Text = "AirTempOutside";
            // 
            // AirTempAtCeiling
            // 
            this.AirTempAtCeiling.AutoSize = true;
            this.AirTempAtCeiling.Location = new System.Drawing.Point(326, 180);
            this.AirTempAtCeiling.Name = "AirTempAtCeiling";
            this.AirTempAtCeiling.Size = new System.Drawing.Size(67, 13);
            this.AirTempAtCeiling.TabIndex = 29;
            this.AirTempAtCeiling.Text = "Temp4Value";
            // 
            // AirTempBeamFront
            // 
            this.AirTempBeamFront.AutoSize = true;
            this.AirTempBeamFront.Location = new System.Drawing.Point(326, 157);
            this.AirTempBeamFront.Name = "AirTempBeamFront";
            this.AirTempBeamFront.Size = new System.Drawing.Size(67, 13);
            this.AirTempBeamFront.TabIndex = 28;
            this.AirTempBeamFront.Text = "Temp3Value";
            // 
            // AirTempBeamMiddle
            // 
            this.AirTempBeamMiddle.AutoSize = true;
            this.AirTempBeamMiddle.Location = new System.Drawing.Point(326, 135);
            this.AirTempBeamMiddle.Name = "AirTempBeamMiddle";
            this.AirTempBeamMiddle.Size = new System.Drawing.Size(67, 13);
            this.AirTempBeamMiddle.TabIndex = 27;
            this.AirTempBeamMiddle.Text = "Temp2Value";
            // 
            // AirTempBeamRear
            // 
            this.AirTempBeamRear.AutoSize = true;
            this.AirTempBeamRear.Location = new System.Drawing.Point(326, 112);
            this.AirTempBeamRear.Name = "AirTempBeamRear";
            this.AirTempBeamRear.Size = new System.Drawing.Size(67, 13);
            this.AirTempBeamRear.TabIndex = 26;
            this.AirTempBeamRear.Text = "Temp1Value";
            // 
            // AirTempAtCeilingLabel
            // 
            this.AirTempAtCeilingLabel.AutoSize = true;
            this.AirTempAtCeilingLabel.Location = new System.Drawing.Point(204, 180);
            this.AirTempAtCeilingLabel.Name = "AirTempAtCeilingLabel";
            this.AirTempAtCeilingLabel.Size = new System.Drawing.Size(87, 13);
            this.AirTempAtCeilingLabel.TabIndex = 25;
            this.AirTempAtCeilingLabel.Text = "AirTempAtCeiling";
            // 
            // AirTempBeamFrontLabel
            // 
            this.AirTempBeamFrontLabel.AutoSize = true;
            this.AirTempBeamFrontLabel.Location = new System.Drawing.Point(203, 157);
            this.AirTempBeamFrontLabel.Name = "AirTempBeamFrontLabel";
            this.AirTempBeamFrontLabel.Size = new System.Drawing.Size(97, 13);
            this.AirTempBeamFrontLabel.TabIndex = 24;
            this.AirTempBeamFrontLabel.Text = "AirTempBeamFront";
            // 
            // AirTempBeamMiddleLabel
            // 
            this.AirTempBeamMiddleLabel.AutoSize = true;
            this.AirTempBeamMiddleLabel.Location = new System.Drawing.Point(204, 135);
            this.AirTempBeamMiddleLabel.Name = "AirTempBeamMiddleLabel";
            this.AirTempBeamMiddleLabel.Size = new System.Drawing.Size(104, 13);
            this.AirTempBeamMiddleLabel.TabIndex = 23;
            this.AirTempBeamMiddleLabel.Text = "AirTempBeamMiddle";
            // 
            // AirTempBeamRearLabel
            // 
            this.AirTempBeamRearLabel.AutoSize = true;
            this.AirTempBeamRearLabel.Location = new System.Drawing.Point(204, 112);
            this.AirTempBeamRearLabel.Name = "AirTempBeamRearLabel";
            this.AirTempBeamRearLabel.Size = new System.Drawing.Size(96, 13);
            this.AirTempBeamRearLabel.TabIndex = 22;
            this.AirTempBeamRearLabel.Text = "AirTempBeamRear";
            // 
            // Kistler4
            // 
            this.Kistler4.AutoSize = true;
            this.Kistler4.Location = new System.Drawing.Point(101, 247);
            this.Kistler4.Name = "Kistler4";
            this.Kistler4.Size = new System.Drawing.Size(68, 13);
            this.Kistler4.TabIndex = 21;
            this.Kistler4.Text = "Kistler4Value";
            // 
            // Kistler3
            // 
            this.Kistler3.AutoSize = true;
            this.Kistler3.Location = new System.Drawing.Point(101, 225);
            this.Kistler3.Name = "Kistler3";
            this.Kistler3.Size = new System.Drawing.Size(68, 13);
            this.Kistler3.TabIndex = 20;
            this.Kistler3.Text = "Kistler3Value";
            // 
            // Kistler2
            // 
            this.Kistler2.AutoSize = true;
            this.Kistler2.Location = new System.Drawing.Point(101, 203);
            this.Kistler2.Name = "Kistler2";
            this.Kistler2.Size = new System.Drawing.Size(68, 13);
            this.Kistler2.TabIndex = 19;
            this.Kistler2.Text = "Kistler2Value";
            // 
            // Kistler1
            // 
            this.Kistler1.AutoSize = true;
            this.Kistler1.Location = new System.Drawing.Point(101, 179);
            this.Kistler1.Name = "Kistler1";
            this.Kistler1.Size = new System.Drawing.Size(68, 13);
            this.Kistler1.TabIndex = 18;
            this.Kistler1.Text = "Kistler1Value";
            // 
            // Kistler4Label
            // 
            this.Kistler4Label.AutoSize = true;
            this.Kistler4Label.Location = new System.Drawing.Point(14, 247);
            this.Kistler4Label.Name = "Kistler4Label";
            this.Kistler4Label.Size = new System.Drawing.Size(41, 13);
            this.Kistler4Label.TabIndex = 17;
            this.Kistler4Label.Text = "Kistler4";
            // 
            // Kistler3Label
            // 
            this.Kistler3Label.AutoSize = true;
            this.Kistler3Label.Location = new System.Drawing.Point(13, 225);
            this.Kistler3Label.Name = "Kistler3Label";
            this.Kistler3Label.Size = new System.Drawing.Size(41, 13);
            this.Kistler3Label.TabIndex = 16;
            this.Kistler3Label.Text = "Kistler3";
            // 
            // Kistler2Label
            // 
            this.Kistler2Label.AutoSize = true;
            this.Kistler2Label.Location = new System.Drawing.Point(14, 203);
            this.Kistler2Label.Name = "Kistler2Label";
            this.Kistler2Label.Size = new System.Drawing.Size(41, 13);
            this.Kistler2Label.TabIndex = 15;
            this.Kistler2Label.Text = "Kistler2";
            // 
            // Kistler1Label
            // 
            this.Kistler1Label.AutoSize = true;
            this.Kistler1Label.Location = new System.Drawing.Point(14, 179);
            this.Kistler1Label.Name = "Kistler1Label";
            this.Kistler1Label.Size = new System.Drawing.Size(41, 13);
            this.Kistler1Label.TabIndex = 14;
            this.Kistler1Label.Text = "Kistler1";
            // 
            // IrTemp
            // 
            this.IrTemp.AutoSize = true;
            this.IrTemp.Location = new System.Drawing.Point(326, 247);
            this.IrTemp.Name = "IrTemp";
            this.IrTemp.Size = new System.Drawing.Size(67, 13);
            this.IrTemp.TabIndex = 13;
            this.IrTemp.Text = "IrTempVlaue";
            // 
            // IrTempLabel
            // 
            this.IrTempLabel.AutoSize = true;
            this.IrTempLabel.Location = new System.Drawing.Point(203, 247);
            this.IrTempLabel.Name = "IrTempLabel";
            this.IrTempLabel.Size = new System.Drawing.Size(48, 13);
            this.IrTempLabel.TabIndex = 12;
            this.IrTempLabel.Text = "IR Temp";
            // 
            // LoadCellLeft
            // 
            this.LoadCellLeft.AutoSize = true;
            this.LoadCellLeft.Location = new System.Drawing.Point(101, 134);
            this.LoadCellLeft.Name = "LoadCellLeft";
            this.LoadCellLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LoadCellLeft.Size = new System.Drawing.Size(66, 13);
            this.LoadCellLeft.TabIndex = 11;
            this.LoadCellLeft.Text = "LoadCellLeft";
            // 
            // LoadCellLeftLabel
            // 
            this.LoadCellLeftLabel.AutoSize = true;
            this.LoadCellLeftLabel.Location = new System.Drawing.Point(14, 134);
            this.LoadCellLeftLabel.Name = "LoadCellLeftLabel";
            this.LoadCellLeftLabel.Size = new System.Drawing.Size(66, 13);
            this.LoadCellLeftLabel.TabIndex = 10;
            this.LoadCellLeftLabel.Text = "LoadCellLeft";
            // 
            // LoadCellRight
            // 
            this.LoadCellRight.AutoSize = true;
            this.LoadCellRight.Location = new System.Drawing.Point(101, 112);
            this.LoadCellRight.Name = "LoadCellRight";
            this.LoadCellRight.Size = new System.Drawing.Size(73, 13);
            this.LoadCellRight.TabIndex = 9;
            this.LoadCellRight.Text = "LoadCellRight";
            // 
            // LoadCellRightLabel
            // 
            this.LoadCellRightLabel.AutoSize = true;
            this.LoadCellRightLabel.Location = new System.Drawing.Point(14, 112);
            this.LoadCellRightLabel.Name = "LoadCellRightLabel";
            this.LoadCellRightLabel.Size = new System.Drawing.Size(73, 13);
            this.LoadCellRightLabel.TabIndex = 8;
            this.LoadCellRightLabel.Text = "LoadCellRight";
            // 
            // axis3acc3groupBox
            // 
            this.axis3acc3groupBox.Controls.Add(this.Acc3AxisBeamFrontZ);
            this.axis3acc3groupBox.Controls.Add(this.Acc3AxisBeamFrontY);
            this.axis3acc3groupBox.Controls.Add(this.Acc3AxisBeamFrontX);
            this.axis3acc3groupBox.Controls.Add(this.Acc3AxisBeamFrontZLabel);
            this.axis3acc3groupBox.Controls.Add(this.Acc3AxisBeamFrontYLabel);
            this.axis3acc3groupBox.Controls.Add(this.Acc3AxisBeamFrontXLabel);
            this.axis3acc3groupBox.Location = new System.Drawing.Point(319, 3);
            this.axis3acc3groupBox.Name = "axis3acc3groupBox";
            this.axis3acc3groupBox.Size = new System.Drawing.Size(150, 88);
            this.axis3acc3groupBox.TabIndex = 7;
            this.axis3acc3groupBox.TabStop = false;
            this.axis3acc3groupBox.Text = "3 Axis Acc Front [m/s²]";
            // 
            // Acc3AxisBeamFrontZ
            // 
            this.Acc3AxisBeamFrontZ.AutoSize = true;
            this.Acc3AxisBeamFrontZ.Location = new System.Drawing.Point(41, 64);
            this.Acc3AxisBeamFrontZ.Name = "Acc3AxisBeamFrontZ";
            this.Acc3AxisBeamFrontZ.Size = new System.Drawing.Size(10, 13);
            this.Acc3AxisBeamFrontZ.TabIndex = 5;
            this.Acc3AxisBeamFrontZ.Text = "-";
            // 
            // Acc3AxisBeamFrontY
            // 
            this.Acc3AxisBeamFrontY.AutoSize = true;
            this.Acc3AxisBeamFrontY.Location = new System.Drawing.Point(41, 42);
            this.Acc3AxisBeamFrontY.Name = "Acc3AxisBeamFrontY";
            this.Acc3AxisBeamFrontY.Size = new System.Drawing.Size(10, 13);
            this.Acc3AxisBeamFrontY.TabIndex = 4;
            this.Acc3AxisBeamFrontY.Text = "-";
            // 
            // Acc3AxisBeamFrontX
            // 
            this.Acc3AxisBeamFrontX.AutoSize = true;
            this.Acc3AxisBeamFrontX.Location = new System.Drawing.Point(41, 20);
            this.Acc3AxisBeamFrontX.Name = "Acc3AxisBeamFrontX";
            this.Acc3AxisBeamFrontX.Size = new System.Drawing.Size(10, 13);
            this.Acc3AxisBeamFrontX.TabIndex = 3;
            this.Acc3AxisBeamFrontX.Text = "-";
            // 
            // Acc3AxisBeamFrontZLabel
            // 
            this.Acc3AxisBeamFrontZLabel.AutoSize = true;
            this.Acc3AxisBeamFrontZLabel.Location = new System.Drawing.Point(7, 64);
            this.Acc3AxisBeamFrontZLabel.Name = "Acc3AxisBeamFrontZLabel";
            this.Acc3AxisBeamFrontZLabel.Size = new System.Drawing.Size(14, 13);
            this.Acc3AxisBeamFrontZLabel.TabIndex = 2;
            this.Acc3AxisBeamFrontZLabel.Text = "Z";
            // 
            // Acc3AxisBeamFrontYLabel
            // 
            this.Acc3AxisBeamFrontYLabel.AutoSize = true;
            this.Acc3AxisBeamFrontYLabel.Location = new System.Drawing.Point(7, 42);
            this.Acc3AxisBeamFrontYLabel.Name = "Acc3AxisBeamFrontYLabel";
            this.Acc3AxisBeamFrontYLabel.Size = new System.Drawing.Size(14, 13);
            this.Acc3AxisBeamFrontYLabel.TabIndex = 1;
            this.Acc3AxisBeamFrontYLabel.Text = "Y";
            // 
            // Acc3AxisBeamFrontXLabel
            // 
            this.Acc3AxisBeamFrontXLabel.AutoSize = true;
            this.Acc3AxisBeamFrontXLabel.Location = new System.Drawing.Point(7, 20);
            this.Acc3AxisBeamFrontXLabel.Name = "Acc3AxisBeamFrontXLabel";
            this.Acc3AxisBeamFrontXLabel.Size = new System.Drawing.Size(14, 13);
            this.Acc3AxisBeamFrontXLabel.TabIndex = 0;
            this.Acc3AxisBeamFrontXLabel.Text = "X";
            // 
            // axis3acc2groupBox
            // 
            this.axis3acc2groupBox.Controls.Add(this.Acc3AxisBeamMiddleZ);
            this.axis3acc2groupBox.Controls.Add(this.Acc3AxisBeamMiddleY);
            this.axis3acc2groupBox.Controls.Add(this.Acc3AxisBeamMiddleX);
            this.axis3acc2groupBox.Controls.Add(this.Acc3AxisBeamMiddleZLabel);
            this.axis3acc2groupBox.Controls.Add(this.Acc3AxisBeamMiddleYLabel);
            this.axis3acc2groupBox.Controls.Add(this.Acc3AxisBeamMiddleXLabel);
            this.axis3acc2groupBox.Location = new System.Drawing.Point(163, 3);
            this.axis3acc2groupBox.Name = "axis3acc2groupBox";
            this.axis3acc2groupBox.Size = new System.Drawing.Size(150, 88);
            this.axis3acc2groupBox.TabIndex = 6;
            this.axis3acc2groupBox.TabStop = false;
            this.axis3acc2groupBox.Text = "3 Axis Acc Middle [m/s²]";
            // 
            // Acc3AxisBeamMiddleZ
            // 
            this.Acc3AxisBeamMiddleZ.AutoSize = true;
            this.Acc3AxisBeamMiddleZ.Location = new System.Drawing.Point(41, 64);
            this.Acc3AxisBeamMiddleZ.Name = "Acc3AxisBeamMiddleZ";
            this.Acc3AxisBeamMiddleZ.Size = new System.Drawing.Size(10, 13);
            this.Acc3AxisBeamMiddleZ.TabIndex = 5;
            this.Acc3AxisBeamMiddleZ.Text = "-";
            // 
            // Acc3AxisBeamMiddleY
            // 
            this.Acc3AxisBeamMiddleY.AutoSize = true;
            this.Acc3AxisBeamMiddleY.Location = new System.Drawing.Point(41, 42);
            this.Acc3AxisBeamMiddleY.Name = "Acc3AxisBeamMiddleY";
            this.Acc3AxisBeamMiddleY.Size = new System.Drawing.Size(10, 13);
            this.Acc3AxisBeamMiddleY.TabIndex = 4;
            this.Acc3AxisBeamMiddleY.Text = "-";
            // 
            // Acc3AxisBeamMiddleX
            // 
            this.Acc3AxisBeamMiddleX.AutoSize = true;
            this.Acc3AxisBeamMiddleX.Location = new System.Drawing.Point(41, 20);
            this.Acc3AxisBeamMiddleX.Name = "Acc3AxisBeamMiddleX";
            this.Acc3AxisBeamMiddleX.Size = new System.Drawing.Size(10, 13);
            this.Acc3AxisBeamMiddleX.TabIndex = 3;
            this.Acc3AxisBeamMiddleX.Text = "-";
            // 
            // Acc3AxisBeamMiddleZLabel
            // 
            this.Acc3AxisBeamMiddleZLabel.AutoSize = true;
            this.Acc3AxisBeamMiddleZLabel.Location = new System.Drawing.Point(7, 64);
            this.Acc3AxisBeamMiddleZLabel.Name = "Acc3AxisBeamMiddleZLabel";
            this.Acc3AxisBeamMiddleZLabel.Size = new System.Drawing.Size(14, 13);
            this.Acc3AxisBeamMiddleZLabel.TabIndex = 2;
            this.Acc3AxisBeamMiddleZLabel.Text = "Z";
            // 
            // Acc3AxisBeamMiddleYLabel
            // 
            this.Acc3AxisBeamMiddleYLabel.AutoSize = true;
            this.Acc3AxisBeamMiddleYLabel.Location = new System.Drawing.Point(7, 42);
            this.Acc3AxisBeamMiddleYLabel.Name = "Acc3AxisBeamMiddleYLabel";
            this.Acc3AxisBeamMiddleYLabel.Size = new System.Drawing.Size(14, 13);
            this.Acc3AxisBeamMiddleYLabel.TabIndex = 1;
            this.Acc3AxisBeamMiddleYLabel.Text = "Y";
            // 
            // Acc3AxisBeamMiddleXLabel
            // 
            this.Acc3AxisBeamMiddleXLabel.AutoSize = true;
            this.Acc3AxisBeamMiddleXLabel.Location = new System.Drawing.Point(7, 20);
            this.Acc3AxisBeamMiddleXLabel.Name = "Acc3AxisBeamMiddleXLabel";
            this.Acc3AxisBeamMiddleXLabel.Size = new System.Drawing.Size(14, 13);
            this.Acc3AxisBeamMiddleXLabel.TabIndex = 0;
            this.Acc3AxisBeamMiddleXLabel.Text = "X";
            // 
            // axis3acc1groupBox
            // 
            this.axis3acc1groupBox.Controls.Add(this.Acc3AxisBeamRearZ);
            this.axis3acc1groupBox.Controls.Add(this.Acc3AxisBeamRearY);
            this.axis3acc1groupBox.Controls.Add(this.Acc3AxisBeamRearX);
            this.axis3acc1groupBox.Controls.Add(this.Acc3AxisBeamRearZLabel);
            this.axis3acc1groupBox.Controls.Add(this.Acc3AxisBeamRearYLabel);
            this.axis3acc1groupBox.Controls.Add(this.Acc3AxisBeamRearXLabel);
            this.axis3acc1groupBox.Location = new System.Drawing.Point(7, 3);
            this.axis3acc1groupBox.Name = "axis3acc1groupBox";
            this.axis3acc1groupBox.Size = new System.Drawing.Size(150, 88);
            this.axis3acc1groupBox.TabIndex = 2;
            this.axis3acc1groupBox.TabStop = false;
            this.axis3acc1groupBox.Text = "3 Axis Acc Rear [m/s²]";
            // 
            // Acc3AxisBeamRearZ
            // 
            this.Acc3AxisBeamRearZ.AutoSize = true;
            this.Acc3AxisBeamRearZ.Location = new System.Drawing.Point(41, 64);
            this.Acc3AxisBeamRearZ.Name = "Acc3AxisBeamRearZ";
            this.Acc3AxisBeamRearZ.Size = new System.Drawing.Size(10, 13);
            this.Acc3AxisBeamRearZ.TabIndex = 5;
            this.Acc3AxisBeamRearZ.Text = "-";
            // 
            // Acc3AxisBeamRearY
            // 
            this.Acc3AxisBeamRearY.AutoSize = true;
            this.Acc3AxisBeamRearY.Location = new System.Drawing.Point(41, 42);
            this.Acc3AxisBeamRearY.Name = "Acc3AxisBeamRearY";
            this.Acc3AxisBeamRearY.Size = new System.Drawing.Size(10, 13);
            this.Acc3AxisBeamRearY.TabIndex = 4;
            this.Acc3AxisBeamRearY.Text = "-";
            // 
            // Acc3AxisBeamRearX
            // 
            this.Acc3AxisBeamRearX.AutoSize = true;
            this.Acc3AxisBeamRearX.Location = new System.Drawing.Point(41, 20);
            this.Acc3AxisBeamRearX.Name = "Acc3AxisBeamRearX";
            this.Acc3AxisBeamRearX.Size = new System.Drawing.Size(10, 13);
            this.Acc3AxisBeamRearX.TabIndex = 3;
            this.Acc3AxisBeamRearX.Text = "-";
            // 
            // Acc3AxisBeamRearZLabel
            // 
            this.Acc3AxisBeamRearZLabel.AutoSize = true;
            this.Acc3AxisBeamRearZLabel.Location = new System.Drawing.Point(7, 64);
            this.Acc3AxisBeamRearZLabel.Name = "Acc3AxisBeamRearZLabel";
            this.Acc3AxisBeamRearZLabel.Size = new System.Drawing.Size(14, 13);
            this.Acc3AxisBeamRearZLabel.TabIndex = 2;
            this.Acc3AxisBeamRearZLabel.Text = "Z";
            // 
            // Acc3AxisBeamRearYLabel
            // 
            this.Acc3AxisBeamRearYLabel.AutoSize = true;
            this.Acc3AxisBeamRearYLabel.Location = new System.Drawing.Point(7, 42);
            this.Acc3AxisBeamRearYLabel.Name = "Acc3AxisBeamRearYLabel";
            this.Acc3AxisBeamRearYLabel.Size = new System.Drawing.Size(14, 13);
            this.Acc3AxisBeamRearYLabel.TabIndex = 1;
            this.Acc3AxisBeamRearYLabel.Text = "Y";
            // 
            // Acc3AxisBeamRearXLabel
            // 
            this.Acc3AxisBeamRearXLabel.AutoSize = true;
            this.Acc3AxisBeamRearXLabel.Location = new System.Drawing.Point(7, 20);
            this.Acc3AxisBeamRearXLabel.Name = "Acc3AxisBeamRearXLabel";
            this.Acc3AxisBeamRearXLabel.Size = new System.Drawing.Size(14, 13);
            this.Acc3AxisBeamRearXLabel.TabIndex = 0;
            this.Acc3AxisBeamRearXLabel.Text = "X";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // RptDaqMonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(793, 610);
            this.Controls.Add(this.panel1);
            this.Name = "RptDaqMonitorForm";
            this.Text = "RPT-DAQ";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.axis3acc3groupBox.ResumeLayout(false);
            this.axis3acc3groupBox.PerformLayout();
            this.axis3acc2groupBox.ResumeLayout(false);
            this.axis3acc2groupBox.PerformLayout();
            this.axis3acc1groupBox.ResumeLayout(false);
            this.axis3acc1groupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox axis3acc2groupBox;
        private System.Windows.Forms.Label Acc3AxisBeamMiddleZ;
        private System.Windows.Forms.Label Acc3AxisBeamMiddleY;
        private System.Windows.Forms.Label Acc3AxisBeamMiddleX;
        private System.Windows.Forms.Label Acc3AxisBeamMiddleZLabel;
        private System.Windows.Forms.Label Acc3AxisBeamMiddleYLabel;
        private System.Windows.Forms.Label Acc3AxisBeamMiddleXLabel;
        private System.Windows.Forms.GroupBox axis3acc1groupBox;
        private System.Windows.Forms.Label Acc3AxisBeamRearZ;
        private System.Windows.Forms.Label Acc3AxisBeamRearY;
        private System.Windows.Forms.Label Acc3AxisBeamRearX;
        private System.Windows.Forms.Label Acc3AxisBeamRearZLabel;
        private System.Windows.Forms.Label Acc3AxisBeamRearYLabel;
        private System.Windows.Forms.Label Acc3AxisBeamRearXLabel;
        private System.Windows.Forms.GroupBox axis3acc3groupBox;
        private System.Windows.Forms.Label Acc3AxisBeamFrontZ;
        private System.Windows.Forms.Label Acc3AxisBeamFrontY;
        private System.Windows.Forms.Label Acc3AxisBeamFrontX;
        private System.Windows.Forms.Label Acc3AxisBeamFrontZLabel;
        private System.Windows.Forms.Label Acc3AxisBeamFrontYLabel;
        private System.Windows.Forms.Label Acc3AxisBeamFrontXLabel;
        private System.Windows.Forms.Label IrTemp;
        private System.Windows.Forms.Label IrTempLabel;
        private System.Windows.Forms.Label LoadCellLeft;
        private System.Windows.Forms.Label LoadCellLeftLabel;
        private System.Windows.Forms.Label LoadCellRight;
        private System.Windows.Forms.Label LoadCellRightLabel;
        private System.Windows.Forms.Label Kistler4;
        private System.Windows.Forms.Label Kistler3;
        private System.Windows.Forms.Label Kistler2;
        private System.Windows.Forms.Label Kistler1;
        private System.Windows.Forms.Label Kistler4Label;
        private System.Windows.Forms.Label Kistler3Label;
        private System.Windows.Forms.Label Kistler2Label;
        private System.Windows.Forms.Label Kistler1Label;
        private System.Windows.Forms.Label AirTempAtCeiling;
        private System.Windows.Forms.Label AirTempBeamFront;
        private System.Windows.Forms.Label AirTempBeamMiddle;
        private System.Windows.Forms.Label AirTempBeamRear;
        private System.Windows.Forms.Label AirTempAtCeilingLabel;
        private System.Windows.Forms.Label AirTempBeamFrontLabel;
        private System.Windows.Forms.Label AirTempBeamMiddleLabel;
        private System.Windows.Forms.Label AirTempBeamRearLabel;
        private System.Windows.Forms.Label AirTempOutside;
        private System.Windows.Forms.Label AirTempOutsideLabel;
        private System.Windows.Forms.Label EncoderLeft;
        private System.Windows.Forms.Label EncoderRight;
        private System.Windows.Forms.Label EncoderLeftLabel;
        private System.Windows.Forms.Label EncoderRightLabel;
        private System.Windows.Forms.Label Supply5V;
        private System.Windows.Forms.Label Supply3V3;
        private System.Windows.Forms.Label Supply5VLabel;
        private System.Windows.Forms.Label Supply3V3Label;
        private System.Windows.Forms.Label BoardTemperature;
        private System.Windows.Forms.Label BoardTemperatureLabel;
        private System.Windows.Forms.Label DigitalInputs;
        private System.Windows.Forms.Label DigitalInputsLabel;
        private System.Windows.Forms.Label Acc1AxisWheelLeftLabel;
        private System.Windows.Forms.Label Acc1AxisWheelRightLabel;
        private System.Windows.Forms.Label Acc1AxisWheelLeft;
        private System.Windows.Forms.Label Acc1AxisWheelRight;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox rawDataCheckBox;
        private System.Windows.Forms.Label SpareAnalog2;
        private System.Windows.Forms.Label BatteryLevel;
        private System.Windows.Forms.Label SpareAnalog2Label;
        private System.Windows.Forms.Label BatteryLevelLabel;
        private System.Windows.Forms.Label ZeroRef1;
        private System.Windows.Forms.Label ZeroRef1Label;
        private System.Windows.Forms.Label plotHelpLabel;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
