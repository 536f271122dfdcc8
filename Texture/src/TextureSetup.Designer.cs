namespace Applets
{
    partial class TextureSetup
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
            this.checkBoxLeft = new System.Windows.Forms.CheckBox();
            this.checkBoxRight = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxLeft
            // 
            this.checkBoxLeft.AutoSize = true;
            this.checkBoxLeft.Checked = true;
            this.checkBoxLeft.Location = new System.Drawing.Point(20, 16);
            this.checkBoxLeft.Name = "checkBoxLeft";
            this.checkBoxLeft.TabIndex = 0;
            this.checkBoxLeft.Text = "Left macro texture";
            // 
            // checkBoxRight
            // 
            this.checkBoxRight.AutoSize = true;
            this.checkBoxRight.Checked = true;
            this.checkBoxRight.Location = new System.Drawing.Point(20, 44);
            this.checkBoxRight.Name = "checkBoxRight";
            this.checkBoxRight.TabIndex = 1;
            this.checkBoxRight.Text = "Right macro texture";
            // 
            // TextureSetup
            // 
            this.ClientSize = new System.Drawing.Size(200, 80);
            this.Controls.Add(this.checkBoxLeft);
            this.Controls.Add(this.checkBoxRight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TextureSetup";
            this.ShowInTaskbar = false;
            this.Text = "Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Setup_FormClosing);
            this.Load += new System.EventHandler(this.Setup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.CheckBox checkBoxLeft;
        public System.Windows.Forms.CheckBox checkBoxRight;
    }
}
