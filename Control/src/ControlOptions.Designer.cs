namespace Applets
{
    partial class ControlOptions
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
            this.checkBoxAutoStart = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoExit = new System.Windows.Forms.CheckBox();
            this.dataGridViewExe = new System.Windows.Forms.DataGridView();
            this.ColumnProgram = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnExe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExe)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxAutoStart
            // 
            this.checkBoxAutoStart.Location = new System.Drawing.Point(12, 12);
            this.checkBoxAutoStart.Name = "checkBoxAutoStart";
            this.checkBoxAutoStart.Size = new System.Drawing.Size(260, 20);
            this.checkBoxAutoStart.Text = "Start when the electronics are ready";
            // 
            // checkBoxAutoExit
            // 
            this.checkBoxAutoExit.Location = new System.Drawing.Point(12, 36);
            this.checkBoxAutoExit.Name = "checkBoxAutoExit";
            this.checkBoxAutoExit.Size = new System.Drawing.Size(260, 20);
            this.checkBoxAutoExit.Text = "Exit when the data program exits";
            // 
            // dataGridViewExe
            // 
            this.dataGridViewExe.AllowUserToAddRows = false;
            this.dataGridViewExe.AllowUserToDeleteRows = false;
            this.dataGridViewExe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnProgram,
            this.ColumnExe});
            this.dataGridViewExe.Location = new System.Drawing.Point(12, 62);
            this.dataGridViewExe.Name = "dataGridViewExe";
            this.dataGridViewExe.RowHeadersVisible = false;
            this.dataGridViewExe.Size = new System.Drawing.Size(260, 300);
            // 
            // ColumnProgram
            // 
            this.ColumnProgram.HeaderText = "Program";
            this.ColumnProgram.Name = "ColumnProgram";
            this.ColumnProgram.ReadOnly = true;
            // 
            // ColumnExe
            // 
            this.ColumnExe.HeaderText = "File";
            this.ColumnExe.Name = "ColumnExe";
            this.ColumnExe.Width = 140;
            // 
            // ControlOptions
            // 
            this.ClientSize = new System.Drawing.Size(284, 374);
            this.Controls.Add(this.checkBoxAutoStart);
            this.Controls.Add(this.checkBoxAutoExit);
            this.Controls.Add(this.dataGridViewExe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ControlOptions";
            this.ShowInTaskbar = false;
            this.Text = "Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Options_FormClosing);
            this.Load += new System.EventHandler(this.Options_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExe)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox checkBoxAutoStart;
        private System.Windows.Forms.CheckBox checkBoxAutoExit;
        private System.Windows.Forms.DataGridView dataGridViewExe;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnProgram;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnExe;
    }
}
