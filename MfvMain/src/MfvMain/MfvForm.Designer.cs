namespace MfvMain
{
    partial class MfvForm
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
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.controlPanel1 = new MfvMain.Controls.ControlPanel();
            this.allowRecordingLabel = new System.Windows.Forms.Label();
            this.setupControl1 = new MfvMain.Controls.SetupControl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // controlPanel1
            // 
            this.controlPanel1.Location = new System.Drawing.Point(8, 8);
            this.controlPanel1.Name = "controlPanel1";
            this.controlPanel1.Size = new System.Drawing.Size(706, 46);
            this.controlPanel1.TabIndex = 0;
            this.controlPanel1.ConnectClick += new System.EventHandler(this.controlPanel1_ConnectClick);
            this.controlPanel1.DisconnectClick += new System.EventHandler(this.controlPanel1_DisconnectClick);
            this.controlPanel1.NewFileClick += new System.EventHandler(this.controlPanel1_NewFileClick);
            this.controlPanel1.ArmClick += new System.EventHandler(this.controlPanel1_ArmClick);
            this.controlPanel1.RecordClick += new System.EventHandler(this.controlPanel1_RecordClick);
            this.controlPanel1.StopClick += new System.EventHandler(this.controlPanel1_StopClick);
            // 
            // allowRecordingLabel
            // 
            this.allowRecordingLabel.AutoSize = true;
            this.allowRecordingLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.allowRecordingLabel.Location = new System.Drawing.Point(12, 60);
            this.allowRecordingLabel.Name = "allowRecordingLabel";
            this.allowRecordingLabel.TabIndex = 1;
            // 
            // setupControl1
            // 
            this.setupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.setupControl1.Location = new System.Drawing.Point(8, 80);
            this.setupControl1.Name = "setupControl1";
            this.setupControl1.Size = new System.Drawing.Size(706, 300);
            this.setupControl1.TabIndex = 2;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 389);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(722, 22);
            this.statusStrip1.TabIndex = 3;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // MfvForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 411);
            this.Controls.Add(this.controlPanel1);
            this.Controls.Add(this.allowRecordingLabel);
            this.Controls.Add(this.setupControl1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "MfvForm";
            this.Text = "MFV";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MfvForm_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Timer timer1;
        private MfvMain.Controls.ControlPanel controlPanel1;
        private System.Windows.Forms.Label allowRecordingLabel;
        private MfvMain.Controls.SetupControl setupControl1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    }
}
