namespace RptMain.Controls
{
    partial class ControlPanel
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
            this.connectButton = new System.Windows.Forms.Button();
            this.newFileButton = new System.Windows.Forms.Button();
            this.armButton = new System.Windows.Forms.Button();
            this.recordButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.stationLabel = new Applets.NumericLabel();
            this.SuspendLayout();
            // 
            // connectButton
            // 
            this.connectButton.Location = new System.Drawing.Point(3, 3);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(90, 64);
            this.connectButton.TabIndex = 0;
            this.connectButton.Text = "Connect";
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // newFileButton
            // 
            this.newFileButton.Location = new System.Drawing.Point(99, 3);
            this.newFileButton.Name = "newFileButton";
            this.newFileButton.Size = new System.Drawing.Size(90, 64);
            this.newFileButton.TabIndex = 1;
            this.newFileButton.Text = "New File";
            this.newFileButton.Click += new System.EventHandler(this.newFileButton_Click);
            // 
            // armButton
            // 
            this.armButton.Location = new System.Drawing.Point(195, 3);
            this.armButton.Name = "armButton";
            this.armButton.Size = new System.Drawing.Size(90, 64);
            this.armButton.TabIndex = 2;
            this.armButton.Text = "Arm";
            this.armButton.Click += new System.EventHandler(this.armButton_Click);
            // 
            // recordButton
            // 
            this.recordButton.Location = new System.Drawing.Point(291, 3);
            this.recordButton.Name = "recordButton";
            this.recordButton.Size = new System.Drawing.Size(90, 64);
            this.recordButton.TabIndex = 3;
            this.recordButton.Text = "Record";
            this.recordButton.Click += new System.EventHandler(this.recordButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(387, 3);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(90, 64);
            this.stopButton.TabIndex = 4;
            this.stopButton.Text = "Stop";
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // stationLabel
            // 
            this.stationLabel.AutoFontSize = true;
            this.stationLabel.Location = new System.Drawing.Point(483, 3);
            this.stationLabel.Name = "stationLabel";
            this.stationLabel.Size = new System.Drawing.Size(220, 64);
            this.stationLabel.TabIndex = 5;
            this.stationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ControlPanel
            // 
            this.Controls.Add(this.connectButton);
            this.Controls.Add(this.newFileButton);
            this.Controls.Add(this.armButton);
            this.Controls.Add(this.recordButton);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.stationLabel);
            this.Name = "ControlPanel";
            this.Size = new System.Drawing.Size(713, 74);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.Button newFileButton;
        private System.Windows.Forms.Button armButton;
        private System.Windows.Forms.Button recordButton;
        private System.Windows.Forms.Button stopButton;
        private Applets.NumericLabel stationLabel;
    }
}
