namespace RptMain.Controls
{
    partial class RptDioControl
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
            this.bf1010groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.in10 = new System.Windows.Forms.PictureBox();
            this.out10 = new System.Windows.Forms.PictureBox();
            this.in9 = new System.Windows.Forms.PictureBox();
            this.out9 = new System.Windows.Forms.PictureBox();
            this.in8 = new System.Windows.Forms.PictureBox();
            this.in7 = new System.Windows.Forms.PictureBox();
            this.in6 = new System.Windows.Forms.PictureBox();
            this.in5 = new System.Windows.Forms.PictureBox();
            this.out8 = new System.Windows.Forms.PictureBox();
            this.out7 = new System.Windows.Forms.PictureBox();
            this.out6 = new System.Windows.Forms.PictureBox();
            this.out5 = new System.Windows.Forms.PictureBox();
            this.in4 = new System.Windows.Forms.PictureBox();
            this.in3 = new System.Windows.Forms.PictureBox();
            this.in2 = new System.Windows.Forms.PictureBox();
            this.in1 = new System.Windows.Forms.PictureBox();
            this.out4 = new System.Windows.Forms.PictureBox();
            this.out3 = new System.Windows.Forms.PictureBox();
            this.connectedPictureBox = new System.Windows.Forms.PictureBox();
            this.out2 = new System.Windows.Forms.PictureBox();
            this.out1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.okButton = new System.Windows.Forms.Button();
            this.bf1010groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.in10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.in9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.in8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.in7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.in6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.in5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.in4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.in3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.in2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.in1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.out1)).BeginInit();
            this.SuspendLayout();
            // 
            // bf1010groupBox1
            // 
            this.bf1010groupBox1.Controls.Add(this.panel1);
            this.bf1010groupBox1.Location = new System.Drawing.Point(3, 3);
            this.bf1010groupBox1.Name = "bf1010groupBox1";
            this.bf1010groupBox1.Size = new System.Drawing.Size(264, 203);
            this.bf1010groupBox1.TabIndex = 21;
            this.bf1010groupBox1.TabStop = false;
            this.bf1010groupBox1.Text = "I/O Box";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.in10);
            this.panel1.Controls.Add(this.out10);
            this.panel1.Controls.Add(this.in9);
            this.panel1.Controls.Add(this.out9);
            this.panel1.Controls.Add(this.in8);
            this.panel1.Controls.Add(this.in7);
            this.panel1.Controls.Add(this.in6);
            this.panel1.Controls.Add(this.in5);
            this.panel1.Controls.Add(this.out8);
            this.panel1.Controls.Add(this.out7);
            this.panel1.Controls.Add(this.out6);
            this.panel1.Controls.Add(this.out5);
            this.panel1.Controls.Add(this.in4);
            this.panel1.Controls.Add(this.in3);
            this.panel1.Controls.Add(this.in2);
            this.panel1.Controls.Add(this.in1);
            this.panel1.Controls.Add(this.out4);
            this.panel1.Controls.Add(this.out3);
            this.panel1.Controls.Add(this.connectedPictureBox);
            this.panel1.Controls.Add(this.out2);
            this.panel1.Controls.Add(this.out1);
            this.panel1.Location = new System.Drawing.Point(6, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 166);
            this.panel1.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(148, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Outputs";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Inputs";
            // 
            // in10
            // 
            this.in10.Location = new System.Drawing.Point(55, 129);
            this.in10.Name = "in10";
            this.in10.Size = new System.Drawing.Size(16, 16);
            this.in10.TabIndex = 21;
            this.in10.TabStop = false;
            // 
            // out10
            // 
            this.out10.Location = new System.Drawing.Point(176, 129);
            this.out10.Name = "out10";
            this.out10.Size = new System.Drawing.Size(16, 16);
            this.out10.TabIndex = 20;
            this.out10.TabStop = false;
            // 
            // in9
            // 
            this.in9.Location = new System.Drawing.Point(55, 107);
            this.in9.Name = "in9";
            this.in9.Size = new System.Drawing.Size(16, 16);
            this.in9.TabIndex = 19;
            this.in9.TabStop = false;
            // 
            // out9
            // 
            this.out9.Location = new System.Drawing.Point(176, 107);
            this.out9.Name = "out9";
            this.out9.Size = new System.Drawing.Size(16, 16);
            this.out9.TabIndex = 18;
            this.out9.TabStop = false;
            // 
            // in8
            // 
            this.in8.Location = new System.Drawing.Point(55, 85);
            this.in8.Name = "in8";
            this.in8.Size = new System.Drawing.Size(16, 16);
            this.in8.TabIndex = 17;
            this.in8.TabStop = false;
            // 
            // in7
            // 
            this.in7.Location = new System.Drawing.Point(55, 63);
            this.in7.Name = "in7";
            this.in7.Size = new System.Drawing.Size(16, 16);
            this.in7.TabIndex = 16;
            this.in7.TabStop = false;
            // 
            // in6
            // 
            this.in6.Location = new System.Drawing.Point(55, 41);
            this.in6.Name = "in6";
            this.in6.Size = new System.Drawing.Size(16, 16);
            this.in6.TabIndex = 15;
            this.in6.TabStop = false;
            // 
            // in5
            // 
            this.in5.Location = new System.Drawing.Point(77, 129);
            this.in5.Name = "in5";
            this.in5.Size = new System.Drawing.Size(16, 16);
            this.in5.TabIndex = 14;
            this.in5.TabStop = false;
            // 
            // out8
            // 
            this.out8.Location = new System.Drawing.Point(176, 85);
            this.out8.Name = "out8";
            this.out8.Size = new System.Drawing.Size(16, 16);
            this.out8.TabIndex = 13;
            this.out8.TabStop = false;
            // 
            // out7
            // 
            this.out7.Location = new System.Drawing.Point(176, 63);
            this.out7.Name = "out7";
            this.out7.Size = new System.Drawing.Size(16, 16);
            this.out7.TabIndex = 12;
            this.out7.TabStop = false;
            // 
            // out6
            // 
            this.out6.Location = new System.Drawing.Point(176, 41);
            this.out6.Name = "out6";
            this.out6.Size = new System.Drawing.Size(16, 16);
            this.out6.TabIndex = 11;
            this.out6.TabStop = false;
            // 
            // out5
            // 
            this.out5.Location = new System.Drawing.Point(151, 129);
            this.out5.Name = "out5";
            this.out5.Size = new System.Drawing.Size(16, 16);
            this.out5.TabIndex = 10;
            this.out5.TabStop = false;
            // 
            // in4
            // 
            this.in4.Location = new System.Drawing.Point(77, 107);
            this.in4.Name = "in4";
            this.in4.Size = new System.Drawing.Size(16, 16);
            this.in4.TabIndex = 9;
            this.in4.TabStop = false;
            // 
            // in3
            // 
            this.in3.Location = new System.Drawing.Point(77, 85);
            this.in3.Name = "in3";
            this.in3.Size = new System.Drawing.Size(16, 16);
            this.in3.TabIndex = 8;
            this.in3.TabStop = false;
            // 
            // in2
            // 
            this.in2.Location = new System.Drawing.Point(77, 63);
            this.in2.Name = "in2";
            this.in2.Size = new System.Drawing.Size(16, 16);
            this.in2.TabIndex = 7;
            this.in2.TabStop = false;
            // 
            // in1
            // 
            this.in1.Location = new System.Drawing.Point(77, 41);
            this.in1.Name = "in1";
            this.in1.Size = new System.Drawing.Size(16, 16);
            this.in1.TabIndex = 6;
            this.in1.TabStop = false;
            // 
            // out4
            // 
            this.out4.Location = new System.Drawing.Point(151, 107);
            this.out4.Name = "out4";
            this.out4.Size = new System.Drawing.Size(16, 16);
            this.out4.TabIndex = 5;
            this.out4.TabStop = false;
            this.out4.Click += new System.EventHandler(this.out4_Click);
            // 
            // out3
            // 
            this.out3.Location = new System.Drawing.Point(151, 85);
            this.out3.Name = "out3";
            this.out3.Size = new System.Drawing.Size(16, 16);
            this.out3.TabIndex = 4;
            this.out3.TabStop = false;
            this.out3.Click += new System.EventHandler(this.out3_Click);
            // 
            // connectedPictureBox
            // 
            this.connectedPictureBox.Location = new System.Drawing.Point(4, 3);
            this.connectedPictureBox.Name = "connectedPictureBox";
            this.connectedPictureBox.Size = new System.Drawing.Size(24, 24);
            this.connectedPictureBox.TabIndex = 3;
            this.connectedPictureBox.TabStop = false;
            // 
            // out2
            // 
            this.out2.Location = new System.Drawing.Point(151, 63);
            this.out2.Name = "out2";
            this.out2.Size = new System.Drawing.Size(16, 16);
            this.out2.TabIndex = 1;
            this.out2.TabStop = false;
            this.out2.Click += new System.EventHandler(this.out2_Click);
            // 
            // out1
            // 
            this.out1.Location = new System.Drawing.Point(151, 41);
            this.out1.Name = "out1";
            this.out1.Size = new System.Drawing.Size(16, 16);
            this.out1.TabIndex = 0;
            this.out1.TabStop = false;
            this.out1.Click += new System.EventHandler(this.out1_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.okButton.Location = new System.Drawing.Point(99, 222);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 22;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // RptDioControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 251);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.bf1010groupBox1);
            this.MinimumSize = new System.Drawing.Size(290, 250);
            this.Name = "RptDioControl";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.bf1010groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.in10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.in9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.in8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.in7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.in6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.in5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.in4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.in3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.in2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.in1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.out1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox out2;
        private System.Windows.Forms.PictureBox out1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox connectedPictureBox;
        private System.Windows.Forms.PictureBox out3;
        private System.Windows.Forms.PictureBox in4;
        private System.Windows.Forms.PictureBox in3;
        private System.Windows.Forms.PictureBox in2;
        private System.Windows.Forms.PictureBox in1;
        private System.Windows.Forms.PictureBox out4;
        private System.Windows.Forms.GroupBox bf1010groupBox1;
        private System.Windows.Forms.PictureBox in9;
        private System.Windows.Forms.PictureBox out9;
        private System.Windows.Forms.PictureBox in8;
        private System.Windows.Forms.PictureBox in7;
        private System.Windows.Forms.PictureBox in6;
        private System.Windows.Forms.PictureBox in5;
        private System.Windows.Forms.PictureBox out8;
        private System.Windows.Forms.PictureBox out7;
        private System.Windows.Forms.PictureBox out6;
        private System.Windows.Forms.PictureBox out5;
        private System.Windows.Forms.PictureBox in10;
        private System.Windows.Forms.PictureBox out10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button okButton;
    }
}
