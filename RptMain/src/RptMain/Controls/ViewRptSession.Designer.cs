namespace RptMain.Controls
{
    partial class ViewRptSession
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
            this.headerTextBox = new System.Windows.Forms.TextBox();
            this.countsListBox = new System.Windows.Forms.ListBox();
            this.trackPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // headerTextBox
            // 
            this.headerTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerTextBox.Multiline = true;
            this.headerTextBox.Name = "headerTextBox";
            this.headerTextBox.ReadOnly = true;
            this.headerTextBox.Size = new System.Drawing.Size(989, 110);
            this.headerTextBox.TabIndex = 0;
            // 
            // countsListBox
            // 
            this.countsListBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.countsListBox.Name = "countsListBox";
            this.countsListBox.Size = new System.Drawing.Size(160, 431);
            this.countsListBox.TabIndex = 1;
            // 
            // trackPanel
            // 
            this.trackPanel.BackColor = System.Drawing.Color.White;
            this.trackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackPanel.Name = "trackPanel";
            this.trackPanel.TabIndex = 2;
            this.trackPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.trackPanel_Paint);
            // 
            // ViewRptSession
            // 
            this.Controls.Add(this.trackPanel);
            this.Controls.Add(this.countsListBox);
            this.Controls.Add(this.headerTextBox);
            this.Name = "ViewRptSession";
            this.Size = new System.Drawing.Size(989, 541);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox headerTextBox;
        private System.Windows.Forms.ListBox countsListBox;
        private System.Windows.Forms.Panel trackPanel;
    }
}
