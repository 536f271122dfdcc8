namespace Applets
{
partial class ObsiTire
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
      this.buttonApply = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOk = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.textBoxDateCode = new System.Windows.Forms.TextBox();
      this.textBoxPressure = new System.Windows.Forms.TextBox();
      this.textBoxHardness = new System.Windows.Forms.TextBox();
      this.textBoxThreadDepth = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.textBoxTireModel = new System.Windows.Forms.TextBox();
      this.datePressure = new System.Windows.Forms.DateTimePicker();
      this.label1 = new System.Windows.Forms.Label();
      this.dateHardness = new System.Windows.Forms.DateTimePicker();
      this.label2 = new System.Windows.Forms.Label();
      this.dateThreadDepth = new System.Windows.Forms.DateTimePicker();
      this.label3 = new System.Windows.Forms.Label();
      this.dateBalanceAlignment = new System.Windows.Forms.DateTimePicker();
      this.textBoxBalanceAlignment = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.labelPressureUnit = new System.Windows.Forms.Label();
      this.labelThreadDepthUnit = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // buttonApply
      // 
      this.buttonApply.Location = new System.Drawing.Point(500, 237);
      this.buttonApply.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.buttonApply.Name = "buttonApply";
      this.buttonApply.Size = new System.Drawing.Size(96, 29);
      this.buttonApply.TabIndex = 26;
      this.buttonApply.Text = "&Apply";
      this.buttonApply.UseVisualStyleBackColor = true;
      this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(376, 237);
      this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(96, 29);
      this.buttonCancel.TabIndex = 25;
      this.buttonCancel.Text = "&Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // buttonOk
      // 
      this.buttonOk.Location = new System.Drawing.Point(254, 237);
      this.buttonOk.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(96, 29);
      this.buttonOk.TabIndex = 24;
      this.buttonOk.Text = "&Ok";
      this.buttonOk.UseVisualStyleBackColor = true;
      this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
      // 
      // textBoxDateCode
      // 
      this.textBoxDateCode.Location = new System.Drawing.Point(654, 30);
      this.textBoxDateCode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.textBoxDateCode.Name = "textBoxDateCode";
      this.textBoxDateCode.Size = new System.Drawing.Size(146, 24);
      this.textBoxDateCode.TabIndex = 52;
      this.toolTip1.SetToolTip(this.textBoxDateCode, "Four digit date code");
      this.textBoxDateCode.TextChanged += new System.EventHandler(this.AnyTextChanged);
      // 
      // textBoxPressure
      // 
      this.textBoxPressure.Location = new System.Drawing.Point(232, 66);
      this.textBoxPressure.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.textBoxPressure.Name = "textBoxPressure";
      this.textBoxPressure.Size = new System.Drawing.Size(70, 24);
      this.textBoxPressure.TabIndex = 41;
      this.textBoxPressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.toolTip1.SetToolTip(this.textBoxPressure, "Cold: 207±14 kPa (30±2 psi)");
      this.textBoxPressure.TextChanged += new System.EventHandler(this.AnyTextChanged);
      // 
      // textBoxHardness
      // 
      this.textBoxHardness.Location = new System.Drawing.Point(232, 102);
      this.textBoxHardness.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.textBoxHardness.Name = "textBoxHardness";
      this.textBoxHardness.Size = new System.Drawing.Size(70, 24);
      this.textBoxHardness.TabIndex = 44;
      this.textBoxHardness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.toolTip1.SetToolTip(this.textBoxHardness, "Must be greater than 70");
      this.textBoxHardness.TextChanged += new System.EventHandler(this.AnyTextChanged);
      // 
      // textBoxThreadDepth
      // 
      this.textBoxThreadDepth.Location = new System.Drawing.Point(232, 138);
      this.textBoxThreadDepth.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.textBoxThreadDepth.Name = "textBoxThreadDepth";
      this.textBoxThreadDepth.Size = new System.Drawing.Size(70, 24);
      this.textBoxThreadDepth.TabIndex = 47;
      this.textBoxThreadDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.toolTip1.SetToolTip(this.textBoxThreadDepth, "Must be less than 7.2 mm (0.28 in)");
      this.textBoxThreadDepth.TextChanged += new System.EventHandler(this.AnyTextChanged);
      // 
      // label7
      // 
      this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label7.Location = new System.Drawing.Point(36, 30);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(189, 22);
      this.label7.TabIndex = 37;
      this.label7.Text = "Tire Model:";
      this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // textBoxTireModel
      // 
      this.textBoxTireModel.Location = new System.Drawing.Point(232, 30);
      this.textBoxTireModel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.textBoxTireModel.Name = "textBoxTireModel";
      this.textBoxTireModel.Size = new System.Drawing.Size(398, 24);
      this.textBoxTireModel.TabIndex = 38;
      this.textBoxTireModel.TextChanged += new System.EventHandler(this.AnyTextChanged);
      // 
      // datePressure
      // 
      this.datePressure.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.datePressure.Location = new System.Drawing.Point(654, 66);
      this.datePressure.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.datePressure.Name = "datePressure";
      this.datePressure.Size = new System.Drawing.Size(150, 24);
      this.datePressure.TabIndex = 42;
      this.datePressure.ValueChanged += new System.EventHandler(this.AnyDateChanged);
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(36, 66);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(189, 22);
      this.label1.TabIndex = 40;
      this.label1.Text = "Pressure:";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // dateHardness
      // 
      this.dateHardness.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dateHardness.Location = new System.Drawing.Point(654, 102);
      this.dateHardness.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.dateHardness.Name = "dateHardness";
      this.dateHardness.Size = new System.Drawing.Size(150, 24);
      this.dateHardness.TabIndex = 45;
      this.dateHardness.ValueChanged += new System.EventHandler(this.AnyDateChanged);
      // 
      // label2
      // 
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(36, 102);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(189, 22);
      this.label2.TabIndex = 43;
      this.label2.Text = "Hardness:";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // dateThreadDepth
      // 
      this.dateThreadDepth.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dateThreadDepth.Location = new System.Drawing.Point(654, 138);
      this.dateThreadDepth.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.dateThreadDepth.Name = "dateThreadDepth";
      this.dateThreadDepth.Size = new System.Drawing.Size(150, 24);
      this.dateThreadDepth.TabIndex = 48;
      this.dateThreadDepth.ValueChanged += new System.EventHandler(this.AnyDateChanged);
      // 
      // label3
      // 
      this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.Location = new System.Drawing.Point(36, 138);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(189, 22);
      this.label3.TabIndex = 46;
      this.label3.Text = "Thread Depth:";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // dateBalanceAlignment
      // 
      this.dateBalanceAlignment.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dateBalanceAlignment.Location = new System.Drawing.Point(654, 174);
      this.dateBalanceAlignment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.dateBalanceAlignment.Name = "dateBalanceAlignment";
      this.dateBalanceAlignment.Size = new System.Drawing.Size(150, 24);
      this.dateBalanceAlignment.TabIndex = 51;
      this.dateBalanceAlignment.ValueChanged += new System.EventHandler(this.AnyDateChanged);
      // 
      // textBoxBalanceAlignment
      // 
      this.textBoxBalanceAlignment.Location = new System.Drawing.Point(232, 174);
      this.textBoxBalanceAlignment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.textBoxBalanceAlignment.Name = "textBoxBalanceAlignment";
      this.textBoxBalanceAlignment.Size = new System.Drawing.Size(398, 24);
      this.textBoxBalanceAlignment.TabIndex = 50;
      this.textBoxBalanceAlignment.TextChanged += new System.EventHandler(this.AnyTextChanged);
      // 
      // label4
      // 
      this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.Location = new System.Drawing.Point(36, 174);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(189, 22);
      this.label4.TabIndex = 49;
      this.label4.Text = "Balance, Alignment:";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // labelPressureUnit
      // 
      this.labelPressureUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelPressureUnit.Location = new System.Drawing.Point(312, 68);
      this.labelPressureUnit.Name = "labelPressureUnit";
      this.labelPressureUnit.Size = new System.Drawing.Size(63, 22);
      this.labelPressureUnit.TabIndex = 53;
      this.labelPressureUnit.Text = "kPa";
      this.labelPressureUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelThreadDepthUnit
      // 
      this.labelThreadDepthUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelThreadDepthUnit.Location = new System.Drawing.Point(312, 138);
      this.labelThreadDepthUnit.Name = "labelThreadDepthUnit";
      this.labelThreadDepthUnit.Size = new System.Drawing.Size(63, 22);
      this.labelThreadDepthUnit.TabIndex = 55;
      this.labelThreadDepthUnit.Text = "mm";
      this.labelThreadDepthUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // ObsiTire
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(850, 298);
      this.Controls.Add(this.labelThreadDepthUnit);
      this.Controls.Add(this.labelPressureUnit);
      this.Controls.Add(this.textBoxDateCode);
      this.Controls.Add(this.dateBalanceAlignment);
      this.Controls.Add(this.textBoxBalanceAlignment);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.dateThreadDepth);
      this.Controls.Add(this.textBoxThreadDepth);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.dateHardness);
      this.Controls.Add(this.textBoxHardness);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.datePressure);
      this.Controls.Add(this.textBoxPressure);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.textBoxTireModel);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.buttonApply);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOk);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ObsiTire";
      this.ShowInTaskbar = false;
      this.Text = "OBSI Standard Test Tire";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ObsiTire_FormClosing);
      this.Load += new System.EventHandler(this.ObsiTire_Load);
      this.VisibleChanged += new System.EventHandler(this.ObsiTire_VisibleChanged);
      this.ResumeLayout(false);
      this.PerformLayout();
      }

   private System.Windows.Forms.Button buttonApply;
   private System.Windows.Forms.Button buttonCancel;
   private System.Windows.Forms.Button buttonOk;
   private System.Windows.Forms.ToolTip toolTip1;
   private System.Windows.Forms.Label label7;
   private System.Windows.Forms.TextBox textBoxTireModel;
   private System.Windows.Forms.DateTimePicker datePressure;
   private System.Windows.Forms.TextBox textBoxPressure;
   private System.Windows.Forms.Label label1;
   private System.Windows.Forms.DateTimePicker dateHardness;
   private System.Windows.Forms.TextBox textBoxHardness;
   private System.Windows.Forms.Label label2;
   private System.Windows.Forms.DateTimePicker dateThreadDepth;
   private System.Windows.Forms.TextBox textBoxThreadDepth;
   private System.Windows.Forms.Label label3;
   private System.Windows.Forms.DateTimePicker dateBalanceAlignment;
   private System.Windows.Forms.TextBox textBoxBalanceAlignment;
   private System.Windows.Forms.Label label4;
   private System.Windows.Forms.TextBox textBoxDateCode;
   private System.Windows.Forms.Label labelPressureUnit;
   private System.Windows.Forms.Label labelThreadDepthUnit;
   }
}
