namespace Applets
{
    partial class Help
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
            this.richTextBoxHelp = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBoxHelp
            // 
            this.richTextBoxHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxHelp.Name = "richTextBoxHelp";
            this.richTextBoxHelp.ReadOnly = true;
            this.richTextBoxHelp.TabIndex = 0;
            // 
            // Help
            // 
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.richTextBoxHelp);
            this.Name = "Help";
            this.Text = "Help";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox richTextBoxHelp;
    }
}
