namespace Applets
{
    partial class Poster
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
            this.textBoxPoster = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxPoster
            // 
            this.textBoxPoster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPoster.Multiline = true;
            this.textBoxPoster.Name = "textBoxPoster";
            this.textBoxPoster.ReadOnly = true;
            this.textBoxPoster.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxPoster.TabIndex = 0;
            // 
            // Poster
            // 
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.textBoxPoster);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Poster";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Poster";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Poster_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxPoster;
    }
}
