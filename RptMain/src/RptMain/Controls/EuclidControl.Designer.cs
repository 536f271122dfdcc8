namespace RptMain.Controls
{
    partial class EuclidControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.euclidListView = new System.Windows.Forms.ListView();
            this.serial = new System.Windows.Forms.ColumnHeader();
            this.sensorId = new System.Windows.Forms.ColumnHeader();
            this.ipAddress = new System.Windows.Forms.ColumnHeader();
            this.networkType = new System.Windows.Forms.ColumnHeader();
            this.received = new System.Windows.Forms.ColumnHeader();
            this.recorded = new System.Windows.Forms.ColumnHeader();
            this.mode = new System.Windows.Forms.ColumnHeader();
            this.discoverButton = new System.Windows.Forms.Button();
            this.changeIpButton = new System.Windows.Forms.Button();
            this.laserCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // euclidListView
            // 
            this.euclidListView.Anchor = (System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.euclidListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.serial,
            this.sensorId,
            this.ipAddress,
            this.networkType,
            this.received,
            this.recorded,
            this.mode});
            this.euclidListView.Location = new System.Drawing.Point(3, 3);
            this.euclidListView.Name = "euclidListView";
            this.euclidListView.Size = new System.Drawing.Size(532, 208);
            this.euclidListView.TabIndex = 0;
            this.euclidListView.UseCompatibleStateImageBehavior = false;
            this.euclidListView.View = System.Windows.Forms.View.Details;
            this.euclidListView.SelectedIndexChanged += new System.EventHandler(this.euclidListView_SelectedIndexChanged);
            // 
            // serial
            // 
            this.serial.Text = "Serial";
            // 
            // sensorId
            // 
            this.sensorId.Text = "ID";
            this.sensorId.Width = 30;
            // 
            // ipAddress
            // 
            this.ipAddress.Text = "IP Address";
            this.ipAddress.Width = 117;
            // 
            // networkType
            // 
            this.networkType.Text = "Type";
            // 
            // received
            // 
            this.received.Text = "Received";
            this.received.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // recorded
            // 
            this.recorded.Text = "Recorded";
            this.recorded.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mode
            // 
            this.mode.Text = "Mode";
            this.mode.Width = 91;
            // 
            // discoverButton
            // 
            this.discoverButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.discoverButton.Location = new System.Drawing.Point(4, 216);
            this.discoverButton.Name = "discoverButton";
            this.discoverButton.Size = new System.Drawing.Size(75, 23);
            this.discoverButton.TabIndex = 1;
            this.discoverButton.Text = "Discover";
            this.discoverButton.UseVisualStyleBackColor = true;
            this.discoverButton.Click += new System.EventHandler(this.discoverButton_Click);
            // 
            // changeIpButton
            // 
            this.changeIpButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.changeIpButton.Location = new System.Drawing.Point(460, 216);
            this.changeIpButton.Name = "changeIpButton";
            this.changeIpButton.Size = new System.Drawing.Size(75, 23);
            this.changeIpButton.TabIndex = 2;
            this.changeIpButton.Text = "Change IP";
            this.changeIpButton.UseVisualStyleBackColor = true;
            this.changeIpButton.Click += new System.EventHandler(this.changeIpButton_Click);
            // 
            // laserCheckBox
            // 
            this.laserCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom));
            this.laserCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.laserCheckBox.AutoSize = true;
            this.laserCheckBox.Location = new System.Drawing.Point(234, 216);
            this.laserCheckBox.Name = "laserCheckBox";
            this.laserCheckBox.Size = new System.Drawing.Size(79, 23);
            this.laserCheckBox.TabIndex = 3;
            this.laserCheckBox.Text = "Toggle Laser";
            this.laserCheckBox.UseVisualStyleBackColor = true;
            this.laserCheckBox.CheckedChanged += new System.EventHandler(this.laserCheckBox_CheckedChanged);
            // 
            // EuclidControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.laserCheckBox);
            this.Controls.Add(this.changeIpButton);
            this.Controls.Add(this.discoverButton);
            this.Controls.Add(this.euclidListView);
            this.Name = "EuclidControl";
            this.Size = new System.Drawing.Size(538, 248);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView euclidListView;
        private System.Windows.Forms.ColumnHeader serial;
        private System.Windows.Forms.ColumnHeader sensorId;
        private System.Windows.Forms.ColumnHeader ipAddress;
        private System.Windows.Forms.ColumnHeader networkType;
        private System.Windows.Forms.ColumnHeader received;
        private System.Windows.Forms.ColumnHeader mode;
        private System.Windows.Forms.Button discoverButton;
        private System.Windows.Forms.Button changeIpButton;
        private System.Windows.Forms.ColumnHeader recorded;
        private System.Windows.Forms.CheckBox laserCheckBox;
    }
}
