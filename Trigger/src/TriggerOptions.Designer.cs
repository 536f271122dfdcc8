namespace Applets
{
    partial class TriggerOptions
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Button_Stationmeters = new System.Windows.Forms.RadioButton();
            this.Button_Stationfeet = new System.Windows.Forms.RadioButton();
            this.Button_yards = new System.Windows.Forms.RadioButton();
            this.Button_inches = new System.Windows.Forms.RadioButton();
            this.Button_feet = new System.Windows.Forms.RadioButton();
            this.Button_milesfeet = new System.Windows.Forms.RadioButton();
            this.Button_meters = new System.Windows.Forms.RadioButton();
            this.Button_miles = new System.Windows.Forms.RadioButton();
            this.Button_km = new System.Windows.Forms.RadioButton();
            this.ButtonDefault = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Button_Stationmeters);
            this.groupBox1.Controls.Add(this.Button_Stationfeet);
            this.groupBox1.Controls.Add(this.Button_yards);
            this.groupBox1.Controls.Add(this.Button_inches);
            this.groupBox1.Controls.Add(this.Button_feet);
            this.groupBox1.Controls.Add(this.Button_milesfeet);
            this.groupBox1.Controls.Add(this.Button_meters);
            this.groupBox1.Controls.Add(this.Button_miles);
            this.groupBox1.Controls.Add(this.Button_km);
            this.groupBox1.Controls.Add(this.ButtonDefault);
            this.groupBox1.Location = new System.Drawing.Point(27, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(222, 411);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Station Unit ";
            // 
            // Button_Stationmeters
            // 
            this.Button_Stationmeters.AutoSize = true;
            this.Button_Stationmeters.Location = new System.Drawing.Point(27, 371);
            this.Button_Stationmeters.Name = "Button_Stationmeters";
            this.Button_Stationmeters.Size = new System.Drawing.Size(122, 22);
            this.Button_Stationmeters.TabIndex = 9;
            this.Button_Stationmeters.Text = "&Station meters";
            this.Button_Stationmeters.UseVisualStyleBackColor = true;
            this.Button_Stationmeters.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // Button_Stationfeet
            // 
            this.Button_Stationfeet.AutoSize = true;
            this.Button_Stationfeet.Location = new System.Drawing.Point(27, 338);
            this.Button_Stationfeet.Name = "Button_Stationfeet";
            this.Button_Stationfeet.Size = new System.Drawing.Size(100, 22);
            this.Button_Stationfeet.TabIndex = 8;
            this.Button_Stationfeet.Text = "&Station feet";
            this.Button_Stationfeet.UseVisualStyleBackColor = true;
            this.Button_Stationfeet.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // Button_yards
            // 
            this.Button_yards.AutoSize = true;
            this.Button_yards.Location = new System.Drawing.Point(27, 296);
            this.Button_yards.Name = "Button_yards";
            this.Button_yards.Size = new System.Drawing.Size(62, 22);
            this.Button_yards.TabIndex = 7;
            this.Button_yards.Text = "&yards";
            this.Button_yards.UseVisualStyleBackColor = true;
            this.Button_yards.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // Button_inches
            // 
            this.Button_inches.AutoSize = true;
            this.Button_inches.Location = new System.Drawing.Point(27, 230);
            this.Button_inches.Name = "Button_inches";
            this.Button_inches.Size = new System.Drawing.Size(69, 22);
            this.Button_inches.TabIndex = 6;
            this.Button_inches.Text = "&inches";
            this.Button_inches.UseVisualStyleBackColor = true;
            this.Button_inches.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // Button_feet
            // 
            this.Button_feet.AutoSize = true;
            this.Button_feet.Location = new System.Drawing.Point(27, 263);
            this.Button_feet.Name = "Button_feet";
            this.Button_feet.Size = new System.Drawing.Size(50, 22);
            this.Button_feet.TabIndex = 5;
            this.Button_feet.Text = "&feet";
            this.Button_feet.UseVisualStyleBackColor = true;
            this.Button_feet.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // Button_milesfeet
            // 
            this.Button_milesfeet.AutoSize = true;
            this.Button_milesfeet.Location = new System.Drawing.Point(27, 195);
            this.Button_milesfeet.Name = "Button_milesfeet";
            this.Button_milesfeet.Size = new System.Drawing.Size(89, 22);
            this.Button_milesfeet.TabIndex = 4;
            this.Button_milesfeet.Text = "mi&les.feet";
            this.Button_milesfeet.UseVisualStyleBackColor = true;
            this.Button_milesfeet.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // Button_meters
            // 
            this.Button_meters.AutoSize = true;
            this.Button_meters.Location = new System.Drawing.Point(27, 115);
            this.Button_meters.Name = "Button_meters";
            this.Button_meters.Size = new System.Drawing.Size(72, 22);
            this.Button_meters.TabIndex = 3;
            this.Button_meters.Text = "me&ters";
            this.Button_meters.UseVisualStyleBackColor = true;
            this.Button_meters.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // Button_miles
            // 
            this.Button_miles.AutoSize = true;
            this.Button_miles.Location = new System.Drawing.Point(27, 162);
            this.Button_miles.Name = "Button_miles";
            this.Button_miles.Size = new System.Drawing.Size(61, 22);
            this.Button_miles.TabIndex = 2;
            this.Button_miles.Text = "&miles";
            this.Button_miles.UseVisualStyleBackColor = true;
            this.Button_miles.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // Button_km
            // 
            this.Button_km.AutoSize = true;
            this.Button_km.Location = new System.Drawing.Point(27, 80);
            this.Button_km.Name = "Button_km";
            this.Button_km.Size = new System.Drawing.Size(95, 22);
            this.Button_km.TabIndex = 1;
            this.Button_km.Text = "&kilometers";
            this.Button_km.UseVisualStyleBackColor = true;
            this.Button_km.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // ButtonDefault
            // 
            this.ButtonDefault.AutoSize = true;
            this.ButtonDefault.Checked = true;
            this.ButtonDefault.Location = new System.Drawing.Point(27, 36);
            this.ButtonDefault.Name = "ButtonDefault";
            this.ButtonDefault.Size = new System.Drawing.Size(72, 22);
            this.ButtonDefault.TabIndex = 0;
            this.ButtonDefault.TabStop = true;
            this.ButtonDefault.Text = "&Default";
            this.toolTip1.SetToolTip(this.ButtonDefault, "Track main application");
            this.ButtonDefault.UseVisualStyleBackColor = true;
            this.ButtonDefault.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // TriggerOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(278, 451);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TriggerOptions";
            this.ShowInTaskbar = false;
            this.Text = "Station Units";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Options_FormClosing);
            this.Load += new System.EventHandler(this.Options_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
