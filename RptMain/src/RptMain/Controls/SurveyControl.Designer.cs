namespace RptMain.Controls
{
    partial class SurveyControl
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
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.Name = "listBox1";
            this.listBox1.TabIndex = 0;
            // 
            // SurveyControl
            // 
            this.Controls.Add(this.listBox1);
            this.Name = "SurveyControl";
            this.Size = new System.Drawing.Size(500, 147);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listBox1;
    }
}
