namespace Applets
{
    partial class HCameraAdjustments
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonDialog1 = new System.Windows.Forms.Button();
            this.buttonDialog2 = new System.Windows.Forms.Button();
            this.labelFile = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(540, 450);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(12, 470);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.Text = "Apply";
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(93, 470);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonDialog1
            // 
            this.buttonDialog1.Enabled = false;
            this.buttonDialog1.Location = new System.Drawing.Point(315, 470);
            this.buttonDialog1.Name = "buttonDialog1";
            this.buttonDialog1.Size = new System.Drawing.Size(116, 23);
            this.buttonDialog1.Text = "Dialog";
            this.buttonDialog1.Click += new System.EventHandler(this.buttonDialog_Click);
            // 
            // buttonDialog2
            // 
            this.buttonDialog2.Enabled = false;
            this.buttonDialog2.Location = new System.Drawing.Point(436, 470);
            this.buttonDialog2.Name = "buttonDialog2";
            this.buttonDialog2.Size = new System.Drawing.Size(116, 23);
            this.buttonDialog2.Text = "Dialog";
            this.buttonDialog2.Click += new System.EventHandler(this.buttonDialog_Click);
            // 
            // labelFile
            // 
            this.labelFile.Location = new System.Drawing.Point(12, 500);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(540, 20);
            // 
            // HCameraAdjustments
            // 
            this.ClientSize = new System.Drawing.Size(564, 526);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonDialog1);
            this.Controls.Add(this.buttonDialog2);
            this.Controls.Add(this.labelFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "HCameraAdjustments";
            this.Text = "Camera Adjustments";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Adjustments_FormClosing);
            this.Load += new System.EventHandler(this.Adjustments_Load);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonDialog1;
        private System.Windows.Forms.Button buttonDialog2;
        private System.Windows.Forms.Label labelFile;
    }
}
