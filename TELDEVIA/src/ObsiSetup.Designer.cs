namespace Applets
{
    partial class ObsiSetup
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
            this.checkBoxSpeedCorrect = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxSpeedCorrect
            // 
            this.checkBoxSpeedCorrect.AutoSize = true;
            this.checkBoxSpeedCorrect.Location = new System.Drawing.Point(20, 16);
            this.checkBoxSpeedCorrect.Name = "checkBoxSpeedCorrect";
            this.checkBoxSpeedCorrect.TabIndex = 0;
            this.checkBoxSpeedCorrect.Text = "Speed correct (60 mph)";
            this.checkBoxSpeedCorrect.CheckedChanged += new System.EventHandler(this.checkBoxSpeedCorrect_CheckedChanged);
            // 
            // ObsiSetup
            // 
            this.ClientSize = new System.Drawing.Size(200, 52);
            this.Controls.Add(this.checkBoxSpeedCorrect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ObsiSetup";
            this.ShowInTaskbar = false;
            this.Text = "Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Setup_FormClosing);
            this.Load += new System.EventHandler(this.Setup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.CheckBox checkBoxSpeedCorrect;
    }
}
