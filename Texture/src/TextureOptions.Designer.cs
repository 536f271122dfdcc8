namespace Applets
{
    partial class TextureOptions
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
            this.comboBoxStationUnit = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // comboBoxStationUnit
            // 
            this.comboBoxStationUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStationUnit.Items.AddRange(new object[] {
            "Default"});
            this.comboBoxStationUnit.Location = new System.Drawing.Point(20, 16);
            this.comboBoxStationUnit.Name = "comboBoxStationUnit";
            this.comboBoxStationUnit.Size = new System.Drawing.Size(160, 21);
            this.comboBoxStationUnit.TabIndex = 0;
            this.comboBoxStationUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxStationUnit_SelectedIndexChanged);
            // 
            // TextureOptions
            // 
            this.ClientSize = new System.Drawing.Size(200, 56);
            this.Controls.Add(this.comboBoxStationUnit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TextureOptions";
            this.ShowInTaskbar = false;
            this.Text = "Station Units";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Options_FormClosing);
            this.Load += new System.EventHandler(this.Options_Load);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ComboBox comboBoxStationUnit;
    }
}
