namespace RptMain.Controls
{
    partial class RptOptionsControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.playSoundsCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.defaultFilenameIsDateCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.recordVelocityThresholdUnitLabel = new System.Windows.Forms.Label();
            this.serialNumberTextBox = new System.Windows.Forms.TextBox();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.simulationModeCheckBox = new System.Windows.Forms.CheckBox();
            this.RowsPerGocatorFileTextBox = new System.Windows.Forms.TextBox();
            this.RowsPerGocatorFile = new System.Windows.Forms.Label();
            this.RecordVelocityThresholdTextBox = new System.Windows.Forms.TextBox();
            this.recordVelocityThresholdLabel = new System.Windows.Forms.Label();
            this.meterPerEncoderTicksTextBox = new System.Windows.Forms.TextBox();
            this.meterPerEncoderTicksLabel = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.meterPerEncoderTicksRightTextBox = new System.Windows.Forms.TextBox();
            this.meterPerEncoderTicksLeftTextBox = new System.Windows.Forms.TextBox();
            this.meterPerEncoderTicksCalTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.unitsGroupBox = new System.Windows.Forms.GroupBox();
            this.displayDegreeComboBox = new System.Windows.Forms.ComboBox();
            this.displaySiCheckBox = new System.Windows.Forms.CheckBox();
            this.displayStationUnitComboBox = new System.Windows.Forms.ComboBox();
            this.calibrationGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.signComPortComboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.startupDocumentTextBox = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.unitsGroupBox.SuspendLayout();
            this.calibrationGroupBox.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // playSoundsCheckBox
            // 
            this.playSoundsCheckBox.AutoSize = true;
            this.playSoundsCheckBox.Location = new System.Drawing.Point(9, 46);
            this.playSoundsCheckBox.Name = "playSoundsCheckBox";
            this.playSoundsCheckBox.Size = new System.Drawing.Size(85, 17);
            this.playSoundsCheckBox.TabIndex = 1;
            this.playSoundsCheckBox.Text = "Play Sounds";
            this.toolTip1.SetToolTip(this.playSoundsCheckBox, "Play sound when recording starts and stops");
            this.playSoundsCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(510, 394);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(89, 26);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // defaultFilenameIsDateCheckBox
            // 
            this.defaultFilenameIsDateCheckBox.AutoSize = true;
            this.defaultFilenameIsDateCheckBox.Location = new System.Drawing.Point(9, 69);
            this.defaultFilenameIsDateCheckBox.Name = "defaultFilenameIsDateCheckBox";
            this.defaultFilenameIsDateCheckBox.Size = new System.Drawing.Size(136, 17);
            this.defaultFilenameIsDateCheckBox.TabIndex = 3;
            this.defaultFilenameIsDateCheckBox.Text = "Default filename is date";
            this.toolTip1.SetToolTip(this.defaultFilenameIsDateCheckBox, "Use current date and time when showing new file dialog");
            this.defaultFilenameIsDateCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.languageComboBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.playSoundsCheckBox);
            this.groupBox1.Controls.Add(this.defaultFilenameIsDateCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(290, 108);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "UI";
            // 
            // languageComboBox
            // 
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.FormattingEnabled = true;
            this.languageComboBox.Items.AddRange(new object[] {
            "Bulgarian",
            "Chinese",
            "Danish",
            "English",
            "French",
            "German",
            "Korean",
            "Polish",
            "Portuguese",
            "Russian",
            "Spanish"});
            this.languageComboBox.Location = new System.Drawing.Point(168, 20);
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.Size = new System.Drawing.Size(116, 21);
            this.languageComboBox.TabIndex = 5;
            this.languageComboBox.TextChanged += new System.EventHandler(this.languageComboBox_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Language";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.recordVelocityThresholdUnitLabel);
            this.groupBox2.Controls.Add(this.serialNumberTextBox);
            this.groupBox2.Controls.Add(this.serialNumberLabel);
            this.groupBox2.Controls.Add(this.simulationModeCheckBox);
            this.groupBox2.Controls.Add(this.RowsPerGocatorFileTextBox);
            this.groupBox2.Controls.Add(this.RowsPerGocatorFile);
            this.groupBox2.Controls.Add(this.RecordVelocityThresholdTextBox);
            this.groupBox2.Controls.Add(this.recordVelocityThresholdLabel);
            this.groupBox2.Location = new System.Drawing.Point(12, 126);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(290, 167);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Recording";
            // 
            // recordVelocityThresholdUnitLabel
            // 
            this.recordVelocityThresholdUnitLabel.AutoSize = true;
            this.recordVelocityThresholdUnitLabel.Location = new System.Drawing.Point(257, 27);
            this.recordVelocityThresholdUnitLabel.Name = "recordVelocityThresholdUnitLabel";
            this.recordVelocityThresholdUnitLabel.Size = new System.Drawing.Size(24, 13);
            this.recordVelocityThresholdUnitLabel.TabIndex = 11;
            this.recordVelocityThresholdUnitLabel.Text = "unit";
            this.toolTip1.SetToolTip(this.recordVelocityThresholdUnitLabel, "Record on gocator profiles if velocity is above this value");
            // 
            // serialNumberTextBox
            // 
            this.serialNumberTextBox.Location = new System.Drawing.Point(168, 72);
            this.serialNumberTextBox.Name = "serialNumberTextBox";
            this.serialNumberTextBox.Size = new System.Drawing.Size(83, 20);
            this.serialNumberTextBox.TabIndex = 10;
            this.toolTip1.SetToolTip(this.serialNumberTextBox, "Serial Number for equipment");
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.Location = new System.Drawing.Point(6, 75);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(73, 13);
            this.serialNumberLabel.TabIndex = 9;
            this.serialNumberLabel.Text = "Serial Number";
            this.toolTip1.SetToolTip(this.serialNumberLabel, "Serial Number for equipment");
            // 
            // simulationModeCheckBox
            // 
            this.simulationModeCheckBox.AutoSize = true;
            this.simulationModeCheckBox.Location = new System.Drawing.Point(9, 100);
            this.simulationModeCheckBox.Name = "simulationModeCheckBox";
            this.simulationModeCheckBox.Size = new System.Drawing.Size(104, 17);
            this.simulationModeCheckBox.TabIndex = 8;
            this.simulationModeCheckBox.Text = "Simulation Mode";
            this.simulationModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // RowsPerGocatorFileTextBox
            // 
            this.RowsPerGocatorFileTextBox.Location = new System.Drawing.Point(168, 47);
            this.RowsPerGocatorFileTextBox.Name = "RowsPerGocatorFileTextBox";
            this.RowsPerGocatorFileTextBox.Size = new System.Drawing.Size(83, 20);
            this.RowsPerGocatorFileTextBox.TabIndex = 5;
            this.toolTip1.SetToolTip(this.RowsPerGocatorFileTextBox, "Number of profiles to store per tiff/csl-file");
            // 
            // RowsPerGocatorFile
            // 
            this.RowsPerGocatorFile.AutoSize = true;
            this.RowsPerGocatorFile.Location = new System.Drawing.Point(6, 50);
            this.RowsPerGocatorFile.Name = "RowsPerGocatorFile";
            this.RowsPerGocatorFile.Size = new System.Drawing.Size(113, 13);
            this.RowsPerGocatorFile.TabIndex = 4;
            this.RowsPerGocatorFile.Text = "Rows Per Gocator File";
            this.toolTip1.SetToolTip(this.RowsPerGocatorFile, "Number of profiles to store per tiff/csl-file");
            // 
            // RecordVelocityThresholdTextBox
            // 
            this.RecordVelocityThresholdTextBox.Location = new System.Drawing.Point(168, 24);
            this.RecordVelocityThresholdTextBox.Name = "RecordVelocityThresholdTextBox";
            this.RecordVelocityThresholdTextBox.Size = new System.Drawing.Size(83, 20);
            this.RecordVelocityThresholdTextBox.TabIndex = 3;
            this.toolTip1.SetToolTip(this.RecordVelocityThresholdTextBox, "Record on gocator profiles if velocity is above this value");
            // 
            // recordVelocityThresholdLabel
            // 
            this.recordVelocityThresholdLabel.AutoSize = true;
            this.recordVelocityThresholdLabel.Location = new System.Drawing.Point(6, 27);
            this.recordVelocityThresholdLabel.Name = "recordVelocityThresholdLabel";
            this.recordVelocityThresholdLabel.Size = new System.Drawing.Size(132, 13);
            this.recordVelocityThresholdLabel.TabIndex = 1;
            this.recordVelocityThresholdLabel.Text = "Record Velocity Threshold";
            this.toolTip1.SetToolTip(this.recordVelocityThresholdLabel, "Record on gocator profiles if velocity is above this value");
            // 
            // meterPerEncoderTicksTextBox
            // 
            this.meterPerEncoderTicksTextBox.Location = new System.Drawing.Point(184, 24);
            this.meterPerEncoderTicksTextBox.Name = "meterPerEncoderTicksTextBox";
            this.meterPerEncoderTicksTextBox.Size = new System.Drawing.Size(100, 20);
            this.meterPerEncoderTicksTextBox.TabIndex = 2;
            this.toolTip1.SetToolTip(this.meterPerEncoderTicksTextBox, "Encoder conversion");
            // 
            // meterPerEncoderTicksLabel
            // 
            this.meterPerEncoderTicksLabel.AutoSize = true;
            this.meterPerEncoderTicksLabel.Location = new System.Drawing.Point(6, 27);
            this.meterPerEncoderTicksLabel.Name = "meterPerEncoderTicksLabel";
            this.meterPerEncoderTicksLabel.Size = new System.Drawing.Size(125, 13);
            this.meterPerEncoderTicksLabel.TabIndex = 0;
            this.meterPerEncoderTicksLabel.Text = "Meter Per Encoder Ticks";
            this.toolTip1.SetToolTip(this.meterPerEncoderTicksLabel, "Encoder conversion");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Degree";
            this.toolTip1.SetToolTip(this.label3, "Station units");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Station Unit";
            this.toolTip1.SetToolTip(this.label2, "Station units");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Meter Per Encoder Ticks Right";
            this.toolTip1.SetToolTip(this.label1, "Encoder conversion");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(146, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Meter Per Encoder Ticks Left";
            this.toolTip1.SetToolTip(this.label5, "Encoder conversion");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(143, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Meter Per Encoder Ticks Cal";
            this.toolTip1.SetToolTip(this.label6, "Encoder conversion");
            // 
            // meterPerEncoderTicksRightTextBox
            // 
            this.meterPerEncoderTicksRightTextBox.Location = new System.Drawing.Point(184, 47);
            this.meterPerEncoderTicksRightTextBox.Name = "meterPerEncoderTicksRightTextBox";
            this.meterPerEncoderTicksRightTextBox.Size = new System.Drawing.Size(100, 20);
            this.meterPerEncoderTicksRightTextBox.TabIndex = 6;
            this.toolTip1.SetToolTip(this.meterPerEncoderTicksRightTextBox, "Encoder conversion");
            // 
            // meterPerEncoderTicksLeftTextBox
            // 
            this.meterPerEncoderTicksLeftTextBox.Location = new System.Drawing.Point(184, 72);
            this.meterPerEncoderTicksLeftTextBox.Name = "meterPerEncoderTicksLeftTextBox";
            this.meterPerEncoderTicksLeftTextBox.Size = new System.Drawing.Size(100, 20);
            this.meterPerEncoderTicksLeftTextBox.TabIndex = 7;
            this.toolTip1.SetToolTip(this.meterPerEncoderTicksLeftTextBox, "Encoder conversion");
            // 
            // meterPerEncoderTicksCalTextBox
            // 
            this.meterPerEncoderTicksCalTextBox.Location = new System.Drawing.Point(184, 95);
            this.meterPerEncoderTicksCalTextBox.Name = "meterPerEncoderTicksCalTextBox";
            this.meterPerEncoderTicksCalTextBox.Size = new System.Drawing.Size(100, 20);
            this.meterPerEncoderTicksCalTextBox.TabIndex = 8;
            this.toolTip1.SetToolTip(this.meterPerEncoderTicksCalTextBox, "Encoder conversion");
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Sign COM Port";
            this.toolTip1.SetToolTip(this.label7, "Serial Number for equipment");
            // 
            // unitsGroupBox
            // 
            this.unitsGroupBox.Controls.Add(this.displayDegreeComboBox);
            this.unitsGroupBox.Controls.Add(this.label3);
            this.unitsGroupBox.Controls.Add(this.displaySiCheckBox);
            this.unitsGroupBox.Controls.Add(this.displayStationUnitComboBox);
            this.unitsGroupBox.Controls.Add(this.label2);
            this.unitsGroupBox.Location = new System.Drawing.Point(308, 12);
            this.unitsGroupBox.Name = "unitsGroupBox";
            this.unitsGroupBox.Size = new System.Drawing.Size(290, 108);
            this.unitsGroupBox.TabIndex = 6;
            this.unitsGroupBox.TabStop = false;
            this.unitsGroupBox.Text = "Units DISPLAYED";
            // 
            // displayDegreeComboBox
            // 
            this.displayDegreeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.displayDegreeComboBox.FormattingEnabled = true;
            this.displayDegreeComboBox.Items.AddRange(new object[] {
            "Deg",
            "DegMin",
            "DegMinSec"});
            this.displayDegreeComboBox.Location = new System.Drawing.Point(184, 69);
            this.displayDegreeComboBox.Name = "displayDegreeComboBox";
            this.displayDegreeComboBox.Size = new System.Drawing.Size(100, 21);
            this.displayDegreeComboBox.TabIndex = 7;
            this.displayDegreeComboBox.SelectedIndexChanged += new System.EventHandler(this.displayDegreeComboBox_SelectedIndexChanged);
            // 
            // displaySiCheckBox
            // 
            this.displaySiCheckBox.AutoSize = true;
            this.displaySiCheckBox.Location = new System.Drawing.Point(6, 22);
            this.displaySiCheckBox.Name = "displaySiCheckBox";
            this.displaySiCheckBox.Size = new System.Drawing.Size(36, 17);
            this.displaySiCheckBox.TabIndex = 5;
            this.displaySiCheckBox.Text = "SI";
            this.displaySiCheckBox.UseVisualStyleBackColor = true;
            this.displaySiCheckBox.CheckedChanged += new System.EventHandler(this.displaySiCheckBox_CheckedChanged);
            // 
            // displayStationUnitComboBox
            // 
            this.displayStationUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.displayStationUnitComboBox.FormattingEnabled = true;
            this.displayStationUnitComboBox.Items.AddRange(new object[] {
            "Meter",
            "Kilometer",
            "Inch",
            "Yard",
            "Miles"});
            this.displayStationUnitComboBox.Location = new System.Drawing.Point(184, 42);
            this.displayStationUnitComboBox.Name = "displayStationUnitComboBox";
            this.displayStationUnitComboBox.Size = new System.Drawing.Size(100, 21);
            this.displayStationUnitComboBox.TabIndex = 4;
            this.displayStationUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.displayStationUnitComboBox_SelectedIndexChanged);
            // 
            // calibrationGroupBox
            // 
            this.calibrationGroupBox.Controls.Add(this.meterPerEncoderTicksCalTextBox);
            this.calibrationGroupBox.Controls.Add(this.meterPerEncoderTicksLeftTextBox);
            this.calibrationGroupBox.Controls.Add(this.meterPerEncoderTicksRightTextBox);
            this.calibrationGroupBox.Controls.Add(this.label6);
            this.calibrationGroupBox.Controls.Add(this.label5);
            this.calibrationGroupBox.Controls.Add(this.label1);
            this.calibrationGroupBox.Controls.Add(this.meterPerEncoderTicksLabel);
            this.calibrationGroupBox.Controls.Add(this.meterPerEncoderTicksTextBox);
            this.calibrationGroupBox.Location = new System.Drawing.Point(308, 126);
            this.calibrationGroupBox.Name = "calibrationGroupBox";
            this.calibrationGroupBox.Size = new System.Drawing.Size(290, 167);
            this.calibrationGroupBox.TabIndex = 7;
            this.calibrationGroupBox.TabStop = false;
            this.calibrationGroupBox.Text = "Calibration";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.startupDocumentTextBox);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.signComPortComboBox);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(308, 300);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(284, 88);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Misc";
            // 
            // signComPortComboBox
            // 
            this.signComPortComboBox.FormattingEnabled = true;
            this.signComPortComboBox.Location = new System.Drawing.Point(184, 30);
            this.signComPortComboBox.Name = "signComPortComboBox";
            this.signComPortComboBox.Size = new System.Drawing.Size(94, 21);
            this.signComPortComboBox.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Startup Document";
            this.toolTip1.SetToolTip(this.label8, "Serial Number for equipment");
            // 
            // startupDocumentTextBox
            // 
            this.startupDocumentTextBox.Location = new System.Drawing.Point(154, 56);
            this.startupDocumentTextBox.Name = "startupDocumentTextBox";
            this.startupDocumentTextBox.Size = new System.Drawing.Size(124, 20);
            this.startupDocumentTextBox.TabIndex = 9;
            this.toolTip1.SetToolTip(this.startupDocumentTextBox, "Encoder conversion");
            this.startupDocumentTextBox.TextChanged += new System.EventHandler(this.startupDocumentTextBox_TextChanged);
            // 
            // RptOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 432);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.calibrationGroupBox);
            this.Controls.Add(this.unitsGroupBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.okButton);
            this.Name = "RptOptionsControl";
            this.Text = "Options";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.unitsGroupBox.ResumeLayout(false);
            this.unitsGroupBox.PerformLayout();
            this.calibrationGroupBox.ResumeLayout(false);
            this.calibrationGroupBox.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox playSoundsCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.CheckBox defaultFilenameIsDateCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox RecordVelocityThresholdTextBox;
        private System.Windows.Forms.TextBox meterPerEncoderTicksTextBox;
        private System.Windows.Forms.Label recordVelocityThresholdLabel;
        private System.Windows.Forms.Label meterPerEncoderTicksLabel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox RowsPerGocatorFileTextBox;
        private System.Windows.Forms.Label RowsPerGocatorFile;
        private System.Windows.Forms.GroupBox unitsGroupBox;
        private System.Windows.Forms.ComboBox displayDegreeComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox displaySiCheckBox;
        private System.Windows.Forms.ComboBox displayStationUnitComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox simulationModeCheckBox;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.TextBox serialNumberTextBox;
        private System.Windows.Forms.ComboBox languageComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox calibrationGroupBox;
        private System.Windows.Forms.TextBox meterPerEncoderTicksCalTextBox;
        private System.Windows.Forms.TextBox meterPerEncoderTicksLeftTextBox;
        private System.Windows.Forms.TextBox meterPerEncoderTicksRightTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label recordVelocityThresholdUnitLabel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox signComPortComboBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox startupDocumentTextBox;
        private System.Windows.Forms.Label label8;
    }
}
