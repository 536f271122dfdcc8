namespace Applets
	{
	partial class NetworkOptions
		{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
			{
				if (disposing && (components != null))
					{
					components.Dispose();
					}
				base.Dispose(disposing);
			}

		#region Windows Form Designer generated code

		private void InitializeComponent()
			{
				this.components = new System.ComponentModel.Container();
				this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
				this.groupBoxMode = new System.Windows.Forms.GroupBox();
				this.groupBoxMajor = new System.Windows.Forms.GroupBox();
				this.radioButtonPreserve = new System.Windows.Forms.RadioButton();
				this.radioButtonClearMajor = new System.Windows.Forms.RadioButton();
				this.radioButtonClearAll = new System.Windows.Forms.RadioButton();
				this.checkBoxFacilityName = new System.Windows.Forms.CheckBox();
				this.checkBoxFacilityCode = new System.Windows.Forms.CheckBox();
				this.checkBoxClass = new System.Windows.Forms.CheckBox();
				this.checkBoxMedian = new System.Windows.Forms.CheckBox();
				this.checkBoxState = new System.Windows.Forms.CheckBox();
				this.checkBoxDistrict = new System.Windows.Forms.CheckBox();
				this.checkBoxCity = new System.Windows.Forms.CheckBox();
				this.checkBoxNoOfLanes = new System.Windows.Forms.CheckBox();
				this.checkBoxEdge = new System.Windows.Forms.CheckBox();
				this.checkBoxSectionName = new System.Windows.Forms.CheckBox();
				this.checkBoxSectionCode = new System.Windows.Forms.CheckBox();
				this.checkBoxLaneNo = new System.Windows.Forms.CheckBox();
				this.checkBoxLane = new System.Windows.Forms.CheckBox();
				this.checkBoxComment = new System.Windows.Forms.CheckBox();
				this.checkBoxHeading = new System.Windows.Forms.CheckBox();
				this.groupBoxMode.SuspendLayout();
				this.groupBoxMajor.SuspendLayout();
				this.SuspendLayout();
				// 
				// groupBoxMode
				// 
				this.groupBoxMode.Controls.Add(this.radioButtonPreserve);
				this.groupBoxMode.Controls.Add(this.radioButtonClearMajor);
				this.groupBoxMode.Controls.Add(this.radioButtonClearAll);
				this.groupBoxMode.Location = new System.Drawing.Point(12, 12);
				this.groupBoxMode.Name = "groupBoxMode";
				this.groupBoxMode.Size = new System.Drawing.Size(420, 115);
				this.groupBoxMode.TabIndex = 0;
				this.groupBoxMode.TabStop = false;
				this.groupBoxMode.Text = " After each section ";
				// 
				// groupBoxMajor
				// 
				this.groupBoxMajor.Controls.Add(this.checkBoxFacilityName);
				this.groupBoxMajor.Controls.Add(this.checkBoxFacilityCode);
				this.groupBoxMajor.Controls.Add(this.checkBoxClass);
				this.groupBoxMajor.Controls.Add(this.checkBoxMedian);
				this.groupBoxMajor.Controls.Add(this.checkBoxState);
				this.groupBoxMajor.Controls.Add(this.checkBoxDistrict);
				this.groupBoxMajor.Controls.Add(this.checkBoxCity);
				this.groupBoxMajor.Controls.Add(this.checkBoxNoOfLanes);
				this.groupBoxMajor.Controls.Add(this.checkBoxEdge);
				this.groupBoxMajor.Controls.Add(this.checkBoxSectionName);
				this.groupBoxMajor.Controls.Add(this.checkBoxSectionCode);
				this.groupBoxMajor.Controls.Add(this.checkBoxLaneNo);
				this.groupBoxMajor.Controls.Add(this.checkBoxLane);
				this.groupBoxMajor.Controls.Add(this.checkBoxComment);
				this.groupBoxMajor.Controls.Add(this.checkBoxHeading);
				this.groupBoxMajor.Location = new System.Drawing.Point(12, 135);
				this.groupBoxMajor.Name = "groupBoxMajor";
				this.groupBoxMajor.Size = new System.Drawing.Size(420, 185);
				this.groupBoxMajor.TabIndex = 1;
				this.groupBoxMajor.TabStop = false;
				this.groupBoxMajor.Text = " Marked fields ";
				// 
				// radioButtonPreserve
				// 
				this.radioButtonPreserve.AutoSize = true;
				this.radioButtonPreserve.Checked = true;
				this.radioButtonPreserve.Location = new System.Drawing.Point(20, 25);
				this.radioButtonPreserve.Name = "radioButtonPreserve";
				this.radioButtonPreserve.TabIndex = 0;
				this.radioButtonPreserve.Text = "Keep all fields";
				this.radioButtonPreserve.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// radioButtonClearMajor
				// 
				this.radioButtonClearMajor.AutoSize = true;
				this.radioButtonClearMajor.Location = new System.Drawing.Point(20, 53);
				this.radioButtonClearMajor.Name = "radioButtonClearMajor";
				this.radioButtonClearMajor.TabIndex = 1;
				this.radioButtonClearMajor.Text = "Clear the marked fields";
				this.radioButtonClearMajor.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// radioButtonClearAll
				// 
				this.radioButtonClearAll.AutoSize = true;
				this.radioButtonClearAll.Location = new System.Drawing.Point(20, 81);
				this.radioButtonClearAll.Name = "radioButtonClearAll";
				this.radioButtonClearAll.TabIndex = 2;
				this.radioButtonClearAll.Text = "Clear all fields";
				this.radioButtonClearAll.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// checkBoxFacilityName
				// 
				this.checkBoxFacilityName.AutoSize = true;
				this.checkBoxFacilityName.Location = new System.Drawing.Point(20, 25);
				this.checkBoxFacilityName.Name = "checkBoxFacilityName";
				this.checkBoxFacilityName.TabIndex = 0;
				this.checkBoxFacilityName.Text = "Facility name";
				this.checkBoxFacilityName.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// checkBoxFacilityCode
				// 
				this.checkBoxFacilityCode.AutoSize = true;
				this.checkBoxFacilityCode.Location = new System.Drawing.Point(20, 55);
				this.checkBoxFacilityCode.Name = "checkBoxFacilityCode";
				this.checkBoxFacilityCode.TabIndex = 1;
				this.checkBoxFacilityCode.Text = "Facility code";
				this.checkBoxFacilityCode.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// checkBoxClass
				// 
				this.checkBoxClass.AutoSize = true;
				this.checkBoxClass.Location = new System.Drawing.Point(20, 85);
				this.checkBoxClass.Name = "checkBoxClass";
				this.checkBoxClass.TabIndex = 2;
				this.checkBoxClass.Text = "Class";
				this.checkBoxClass.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// checkBoxMedian
				// 
				this.checkBoxMedian.AutoSize = true;
				this.checkBoxMedian.Location = new System.Drawing.Point(20, 115);
				this.checkBoxMedian.Name = "checkBoxMedian";
				this.checkBoxMedian.TabIndex = 3;
				this.checkBoxMedian.Text = "Median";
				this.checkBoxMedian.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// checkBoxState
				// 
				this.checkBoxState.AutoSize = true;
				this.checkBoxState.Location = new System.Drawing.Point(20, 145);
				this.checkBoxState.Name = "checkBoxState";
				this.checkBoxState.TabIndex = 4;
				this.checkBoxState.Text = "State";
				this.checkBoxState.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// checkBoxDistrict
				// 
				this.checkBoxDistrict.AutoSize = true;
				this.checkBoxDistrict.Location = new System.Drawing.Point(155, 25);
				this.checkBoxDistrict.Name = "checkBoxDistrict";
				this.checkBoxDistrict.TabIndex = 5;
				this.checkBoxDistrict.Text = "District";
				this.checkBoxDistrict.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// checkBoxCity
				// 
				this.checkBoxCity.AutoSize = true;
				this.checkBoxCity.Location = new System.Drawing.Point(155, 55);
				this.checkBoxCity.Name = "checkBoxCity";
				this.checkBoxCity.TabIndex = 6;
				this.checkBoxCity.Text = "City";
				this.checkBoxCity.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// checkBoxNoOfLanes
				// 
				this.checkBoxNoOfLanes.AutoSize = true;
				this.checkBoxNoOfLanes.Location = new System.Drawing.Point(155, 85);
				this.checkBoxNoOfLanes.Name = "checkBoxNoOfLanes";
				this.checkBoxNoOfLanes.TabIndex = 7;
				this.checkBoxNoOfLanes.Text = "Lanes";
				this.checkBoxNoOfLanes.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// checkBoxEdge
				// 
				this.checkBoxEdge.AutoSize = true;
				this.checkBoxEdge.Location = new System.Drawing.Point(155, 115);
				this.checkBoxEdge.Name = "checkBoxEdge";
				this.checkBoxEdge.TabIndex = 8;
				this.checkBoxEdge.Text = "Edge";
				this.checkBoxEdge.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// checkBoxSectionName
				// 
				this.checkBoxSectionName.AutoSize = true;
				this.checkBoxSectionName.Location = new System.Drawing.Point(155, 145);
				this.checkBoxSectionName.Name = "checkBoxSectionName";
				this.checkBoxSectionName.TabIndex = 9;
				this.checkBoxSectionName.Text = "Section name";
				this.checkBoxSectionName.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// checkBoxSectionCode
				// 
				this.checkBoxSectionCode.AutoSize = true;
				this.checkBoxSectionCode.Location = new System.Drawing.Point(290, 25);
				this.checkBoxSectionCode.Name = "checkBoxSectionCode";
				this.checkBoxSectionCode.TabIndex = 10;
				this.checkBoxSectionCode.Text = "Section code";
				this.checkBoxSectionCode.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// checkBoxLaneNo
				// 
				this.checkBoxLaneNo.AutoSize = true;
				this.checkBoxLaneNo.Location = new System.Drawing.Point(290, 55);
				this.checkBoxLaneNo.Name = "checkBoxLaneNo";
				this.checkBoxLaneNo.TabIndex = 11;
				this.checkBoxLaneNo.Text = "Lane number";
				this.checkBoxLaneNo.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// checkBoxLane
				// 
				this.checkBoxLane.AutoSize = true;
				this.checkBoxLane.Location = new System.Drawing.Point(290, 85);
				this.checkBoxLane.Name = "checkBoxLane";
				this.checkBoxLane.TabIndex = 12;
				this.checkBoxLane.Text = "Lane";
				this.checkBoxLane.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// checkBoxComment
				// 
				this.checkBoxComment.AutoSize = true;
				this.checkBoxComment.Location = new System.Drawing.Point(290, 115);
				this.checkBoxComment.Name = "checkBoxComment";
				this.checkBoxComment.TabIndex = 13;
				this.checkBoxComment.Text = "Comment";
				this.checkBoxComment.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// checkBoxHeading
				// 
				this.checkBoxHeading.AutoSize = true;
				this.checkBoxHeading.Location = new System.Drawing.Point(290, 145);
				this.checkBoxHeading.Name = "checkBoxHeading";
				this.checkBoxHeading.TabIndex = 14;
				this.checkBoxHeading.Text = "Heading";
				this.checkBoxHeading.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
				// 
				// NetworkOptions
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(444, 332);
				this.Controls.Add(this.groupBoxMajor);
				this.Controls.Add(this.groupBoxMode);
				this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
				this.Name = "NetworkOptions";
				this.ShowInTaskbar = false;
				this.Text = "Network Options";
				this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NetworkOptions_FormClosing);
				this.Load += new System.EventHandler(this.NetworkOptions_Load);
				this.groupBoxMode.ResumeLayout(false);
				this.groupBoxMode.PerformLayout();
				this.groupBoxMajor.ResumeLayout(false);
				this.groupBoxMajor.PerformLayout();
				this.ResumeLayout(false);
			}

		#endregion

		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.GroupBox groupBoxMode;
		private System.Windows.Forms.GroupBox groupBoxMajor;
		private System.Windows.Forms.RadioButton radioButtonPreserve;
		private System.Windows.Forms.RadioButton radioButtonClearMajor;
		private System.Windows.Forms.RadioButton radioButtonClearAll;
		private System.Windows.Forms.CheckBox checkBoxFacilityName;
		private System.Windows.Forms.CheckBox checkBoxFacilityCode;
		private System.Windows.Forms.CheckBox checkBoxClass;
		private System.Windows.Forms.CheckBox checkBoxMedian;
		private System.Windows.Forms.CheckBox checkBoxState;
		private System.Windows.Forms.CheckBox checkBoxDistrict;
		private System.Windows.Forms.CheckBox checkBoxCity;
		private System.Windows.Forms.CheckBox checkBoxNoOfLanes;
		private System.Windows.Forms.CheckBox checkBoxEdge;
		private System.Windows.Forms.CheckBox checkBoxSectionName;
		private System.Windows.Forms.CheckBox checkBoxSectionCode;
		private System.Windows.Forms.CheckBox checkBoxLaneNo;
		private System.Windows.Forms.CheckBox checkBoxLane;
		private System.Windows.Forms.CheckBox checkBoxComment;
		private System.Windows.Forms.CheckBox checkBoxHeading;
		}
	}
