namespace RptMain.Controls
{
    partial class ValidationControl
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
            this.SuspendLayout();
            this.Name = "ValidationControl";
            this.Size = new System.Drawing.Size(989, 541);
            this.ResumeLayout(false);
        }
    }
}
