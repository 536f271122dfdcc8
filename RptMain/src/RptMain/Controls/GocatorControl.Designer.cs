namespace RptMain.Controls
{
    partial class GocatorControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listView1 = new System.Windows.Forms.ListView();
            this.sensor = new System.Windows.Forms.ColumnHeader();
            this.received = new System.Windows.Forms.ColumnHeader();
            this.recorded = new System.Windows.Forms.ColumnHeader();
            this.binFileCount = new System.Windows.Forms.ColumnHeader();
            this.sync_lost = new System.Windows.Forms.ColumnHeader();
            this.state = new System.Windows.Forms.ColumnHeader();
            this.frameIndex = new System.Windows.Forms.ColumnHeader();
            this.skips = new System.Windows.Forms.ColumnHeader();
            this.skipCount = new System.Windows.Forms.ColumnHeader();
            this.maxFrameRate = new System.Windows.Forms.ColumnHeader();
            this.RxRate = new System.Windows.Forms.ColumnHeader();
            this.PositionMm = new System.Windows.Forms.ColumnHeader();
            this.IpAddr = new System.Windows.Forms.ColumnHeader();
            this.distance = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.resetAllGocatorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.queueCountLabel = new System.Windows.Forms.Label();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.sensor,
            this.received,
            this.recorded,
            this.binFileCount,
            this.sync_lost,
            this.state,
            this.frameIndex,
            this.skips,
            this.skipCount,
            this.maxFrameRate,
            this.RxRate,
            this.PositionMm,
            this.IpAddr,
            this.distance});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1079, 210);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // sensor
            // 
            this.sensor.Text = "Sensor";
            // 
            // received
            // 
            this.received.Text = "Received";
            // 
            // recorded
            // 
            this.recorded.Text = "Recorded";
            // 
            // binFileCount
            // 
            this.binFileCount.Text = "File Count";
            // 
            // sync_lost
            // 
            this.sync_lost.Text = "Sync Lost";
            this.sync_lost.Width = 76;
            // 
            // state
            // 
            this.state.Text = "State";
            this.state.Width = 85;
            // 
            // frameIndex
            // 
            this.frameIndex.Text = "Frame Index";
            this.frameIndex.Width = 130;
            // 
            // skips
            // 
            this.skips.Text = "Skips";
            this.skips.Width = 50;
            // 
            // skipCount
            // 
            this.skipCount.Text = "Skip Count";
            this.skipCount.Width = 70;
            // 
            // maxFrameRate
            // 
            this.maxFrameRate.Text = "Max Rate";
            this.maxFrameRate.Width = 59;
            // 
            // RxRate
            // 
            this.RxRate.Text = "Rx Rate";
            this.RxRate.Width = 53;
            // 
            // PositionMm
            // 
            this.PositionMm.Text = "Position";
            this.PositionMm.Width = 50;
            // 
            // IpAddr
            // 
            this.IpAddr.Text = "IP Address";
            this.IpAddr.Width = 100;
            // 
            // distance
            // 
            this.distance.Text = "Distance";
            this.distance.Width = 70;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetAllGocatorsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(170, 26);
            // 
            // resetAllGocatorsToolStripMenuItem
            // 
            this.resetAllGocatorsToolStripMenuItem.Name = "resetAllGocatorsToolStripMenuItem";
            this.resetAllGocatorsToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.resetAllGocatorsToolStripMenuItem.Text = "Reset All Gocators";
            this.resetAllGocatorsToolStripMenuItem.Click += new System.EventHandler(this.resetAllGocatorsToolStripMenuItem_Click);
            // 
            // queueCountLabel
            // 
            this.queueCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.queueCountLabel.AutoSize = true;
            this.queueCountLabel.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.queueCountLabel.Location = new System.Drawing.Point(16, 176);
            this.queueCountLabel.Name = "queueCountLabel";
            this.queueCountLabel.Size = new System.Drawing.Size(18, 19);
            this.queueCountLabel.TabIndex = 3;
            this.queueCountLabel.Text = "0";
            // 
            // GocatorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.queueCountLabel);
            this.Controls.Add(this.listView1);
            this.Name = "GocatorControl";
            this.Size = new System.Drawing.Size(1079, 210);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader sensor;
        private System.Windows.Forms.ColumnHeader received;
        private System.Windows.Forms.ColumnHeader recorded;
        private System.Windows.Forms.ColumnHeader sync_lost;
        private System.Windows.Forms.ColumnHeader state;
        private System.Windows.Forms.ColumnHeader frameIndex;
        private System.Windows.Forms.ColumnHeader skips;
        private System.Windows.Forms.ColumnHeader skipCount;
        private System.Windows.Forms.ColumnHeader maxFrameRate;
        private System.Windows.Forms.ColumnHeader binFileCount;
        private System.Windows.Forms.ColumnHeader RxRate;
        private System.Windows.Forms.ColumnHeader PositionMm;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem resetAllGocatorsToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader IpAddr;
        private System.Windows.Forms.Label queueCountLabel;
        private System.Windows.Forms.ColumnHeader distance;
    }
}
