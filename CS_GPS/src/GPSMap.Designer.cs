namespace Applets
{
    partial class GPSMap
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelMap = new System.Windows.Forms.Panel();
            this.timerTrack = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // panelMap
            // 
            this.panelMap.BackColor = System.Drawing.Color.White;
            this.panelMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMap.Name = "panelMap";
            this.panelMap.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMap_Paint);
            // 
            // timerTrack
            // 
            this.timerTrack.Enabled = true;
            this.timerTrack.Interval = 500;
            this.timerTrack.Tick += new System.EventHandler(this.timerTrack_Tick);
            // 
            // GPSMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.Controls.Add(this.panelMap);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "GPSMap";
            this.Text = "GPS Map";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Map_FormClosing);
            this.Load += new System.EventHandler(this.Map_Load);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Panel panelMap;
        private System.Windows.Forms.Timer timerTrack;
    }
}
