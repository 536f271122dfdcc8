namespace Applets
{
    partial class FwdCtrlDisplay
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer WatchDog;
        private DebugWindow debugWindow;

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
            this.WatchDog = new System.Windows.Forms.Timer(this.components);
            this.debugWindow = new Applets.DebugWindow();
            this.SuspendLayout();
            // 
            // WatchDog
            // 
            this.WatchDog.Interval = 50;
            this.WatchDog.Tick += new System.EventHandler(this.WatchDog_Tick);
            // 
            // debugWindow
            // 
            this.debugWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.debugWindow.Location = new System.Drawing.Point(0, 0);
            this.debugWindow.Name = "debugWindow";
            this.debugWindow.Size = new System.Drawing.Size(512, 454);
            this.debugWindow.TabIndex = 0;
            // 
            // FwdCtrlDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 454);
            this.Controls.Add(this.debugWindow);
            this.Name = "FwdCtrlDisplay";
            this.Text = "FwdCtrl";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Display_FormClosing);
            this.Load += new System.EventHandler(this.Display_Load);
            this.ResumeLayout(false);
        }
    }
}
