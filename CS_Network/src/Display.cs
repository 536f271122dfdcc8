/*
 * Provides the form for entering facility and section details and logging one database row per
 * finished section, kept in step with a main application through Messages. Display_Load restores
 * the form, loads the options and puts a marker text into each box. InitializeControls then binds
 * every text box and combo to the "Sections" table at its last row and starts the 250 ms WatchDog
 * timer. Each tick copies incoming facility and section news into the boxes, refreshes the unit
 * labels, and runs StartJob or EndJob when NetworkApplet raises its flags or when Pave results
 * arrive. User edits go out through the TextChanged handlers, but only while the shared FormReady
 * flag is true. EndJob fills in the end point, length and area, writes the row, moves the binding
 * to it and applies the clear option.
 */
namespace Applets
{
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.OleDb;
	/// <summary>
	/// The form has no control box, no minimize or maximize box and no taskbar entry. It is driven
	/// by its context menu and by left-button drags that Program.Applet.DragForms applies to the
	/// applet forms.
	/// </summary>
	public class Display : System.Windows.Forms.Form
		{
		//==============================================================================

		#region *** Code Maintained by the Applet Designer ***

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		//==============================================================================

			public Display()
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// Form texts and tooltips are looked up through App.DataBaseText. Labels created
				// in InitializeComponent keep their default text until this call replaces it.
				App.DataBaseText.GetLocalizedForm(this,toolTip1);
				// The popup menu is a separate component, not a child control, so it is localized
				// on its own, keyed by the form's Name.
				App.DataBaseText.GetLocalizedControl(PopUpMenu,Name);
				// The Help item is hidden whenever Util.HelpFileName returns an empty string.
				helpToolStripMenuItem.Visible=Util.HelpFileName()!="";
			}

		//==============================================================================

			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				if( disposing )
				{
					// components owns the timer, the menu, the tooltip, the binding navigator and
					// the binding source, so disposing it also stops and frees the WatchDog timer.
					if( components != null )
						components.Dispose();
				}
				base.Dispose( disposing );
			}

		//==============================================================================

			private void InitializeComponent()
			{
				this.components = new System.ComponentModel.Container();
				System.Windows.Forms.Label facilityNameLabel;
				System.Windows.Forms.Label facilityCodeLabel;
				System.Windows.Forms.Label sectionNameLabel;
				System.Windows.Forms.Label sectionCodeLabel;
				System.Windows.Forms.Label label1;
				System.Windows.Forms.Label label2;
				System.Windows.Forms.Label label3;
				System.Windows.Forms.Label label4;
				System.Windows.Forms.Label label5;
				System.Windows.Forms.Label label6;
				System.Windows.Forms.Label label7;
				System.Windows.Forms.Label label8;
				System.Windows.Forms.Label label9;
				System.Windows.Forms.Label label10;
				System.Windows.Forms.Label label11;
				System.Windows.Forms.Label label12;
				System.Windows.Forms.Label label13;
				System.Windows.Forms.Label label14;
				System.Windows.Forms.Label label15;
				System.Windows.Forms.Label label16;
				System.Windows.Forms.Label label17;
				System.Windows.Forms.Label label18;
				System.Windows.Forms.Label label19;
				System.Windows.Forms.Label label20;
				System.Windows.Forms.Label label21;
				System.Windows.Forms.Label label22;
				System.Windows.Forms.Label label23;
				System.Windows.Forms.Label label24;
				System.Windows.Forms.Label label25;
				System.Windows.Forms.Label label26;
				System.Windows.Forms.Label label27;
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Display));
				this.labelSpeed = new System.Windows.Forms.Label();
				this.label28 = new System.Windows.Forms.Label();
				this.label29 = new System.Windows.Forms.Label();
				this.label30 = new System.Windows.Forms.Label();
				this.label31 = new System.Windows.Forms.Label();
				this.WatchDog = new System.Windows.Forms.Timer(this.components);
				this.PopUpMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
				this.SetuptoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.OptionstoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
				this.bindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
				this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
				this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
				this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
				this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
				this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
				this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
				this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
				this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
				this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
				this.NumberOfLanes = new System.Windows.Forms.TextBox();
				this.Comment = new System.Windows.Forms.TextBox();
				this.Start = new System.Windows.Forms.TextBox();
				this.StartStation = new System.Windows.Forms.TextBox();
				this.End = new System.Windows.Forms.TextBox();
				this.EndStation = new System.Windows.Forms.TextBox();
				this.Heading = new System.Windows.Forms.ComboBox();
				this.Lane = new System.Windows.Forms.ComboBox();
				this.Class = new System.Windows.Forms.ComboBox();
				this.Median = new System.Windows.Forms.ComboBox();
				this.Edge = new System.Windows.Forms.ComboBox();
				this.LaneNumber = new System.Windows.Forms.ComboBox();
				this.State = new System.Windows.Forms.ComboBox();
				this.District = new System.Windows.Forms.ComboBox();
				this.StartLatitude = new System.Windows.Forms.TextBox();
				this.StartLongitude = new System.Windows.Forms.TextBox();
				this.EndLongitude = new System.Windows.Forms.TextBox();
				this.EndLatitude = new System.Windows.Forms.TextBox();
				this.Type = new System.Windows.Forms.ComboBox();
				this.Surface = new System.Windows.Forms.ComboBox();
				this.Speed = new System.Windows.Forms.ComboBox();
				this.Traffic = new System.Windows.Forms.TextBox();
				this.Length = new System.Windows.Forms.TextBox();
				this.TextWidth = new System.Windows.Forms.TextBox();
				this.Area = new System.Windows.Forms.TextBox();
				this.EdgeWidth = new System.Windows.Forms.TextBox();
				this.StartAltitude = new System.Windows.Forms.TextBox();
				this.EndAltitude = new System.Windows.Forms.TextBox();
				this.City = new System.Windows.Forms.ComboBox();
				this.FacilityName = new System.Windows.Forms.ComboBox();
				this.SectionName = new System.Windows.Forms.ComboBox();
				this.FacilityCode = new System.Windows.Forms.ComboBox();
				this.SectionCode = new System.Windows.Forms.ComboBox();
				this.TestSetup = new System.Windows.Forms.TextBox();
				facilityNameLabel = new System.Windows.Forms.Label();
				facilityCodeLabel = new System.Windows.Forms.Label();
				sectionNameLabel = new System.Windows.Forms.Label();
				sectionCodeLabel = new System.Windows.Forms.Label();
				label1 = new System.Windows.Forms.Label();
				label2 = new System.Windows.Forms.Label();
				label3 = new System.Windows.Forms.Label();
				label4 = new System.Windows.Forms.Label();
				label5 = new System.Windows.Forms.Label();
				label6 = new System.Windows.Forms.Label();
				label7 = new System.Windows.Forms.Label();
				label8 = new System.Windows.Forms.Label();
				label9 = new System.Windows.Forms.Label();
				label10 = new System.Windows.Forms.Label();
				label11 = new System.Windows.Forms.Label();
				label12 = new System.Windows.Forms.Label();
				label13 = new System.Windows.Forms.Label();
				label14 = new System.Windows.Forms.Label();
				label15 = new System.Windows.Forms.Label();
				label16 = new System.Windows.Forms.Label();
				label17 = new System.Windows.Forms.Label();
				label18 = new System.Windows.Forms.Label();
				label19 = new System.Windows.Forms.Label();
				label20 = new System.Windows.Forms.Label();
				label21 = new System.Windows.Forms.Label();
				label22 = new System.Windows.Forms.Label();
				label23 = new System.Windows.Forms.Label();
				label24 = new System.Windows.Forms.Label();
				label25 = new System.Windows.Forms.Label();
				label26 = new System.Windows.Forms.Label();
				label27 = new System.Windows.Forms.Label();
				this.PopUpMenu.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).BeginInit();
				this.bindingNavigator.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
				this.SuspendLayout();
				// 
				// facilityNameLabel
				// 
				facilityNameLabel.AutoSize = true;
				facilityNameLabel.Location = new System.Drawing.Point(8, 4);
				facilityNameLabel.Name = "facilityNameLabel";
				facilityNameLabel.Size = new System.Drawing.Size(97, 18);
				facilityNameLabel.TabIndex = 4;
				facilityNameLabel.Text = "Facility Name";
				// 
				// facilityCodeLabel
				// 
				facilityCodeLabel.AutoSize = true;
				facilityCodeLabel.Location = new System.Drawing.Point(417, 4);
				facilityCodeLabel.Name = "facilityCodeLabel";
				facilityCodeLabel.Size = new System.Drawing.Size(44, 18);
				facilityCodeLabel.TabIndex = 5;
				facilityCodeLabel.Text = "Code";
				// 
				// sectionNameLabel
				// 
				sectionNameLabel.AutoSize = true;
				sectionNameLabel.Location = new System.Drawing.Point(9, 112);
				sectionNameLabel.Name = "sectionNameLabel";
				sectionNameLabel.Size = new System.Drawing.Size(102, 18);
				sectionNameLabel.TabIndex = 7;
				sectionNameLabel.Text = "Section Name";
				// 
				// sectionCodeLabel
				// 
				sectionCodeLabel.AutoSize = true;
				sectionCodeLabel.Location = new System.Drawing.Point(418, 112);
				sectionCodeLabel.Name = "sectionCodeLabel";
				sectionCodeLabel.Size = new System.Drawing.Size(44, 18);
				sectionCodeLabel.TabIndex = 9;
				sectionCodeLabel.Text = "Code";
				// 
				// label1
				// 
				label1.AutoSize = true;
				label1.Location = new System.Drawing.Point(9, 57);
				label1.Name = "label1";
				label1.Size = new System.Drawing.Size(42, 18);
				label1.TabIndex = 11;
				label1.Text = "State";
				// 
				// label2
				// 
				label2.AutoSize = true;
				label2.Location = new System.Drawing.Point(171, 57);
				label2.Name = "label2";
				label2.Size = new System.Drawing.Size(54, 18);
				label2.TabIndex = 13;
				label2.Text = "District";
				// 
				// label3
				// 
				label3.AutoSize = true;
				label3.Location = new System.Drawing.Point(291, 57);
				label3.Name = "label3";
				label3.Size = new System.Drawing.Size(33, 18);
				label3.TabIndex = 15;
				label3.Text = "City";
				// 
				// label4
				// 
				label4.AutoSize = true;
				label4.Location = new System.Drawing.Point(540, 57);
				label4.Name = "label4";
				label4.Size = new System.Drawing.Size(77, 18);
				label4.TabIndex = 17;
				label4.Text = "# of Lanes";
				// 
				// label5
				// 
				label5.AutoSize = true;
				label5.Location = new System.Drawing.Point(652, 57);
				label5.Name = "label5";
				label5.Size = new System.Drawing.Size(42, 18);
				label5.TabIndex = 19;
				label5.Text = "Edge";
				// 
				// label6
				// 
				label6.AutoSize = true;
				label6.Location = new System.Drawing.Point(651, 4);
				label6.Name = "label6";
				label6.Size = new System.Drawing.Size(56, 18);
				label6.TabIndex = 21;
				label6.Text = "Median";
				// 
				// label7
				// 
				label7.AutoSize = true;
				label7.Location = new System.Drawing.Point(543, 4);
				label7.Name = "label7";
				label7.Size = new System.Drawing.Size(46, 18);
				label7.TabIndex = 23;
				label7.Text = "Class";
				// 
				// label8
				// 
				label8.AutoSize = true;
				label8.Location = new System.Drawing.Point(657, 111);
				label8.Name = "label8";
				label8.Size = new System.Drawing.Size(40, 18);
				label8.TabIndex = 29;
				label8.Text = "Lane";
				// 
				// label9
				// 
				label9.AutoSize = true;
				label9.Location = new System.Drawing.Point(542, 111);
				label9.Name = "label9";
				label9.Size = new System.Drawing.Size(52, 18);
				label9.TabIndex = 27;
				label9.Text = "Lane #";
				// 
				// label10
				// 
				label10.AutoSize = true;
				label10.Location = new System.Drawing.Point(418, 162);
				label10.Name = "label10";
				label10.Size = new System.Drawing.Size(62, 18);
				label10.TabIndex = 25;
				label10.Text = "Heading";
				// 
				// label11
				// 
				label11.AutoSize = true;
				label11.Location = new System.Drawing.Point(9, 162);
				label11.Name = "label11";
				label11.Size = new System.Drawing.Size(74, 18);
				label11.TabIndex = 31;
				label11.Text = "Comment";
				// 
				// label12
				// 
				label12.AutoSize = true;
				label12.Location = new System.Drawing.Point(9, 212);
				label12.Name = "label12";
				label12.Size = new System.Drawing.Size(39, 18);
				label12.TabIndex = 35;
				label12.Text = "Start";
				// 
				// label13
				// 
				label13.AutoSize = true;
				label13.Location = new System.Drawing.Point(418, 212);
				label13.Name = "label13";
				label13.Size = new System.Drawing.Size(54, 18);
				label13.TabIndex = 33;
				label13.Text = "Station";
				// 
				// label14
				// 
				label14.AutoSize = true;
				label14.Location = new System.Drawing.Point(9, 259);
				label14.Name = "label14";
				label14.Size = new System.Drawing.Size(34, 18);
				label14.TabIndex = 39;
				label14.Text = "End";
				// 
				// label15
				// 
				label15.AutoSize = true;
				label15.Location = new System.Drawing.Point(418, 259);
				label15.Name = "label15";
				label15.Size = new System.Drawing.Size(54, 18);
				label15.TabIndex = 37;
				label15.Text = "Station";
				// 
				// label16
				// 
				label16.AutoSize = true;
				label16.Location = new System.Drawing.Point(544, 212);
				label16.Name = "label16";
				label16.Size = new System.Drawing.Size(59, 18);
				label16.TabIndex = 51;
				label16.Text = "Latitude";
				// 
				// label17
				// 
				label17.AutoSize = true;
				label17.Location = new System.Drawing.Point(662, 212);
				label17.Name = "label17";
				label17.Size = new System.Drawing.Size(72, 18);
				label17.TabIndex = 52;
				label17.Text = "Longitude";
				// 
				// label18
				// 
				label18.AutoSize = true;
				label18.Location = new System.Drawing.Point(662, 259);
				label18.Name = "label18";
				label18.Size = new System.Drawing.Size(72, 18);
				label18.TabIndex = 56;
				label18.Text = "Longitude";
				// 
				// label19
				// 
				label19.AutoSize = true;
				label19.Location = new System.Drawing.Point(544, 259);
				label19.Name = "label19";
				label19.Size = new System.Drawing.Size(59, 18);
				label19.TabIndex = 55;
				label19.Text = "Latitude";
				// 
				// label20
				// 
				label20.AutoSize = true;
				label20.Location = new System.Drawing.Point(9, 310);
				label20.Name = "label20";
				label20.Size = new System.Drawing.Size(110, 18);
				label20.TabIndex = 57;
				label20.Text = "Pavement Type";
				// 
				// label21
				// 
				label21.AutoSize = true;
				label21.Location = new System.Drawing.Point(243, 310);
				label21.Name = "label21";
				label21.Size = new System.Drawing.Size(59, 18);
				label21.TabIndex = 59;
				label21.Text = "Surface";
				// 
				// label22
				// 
				label22.AutoSize = true;
				label22.Location = new System.Drawing.Point(423, 310);
				label22.Name = "label22";
				label22.Size = new System.Drawing.Size(50, 18);
				label22.TabIndex = 61;
				label22.Text = "Speed";
				// 
				// label23
				// 
				label23.AutoSize = true;
				label23.Location = new System.Drawing.Point(662, 310);
				label23.Name = "label23";
				label23.Size = new System.Drawing.Size(49, 18);
				label23.TabIndex = 63;
				label23.Text = "Traffic";
				// 
				// label24
				// 
				label24.AutoSize = true;
				label24.Location = new System.Drawing.Point(14, 360);
				label24.Name = "label24";
				label24.Size = new System.Drawing.Size(52, 18);
				label24.TabIndex = 67;
				label24.Text = "Length";
				// 
				// label25
				// 
				label25.AutoSize = true;
				label25.Location = new System.Drawing.Point(162, 360);
				label25.Name = "label25";
				label25.Size = new System.Drawing.Size(46, 18);
				label25.TabIndex = 69;
				label25.Text = "Width";
				// 
				// label26
				// 
				label26.AutoSize = true;
				label26.Location = new System.Drawing.Point(306, 360);
				label26.Name = "label26";
				label26.Size = new System.Drawing.Size(38, 18);
				label26.TabIndex = 71;
				label26.Text = "Area";
				// 
				// label27
				// 
				label27.AutoSize = true;
				label27.Location = new System.Drawing.Point(428, 360);
				label27.Name = "label27";
				label27.Size = new System.Drawing.Size(84, 18);
				label27.TabIndex = 73;
				label27.Text = "Edge Width";
				// 
				// labelSpeed
				// 
				this.labelSpeed.AutoSize = true;
				this.labelSpeed.Location = new System.Drawing.Point(540, 335);
				this.labelSpeed.Name = "labelSpeed";
				this.labelSpeed.Size = new System.Drawing.Size(32, 18);
				this.labelSpeed.TabIndex = 65;
				this.labelSpeed.Text = "kph";
				// 
				// label28
				// 
				this.label28.AutoSize = true;
				this.label28.Location = new System.Drawing.Point(540, 384);
				this.label28.Name = "label28";
				this.label28.Size = new System.Drawing.Size(21, 18);
				this.label28.TabIndex = 74;
				this.label28.Text = "m";
				// 
				// label29
				// 
				this.label29.AutoSize = true;
				this.label29.Location = new System.Drawing.Point(244, 384);
				this.label29.Name = "label29";
				this.label29.Size = new System.Drawing.Size(21, 18);
				this.label29.TabIndex = 75;
				this.label29.Text = "m";
				// 
				// label30
				// 
				this.label30.AutoSize = true;
				this.label30.Location = new System.Drawing.Point(102, 384);
				this.label30.Name = "label30";
				this.label30.Size = new System.Drawing.Size(29, 18);
				this.label30.TabIndex = 76;
				this.label30.Text = "km";
				// 
				// label31
				// 
				this.label31.AutoSize = true;
				this.label31.Location = new System.Drawing.Point(387, 384);
				this.label31.Name = "label31";
				this.label31.Size = new System.Drawing.Size(26, 18);
				this.label31.TabIndex = 77;
				this.label31.Text = "m²";
				// 
				// WatchDog
				// 
				this.WatchDog.Interval = 250;
				this.WatchDog.Tick += new System.EventHandler(this.WatchDog_Tick);
				// 
				// PopUpMenu
				// 
				this.PopUpMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
				this.PopUpMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetuptoolStripMenuItem,
            this.OptionstoolStripMenuItem,
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem});
				this.PopUpMenu.Name = "PopUpMenu";
				this.PopUpMenu.Size = new System.Drawing.Size(117, 114);
				this.PopUpMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.PopUpMenu_Closing);
				// 
				// SetuptoolStripMenuItem
				// 
				this.SetuptoolStripMenuItem.Name = "SetuptoolStripMenuItem";
				this.SetuptoolStripMenuItem.Size = new System.Drawing.Size(116, 22);
				this.SetuptoolStripMenuItem.Text = "&Setup";
				this.SetuptoolStripMenuItem.Click += new System.EventHandler(this.SetuptoolStripMenuItem_Click);
				// 
				// OptionstoolStripMenuItem
				// 
				this.OptionstoolStripMenuItem.Name = "OptionstoolStripMenuItem";
				this.OptionstoolStripMenuItem.Size = new System.Drawing.Size(116, 22);
				this.OptionstoolStripMenuItem.Text = "&Options";
				this.OptionstoolStripMenuItem.Click += new System.EventHandler(this.OptionstoolStripMenuItem_Click);
				// 
				// helpToolStripMenuItem
				// 
				this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
				this.helpToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
				this.helpToolStripMenuItem.Text = "&Help";
				this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
				// 
				// aboutToolStripMenuItem
				// 
				this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
				this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
				this.aboutToolStripMenuItem.Text = "&About";
				this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutStripMenuItem_Click);
				// 
				// exitToolStripMenuItem
				// 
				this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
				this.exitToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
				this.exitToolStripMenuItem.Text = "&Exit";
				this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
				// 
				// bindingNavigator
				// 
				this.bindingNavigator.AddNewItem = null;
				this.bindingNavigator.Anchor = System.Windows.Forms.AnchorStyles.Left;
				this.bindingNavigator.BindingSource = this.bindingSource;
				this.bindingNavigator.CountItem = this.bindingNavigatorCountItem;
				this.bindingNavigator.DeleteItem = null;
				this.bindingNavigator.Dock = System.Windows.Forms.DockStyle.None;
				this.bindingNavigator.ImageScalingSize = new System.Drawing.Size(20, 20);
				this.bindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem});
				this.bindingNavigator.Location = new System.Drawing.Point(4, 442);
				this.bindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
				this.bindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
				this.bindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
				this.bindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
				this.bindingNavigator.Name = "bindingNavigator";
				this.bindingNavigator.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
				this.bindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
				this.bindingNavigator.Size = new System.Drawing.Size(213, 27);
				this.bindingNavigator.TabIndex = 4;
				this.bindingNavigator.Text = "bindingNavigator";
				this.bindingNavigator.Visible = false;
				// 
				// bindingNavigatorCountItem
				// 
				this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
				this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 24);
				this.bindingNavigatorCountItem.Text = "of {0}";
				this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
				// 
				// bindingNavigatorMoveFirstItem
				// 
				this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
				this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
				this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
				this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(24, 24);
				this.bindingNavigatorMoveFirstItem.Text = "Move first";
				// 
				// bindingNavigatorMovePreviousItem
				// 
				this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
				this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
				this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
				this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(24, 24);
				this.bindingNavigatorMovePreviousItem.Text = "Move previous";
				// 
				// bindingNavigatorSeparator
				// 
				this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
				this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 27);
				// 
				// bindingNavigatorPositionItem
				// 
				this.bindingNavigatorPositionItem.AccessibleName = "Position";
				this.bindingNavigatorPositionItem.AutoSize = false;
				this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
				this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(55, 23);
				this.bindingNavigatorPositionItem.Text = "0";
				this.bindingNavigatorPositionItem.ToolTipText = "Current position";
				// 
				// bindingNavigatorSeparator1
				// 
				this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
				this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 27);
				// 
				// bindingNavigatorMoveNextItem
				// 
				this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
				this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
				this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
				this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(24, 24);
				this.bindingNavigatorMoveNextItem.Text = "Move next";
				// 
				// bindingNavigatorMoveLastItem
				// 
				this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
				this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
				this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
				this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(24, 24);
				this.bindingNavigatorMoveLastItem.Text = "Move last";
				// 
				// NumberOfLanes
				// 
				this.NumberOfLanes.Location = new System.Drawing.Point(544, 75);
				this.NumberOfLanes.Name = "NumberOfLanes";
				this.NumberOfLanes.Size = new System.Drawing.Size(74, 24);
				this.NumberOfLanes.TabIndex = 8;
				this.NumberOfLanes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.NumberOfLanes.TextChanged += new System.EventHandler(this.Facility_TextChanged);
				// 
				// Comment
				// 
				this.Comment.Location = new System.Drawing.Point(14, 183);
				this.Comment.Name = "Comment";
				this.Comment.Size = new System.Drawing.Size(400, 24);
				this.Comment.TabIndex = 14;
				this.Comment.TextChanged += new System.EventHandler(this.Section_TextChanged);
				// 
				// Start
				// 
				this.Start.Location = new System.Drawing.Point(14, 231);
				this.Start.Name = "Start";
				this.Start.Size = new System.Drawing.Size(400, 24);
				this.Start.TabIndex = 16;
				this.Start.TextChanged += new System.EventHandler(this.Section_TextChanged);
				// 
				// StartStation
				// 
				this.StartStation.Location = new System.Drawing.Point(423, 231);
				this.StartStation.Name = "StartStation";
				this.StartStation.Size = new System.Drawing.Size(115, 24);
				this.StartStation.TabIndex = 17;
				this.StartStation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				// 
				// End
				// 
				this.End.Location = new System.Drawing.Point(14, 280);
				this.End.Name = "End";
				this.End.Size = new System.Drawing.Size(400, 24);
				this.End.TabIndex = 21;
				this.End.TextChanged += new System.EventHandler(this.Section_TextChanged);
				// 
				// EndStation
				// 
				this.EndStation.Location = new System.Drawing.Point(423, 280);
				this.EndStation.Name = "EndStation";
				this.EndStation.Size = new System.Drawing.Size(115, 24);
				this.EndStation.TabIndex = 22;
				this.EndStation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				// 
				// Heading
				// 
				this.Heading.FormattingEnabled = true;
				this.Heading.Items.AddRange(new object[] {
            "North",
            "South",
            "East",
            "West"});
				this.Heading.Location = new System.Drawing.Point(423, 183);
				this.Heading.Name = "Heading";
				this.Heading.Size = new System.Drawing.Size(112, 26);
				this.Heading.TabIndex = 15;
				this.Heading.TextChanged += new System.EventHandler(this.Section_TextChanged);
				// 
				// Lane
				// 
				this.Lane.FormattingEnabled = true;
				this.Lane.Location = new System.Drawing.Point(657, 133);
				this.Lane.Name = "Lane";
				this.Lane.Size = new System.Drawing.Size(112, 26);
				this.Lane.Sorted = true;
				this.Lane.TabIndex = 13;
				this.Lane.TextChanged += new System.EventHandler(this.Section_TextChanged);
				// 
				// Class
				// 
				this.Class.FormattingEnabled = true;
				this.Class.Location = new System.Drawing.Point(543, 25);
				this.Class.Name = "Class";
				this.Class.Size = new System.Drawing.Size(98, 26);
				this.Class.Sorted = true;
				this.Class.TabIndex = 3;
				this.Class.TextChanged += new System.EventHandler(this.Facility_TextChanged);
				// 
				// Median
				// 
				this.Median.FormattingEnabled = true;
				this.Median.Location = new System.Drawing.Point(656, 25);
				this.Median.Name = "Median";
				this.Median.Size = new System.Drawing.Size(112, 26);
				this.Median.Sorted = true;
				this.Median.TabIndex = 4;
				this.Median.TextChanged += new System.EventHandler(this.Facility_TextChanged);
				// 
				// Edge
				// 
				this.Edge.FormattingEnabled = true;
				this.Edge.Location = new System.Drawing.Point(657, 75);
				this.Edge.Name = "Edge";
				this.Edge.Size = new System.Drawing.Size(112, 26);
				this.Edge.Sorted = true;
				this.Edge.TabIndex = 9;
				this.Edge.TextChanged += new System.EventHandler(this.Facility_TextChanged);
				// 
				// LaneNumber
				// 
				this.LaneNumber.FormattingEnabled = true;
				this.LaneNumber.Location = new System.Drawing.Point(544, 133);
				this.LaneNumber.Name = "LaneNumber";
				this.LaneNumber.Size = new System.Drawing.Size(76, 26);
				this.LaneNumber.Sorted = true;
				this.LaneNumber.TabIndex = 12;
				this.LaneNumber.TextChanged += new System.EventHandler(this.Section_TextChanged);
				// 
				// State
				// 
				this.State.FormattingEnabled = true;
				this.State.Location = new System.Drawing.Point(14, 75);
				this.State.Name = "State";
				this.State.Size = new System.Drawing.Size(148, 26);
				this.State.Sorted = true;
				this.State.TabIndex = 5;
				this.State.TextChanged += new System.EventHandler(this.Facility_TextChanged);
				// 
				// District
				// 
				this.District.FormattingEnabled = true;
				this.District.Location = new System.Drawing.Point(171, 75);
				this.District.Name = "District";
				this.District.Size = new System.Drawing.Size(116, 26);
				this.District.Sorted = true;
				this.District.TabIndex = 6;
				this.District.TextChanged += new System.EventHandler(this.Facility_TextChanged);
				// 
				// StartLatitude
				// 
				this.StartLatitude.Location = new System.Drawing.Point(544, 231);
				this.StartLatitude.Name = "StartLatitude";
				this.StartLatitude.Size = new System.Drawing.Size(108, 24);
				this.StartLatitude.TabIndex = 18;
				this.StartLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				// 
				// StartLongitude
				// 
				this.StartLongitude.Location = new System.Drawing.Point(662, 231);
				this.StartLongitude.Name = "StartLongitude";
				this.StartLongitude.Size = new System.Drawing.Size(108, 24);
				this.StartLongitude.TabIndex = 19;
				this.StartLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				// 
				// EndLongitude
				// 
				this.EndLongitude.Location = new System.Drawing.Point(662, 280);
				this.EndLongitude.Name = "EndLongitude";
				this.EndLongitude.Size = new System.Drawing.Size(108, 24);
				this.EndLongitude.TabIndex = 24;
				this.EndLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				// 
				// EndLatitude
				// 
				this.EndLatitude.Location = new System.Drawing.Point(544, 280);
				this.EndLatitude.Name = "EndLatitude";
				this.EndLatitude.Size = new System.Drawing.Size(108, 24);
				this.EndLatitude.TabIndex = 23;
				this.EndLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				// 
				// Type
				// 
				this.Type.FormattingEnabled = true;
				this.Type.Items.AddRange(new object[] {
            "AC, Asphalt Concrete",
            "CRCP, Continuously Reinforced",
            "HMA, Hot Mix Asphalt",
            "JRCP, Jointed Reinforced Concrete",
            "OGFC, OpenGrade Friction Course",
            "RHMA, Rubberized Hot Mix",
            "SMA, Stone Mix Asphalt"});
				this.Type.Location = new System.Drawing.Point(14, 330);
				this.Type.Name = "Type";
				this.Type.Size = new System.Drawing.Size(224, 26);
				this.Type.Sorted = true;
				this.Type.TabIndex = 26;
				this.Type.TextChanged += new System.EventHandler(this.Section_TextChanged);
				// 
				// Surface
				// 
				this.Surface.FormattingEnabled = true;
				this.Surface.Location = new System.Drawing.Point(248, 330);
				this.Surface.Name = "Surface";
				this.Surface.Size = new System.Drawing.Size(166, 26);
				this.Surface.Sorted = true;
				this.Surface.TabIndex = 27;
				this.Surface.TextChanged += new System.EventHandler(this.Section_TextChanged);
				// 
				// Speed
				// 
				this.Speed.FormattingEnabled = true;
				this.Speed.Location = new System.Drawing.Point(428, 330);
				this.Speed.Name = "Speed";
				this.Speed.Size = new System.Drawing.Size(108, 26);
				this.Speed.Sorted = true;
				this.Speed.TabIndex = 28;
				this.Speed.TextChanged += new System.EventHandler(this.Section_TextChanged);
				// 
				// Traffic
				// 
				this.Traffic.Location = new System.Drawing.Point(662, 330);
				this.Traffic.Name = "Traffic";
				this.Traffic.Size = new System.Drawing.Size(108, 24);
				this.Traffic.TabIndex = 29;
				this.Traffic.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.Traffic.TextChanged += new System.EventHandler(this.Section_TextChanged);
				// 
				// Length
				// 
				this.Length.Location = new System.Drawing.Point(14, 379);
				this.Length.Name = "Length";
				this.Length.Size = new System.Drawing.Size(80, 24);
				this.Length.TabIndex = 30;
				this.Length.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.Length.TextChanged += new System.EventHandler(this.Section_TextChanged);
				// 
				// TextWidth
				// 
				this.TextWidth.Location = new System.Drawing.Point(162, 379);
				this.TextWidth.Name = "TextWidth";
				this.TextWidth.Size = new System.Drawing.Size(76, 24);
				this.TextWidth.TabIndex = 31;
				this.TextWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.TextWidth.TextChanged += new System.EventHandler(this.Section_TextChanged);
				// 
				// Area
				// 
				this.Area.Location = new System.Drawing.Point(279, 379);
				this.Area.Name = "Area";
				this.Area.Size = new System.Drawing.Size(103, 24);
				this.Area.TabIndex = 32;
				this.Area.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.Area.TextChanged += new System.EventHandler(this.Section_TextChanged);
				// 
				// EdgeWidth
				// 
				this.EdgeWidth.Location = new System.Drawing.Point(428, 379);
				this.EdgeWidth.Name = "EdgeWidth";
				this.EdgeWidth.Size = new System.Drawing.Size(108, 24);
				this.EdgeWidth.TabIndex = 33;
				this.EdgeWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.EdgeWidth.TextChanged += new System.EventHandler(this.Section_TextChanged);
				// 
				// StartAltitude
				// 
				this.StartAltitude.Location = new System.Drawing.Point(778, 231);
				this.StartAltitude.Name = "StartAltitude";
				this.StartAltitude.Size = new System.Drawing.Size(18, 24);
				this.StartAltitude.TabIndex = 20;
				this.StartAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.StartAltitude.Visible = false;
				// 
				// EndAltitude
				// 
				this.EndAltitude.Location = new System.Drawing.Point(778, 280);
				this.EndAltitude.Name = "EndAltitude";
				this.EndAltitude.Size = new System.Drawing.Size(18, 24);
				this.EndAltitude.TabIndex = 25;
				this.EndAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.EndAltitude.Visible = false;
				// 
				// City
				// 
				this.City.FormattingEnabled = true;
				this.City.Location = new System.Drawing.Point(297, 75);
				this.City.Name = "City";
				this.City.Size = new System.Drawing.Size(238, 26);
				this.City.Sorted = true;
				this.City.TabIndex = 7;
				this.City.TextChanged += new System.EventHandler(this.Facility_TextChanged);
				// 
				// FacilityName
				// 
				this.FacilityName.FormattingEnabled = true;
				this.FacilityName.Items.AddRange(new object[] {
            "Facility Name"});
				this.FacilityName.Location = new System.Drawing.Point(12, 25);
				this.FacilityName.Name = "FacilityName";
				this.FacilityName.Size = new System.Drawing.Size(400, 26);
				this.FacilityName.Sorted = true;
				this.FacilityName.TabIndex = 78;
				this.FacilityName.TextChanged += new System.EventHandler(this.FacilityName_TextChanged);
				// 
				// SectionName
				// 
				this.SectionName.FormattingEnabled = true;
				this.SectionName.Location = new System.Drawing.Point(14, 133);
				this.SectionName.Name = "SectionName";
				this.SectionName.Size = new System.Drawing.Size(400, 26);
				this.SectionName.Sorted = true;
				this.SectionName.TabIndex = 79;
				this.SectionName.TextChanged += new System.EventHandler(this.SectionName_TextChanged);
				// 
				// FacilityCode
				// 
				this.FacilityCode.FormattingEnabled = true;
				this.FacilityCode.Location = new System.Drawing.Point(422, 25);
				this.FacilityCode.Name = "FacilityCode";
				this.FacilityCode.Size = new System.Drawing.Size(112, 26);
				this.FacilityCode.Sorted = true;
				this.FacilityCode.TabIndex = 80;
				this.FacilityCode.TextChanged += new System.EventHandler(this.FacilityCode_TextChanged);
				// 
				// SectionCode
				// 
				this.SectionCode.FormattingEnabled = true;
				this.SectionCode.Location = new System.Drawing.Point(423, 133);
				this.SectionCode.Name = "SectionCode";
				this.SectionCode.Size = new System.Drawing.Size(112, 26);
				this.SectionCode.Sorted = true;
				this.SectionCode.TabIndex = 81;
				this.SectionCode.TextChanged += new System.EventHandler(this.SectionCode_TextChanged);
				// 
				// TestSetup
				// 
				this.TestSetup.Location = new System.Drawing.Point(774, 379);
				this.TestSetup.Name = "TestSetup";
				this.TestSetup.Size = new System.Drawing.Size(18, 24);
				this.TestSetup.TabIndex = 82;
				this.TestSetup.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.TestSetup.Visible = false;
				// 
				// Display
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.AutoScroll = true;
				this.AutoScrollMargin = new System.Drawing.Size(0, 5);
				this.ClientSize = new System.Drawing.Size(810, 454);
				this.ContextMenuStrip = this.PopUpMenu;
				this.ControlBox = false;
				this.Controls.Add(this.TestSetup);
				this.Controls.Add(this.SectionCode);
				this.Controls.Add(this.FacilityCode);
				this.Controls.Add(this.SectionName);
				this.Controls.Add(this.FacilityName);
				this.Controls.Add(this.City);
				this.Controls.Add(this.EndAltitude);
				this.Controls.Add(this.StartAltitude);
				this.Controls.Add(this.label31);
				this.Controls.Add(this.label30);
				this.Controls.Add(this.label29);
				this.Controls.Add(this.label28);
				this.Controls.Add(label27);
				this.Controls.Add(this.EdgeWidth);
				this.Controls.Add(label26);
				this.Controls.Add(this.Area);
				this.Controls.Add(label25);
				this.Controls.Add(this.TextWidth);
				this.Controls.Add(label24);
				this.Controls.Add(this.Length);
				this.Controls.Add(this.labelSpeed);
				this.Controls.Add(this.Traffic);
				this.Controls.Add(label23);
				this.Controls.Add(this.Speed);
				this.Controls.Add(label22);
				this.Controls.Add(this.Surface);
				this.Controls.Add(label21);
				this.Controls.Add(this.Type);
				this.Controls.Add(label20);
				this.Controls.Add(label18);
				this.Controls.Add(label19);
				this.Controls.Add(this.EndLongitude);
				this.Controls.Add(this.EndLatitude);
				this.Controls.Add(label17);
				this.Controls.Add(label16);
				this.Controls.Add(this.StartLongitude);
				this.Controls.Add(this.StartLatitude);
				this.Controls.Add(this.District);
				this.Controls.Add(this.State);
				this.Controls.Add(this.LaneNumber);
				this.Controls.Add(this.Edge);
				this.Controls.Add(this.Median);
				this.Controls.Add(this.Class);
				this.Controls.Add(this.Lane);
				this.Controls.Add(this.Heading);
				this.Controls.Add(label14);
				this.Controls.Add(this.End);
				this.Controls.Add(label15);
				this.Controls.Add(this.EndStation);
				this.Controls.Add(label12);
				this.Controls.Add(this.Start);
				this.Controls.Add(label13);
				this.Controls.Add(this.StartStation);
				this.Controls.Add(label11);
				this.Controls.Add(this.Comment);
				this.Controls.Add(label8);
				this.Controls.Add(label9);
				this.Controls.Add(label10);
				this.Controls.Add(label7);
				this.Controls.Add(label6);
				this.Controls.Add(label5);
				this.Controls.Add(label4);
				this.Controls.Add(this.NumberOfLanes);
				this.Controls.Add(label3);
				this.Controls.Add(label2);
				this.Controls.Add(label1);
				this.Controls.Add(sectionCodeLabel);
				this.Controls.Add(sectionNameLabel);
				this.Controls.Add(facilityCodeLabel);
				this.Controls.Add(facilityNameLabel);
				this.Controls.Add(this.bindingNavigator);
				this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = "Display";
				this.ShowInTaskbar = false;
				this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Display_FormClosing);
				this.Load += new System.EventHandler(this.Display_Load);
				this.ResizeEnd += new System.EventHandler(this.Display_ResizeEnd);
				this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Display_MouseDown);
				this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Display_MouseMove);
				this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Display_MouseUp);
				this.PopUpMenu.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).EndInit();
				this.bindingNavigator.ResumeLayout(false);
				this.bindingNavigator.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
				this.ResumeLayout(false);
				this.PerformLayout();

			}

		#endregion

		//==============================================================================

		private bool
			FormMoving = false,
			FormReady = false,
			WaitForMainApplication = true;

		/// <summary>
		/// The press point from Display_MouseDown, in client coordinates. It is read by
		/// Display_MouseMove only while FormMoving is true.
		/// </summary>
		private int
			MouseX,
			MouseY;

		/// <summary>
		/// This is reused to convert the section length into user text and the file unit label.
		/// </summary>
		private NumericStation
			Station = new NumericStation();

		/// <summary>
		/// Runs WatchDog_Tick every 250 ms. It is started at the end of Display_Load and restarted
		/// at the end of each tick.
		/// </summary>
		private System.Windows.Forms.Timer WatchDog;
		/// <summary>
		/// LockDown and UnLock toggle Enabled. Display_MouseDown checks it before showing the menu
		/// on a right click.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip PopUpMenu;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem OptionstoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SetuptoolStripMenuItem;
		/// <summary>
		/// Passed to GetLocalizedForm so that tooltip texts are localized together with the form.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// The navigator stays invisible. Its only use here is MoveLast on its BindingSource, which
		/// is the same object as bindingSource.
		/// </summary>
		private System.Windows.Forms.BindingNavigator bindingNavigator;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
		/// <summary>
		/// It gets the DataSet from DataBaseSections and the "Sections" member in
		/// InitializeControls, and every text box and combo binds to it.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSource;
		
		/// <summary>
		/// Facility field. Incoming news fills it from Facility.Lanes.ToString(), and user edits
		/// are sent with SendFacilityLanes.
		/// </summary>
		private System.Windows.Forms.TextBox NumberOfLanes;
		private System.Windows.Forms.TextBox Comment;
		/// <summary>
		/// Free-text start description sent with SendSectionStart, as opposed to StartStation,
		/// which holds the measured station.
		/// </summary>
		private System.Windows.Forms.TextBox Start;
		/// <summary>
		/// No TextChanged handler is attached, so station text set by StartJob is logged but never
		/// echoed to the main application.
		/// </summary>
		private System.Windows.Forms.TextBox StartStation;
		/// <summary>
		/// Free-text end description, paired with Start and logged in slot 28.
		/// </summary>
		private System.Windows.Forms.TextBox End;
		/// <summary>
		/// Filled by ShowEndData from EndStation.UserText and logged in slot 29.
		/// </summary>
		private System.Windows.Forms.TextBox EndStation;
		/// <summary>
		/// Preset to four compass names. EndJob picks one of them from the GPS points when the box
		/// is blank.
		/// </summary>
		private System.Windows.Forms.ComboBox Heading;
		private System.Windows.Forms.ComboBox Lane;
		private System.Windows.Forms.ComboBox Class;
		private System.Windows.Forms.ComboBox Median;
		private System.Windows.Forms.ComboBox Edge;
		private System.Windows.Forms.ComboBox LaneNumber;
		private System.Windows.Forms.ComboBox State;
		private System.Windows.Forms.ComboBox District;
		private System.Windows.Forms.TextBox StartLatitude;
		private System.Windows.Forms.TextBox StartLongitude;
		private System.Windows.Forms.TextBox EndLongitude;
		private System.Windows.Forms.TextBox EndLatitude;
		/// <summary>
		/// Preset pavement type list. It is sorted, so the entries appear alphabetically whatever
		/// order they are added in.
		/// </summary>
		private System.Windows.Forms.ComboBox Type;
		private System.Windows.Forms.ComboBox Surface;
		private System.Windows.Forms.ComboBox Speed;
		private System.Windows.Forms.TextBox Traffic;
		/// <summary>
		/// Written by ShowEndData from Station.UserText. Its unit label is label30.
		/// </summary>
		private System.Windows.Forms.TextBox Length;
		/// <summary>
		/// Bound through its control name like the others. Section_TextChanged sends its text as
		/// the section width.
		/// </summary>
		private System.Windows.Forms.TextBox TextWidth;
		/// <summary>
		/// Filled by ShowEndData from Section.Area.UserText only when the width is non-zero.
		/// label31 shows its unit.
		/// </summary>
		private System.Windows.Forms.TextBox Area;
		private System.Windows.Forms.TextBox EdgeWidth;
		/// <summary>
		/// Hidden, yet it is still bound, filled by ShowGPS and logged in slot 27.
		/// </summary>
		private System.Windows.Forms.TextBox StartAltitude;
		private System.Windows.Forms.TextBox EndAltitude;
		/// <summary>
		/// Unit label beside Length. Each tick sets it to Station.UnitFileLabel(), which is the
		/// same text logged in slot 7.
		/// </summary>
		private System.Windows.Forms.Label label30;
		/// <summary>
		/// Beside Speed. It shows kph or mph according to Unit.FileWriteMetric on every tick.
		/// </summary>
		private System.Windows.Forms.Label labelSpeed;
		/// <summary>
		/// Beside EdgeWidth, and switched between m and ft each tick.
		/// </summary>
		private System.Windows.Forms.Label label28;
		/// <summary>
		/// Beside TextWidth, and switched between m and ft each tick.
		/// </summary>
		private System.Windows.Forms.Label label29;
		/// <summary>
		/// Beside Area, and switched between m² and ft² each tick.
		/// </summary>
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.ComboBox City;
		private System.Windows.Forms.ComboBox FacilityName;
		private System.Windows.Forms.ComboBox SectionName;
		private System.Windows.Forms.ComboBox FacilityCode;
		private System.Windows.Forms.ComboBox SectionCode;
		/// <summary>
		/// Hidden box that holds the test setup name from the main application. It is logged in
		/// slot 44.
		/// </summary>
		private System.Windows.Forms.TextBox TestSetup;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;

		//==============================================================================

		#region General

		//==============================================================================
		
		private void Display_Load(object sender, System.EventArgs e)
			{
				Icon=App.Icon;
				// Paired with App.DataBase.SaveForm in Display_FormClosing.
				App.DataBase.LoadForm(this,true);
				// Command switches are read once at load, so changing them later has no effect on
				// this form.
				exitToolStripMenuItem.Visible=!Command.NoExitMenu;
				// A fixed dialog border prevents resizing, so Display_ResizeEnd does not fire from
				// a border drag.
				if (Command.NoFormResize) FormBorderStyle=FormBorderStyle.FixedDialog;
				// This runs before InitializeControls, which ends with UpdateAtEnd reading the
				// NetworkOptions settings.
				NetworkApplet.Options.LoadControls();
				// Only direct children of the form are visited. Every text box and combo is added
				// straight to Controls in InitializeComponent, so each one is reached.
				foreach (Control ctrl in Controls)
					{
					if (ctrl is TextBox || ctrl is ComboBox)
						{
						// Every text box and combo gets a marker text before binding.
						// InitializeControls then clears those that binding left untouched.
						ctrl.Text="'*;!";
						}
					}

				// InitializeControls sets FormReady, so from here on edits are reported to the
				// main application.
				InitializeControls();
				// The timer starts only after the bindings exist, so no tick runs against unbound
				// controls.
				WatchDog.Start();
			}

		//==============================================================================

		private void Display_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
			{
				// The form is saved only in the Normal state, so minimized or maximized bounds are
				// never stored.
				if (WindowState==FormWindowState.Normal)
					{
					// Bounds of a form closed while minimized or maximized are dropped, and the
					// stored values stay as they were.
					App.DataBase.SaveForm(this);
					}
			}

		//==============================================================================

        public void Terminate()
			{
			}

		//==============================================================================

		#endregion

		//==============================================================================

		#region Auto Lock

		//==============================================================================

		public void LockDown()
			{
				// This disables only the menu. Field editing is not affected.
				PopUpMenu.Enabled=false;
			}

		//==============================================================================

		public void UnLock()
			{
				// The opposite of LockDown. It takes effect on the next right click in
				// Display_MouseDown.
				PopUpMenu.Enabled=true;
			}

		//==============================================================================

		#endregion

		//==============================================================================

		void InitializeControls()
			{
			// Holds the column name worked out for the current control in the binding loop.
			String
				item="";

			// The DataSet is owned by DataBaseSections. Rows added through WriteSection show up
			// here because the source is shared.
			bindingSource.DataSource=NetworkApplet.DataBaseSections.DataSet;
            bindingSource.DataMember="Sections";
			// The navigator is hidden, but the current row still decides which section the bound
			// controls show. Here that is the last logged section.
			bindingNavigator.BindingSource.MoveLast();
            // FormReady is already true here, so text the bindings push into the controls below
            // reaches the TextChanged handlers and is sent to the main application.
            FormReady=true;

			// This covers the same direct children that got the marker in Display_Load.
			foreach (Control ctrl in Controls)
				{
				if (ctrl is TextBox || ctrl is ComboBox)
					{
					// The column is found from the control's name. Renaming a text box or combo
					// breaks its binding to "Sections".
					item=Util.StripTypeTextFromControlName(ctrl.Name);
					// The binding is one-way. Row values flow into the control, but with
					// DataSourceUpdateMode.Never edits are never written back, so rows change only
					// through WriteSection. Formatting is off, so values are shown as plain text.
					ctrl.DataBindings.Add("Text",bindingSource,item,false,DataSourceUpdateMode.Never);
					// The collection default is set to Never as well, so any later binding added
					// to this control without a mode also stays one-way.
					ctrl.DataBindings.DefaultDataSourceUpdateMode=DataSourceUpdateMode.Never;
					if (ctrl is ComboBox)
						{
						// Each combo is passed to DataBaseSections.InitializeCombo right after its
						// binding is added, before the marker check below.
						NetworkApplet.DataBaseSections.InitializeCombo((ComboBox)ctrl);
						}
					// Any box the bindings did not fill still holds the marker set in
					// Display_Load, so it is emptied here. A box that really receives that text
					// from the row is emptied as well.
					if (ctrl.Text=="'*;!")
						{
						ctrl.Text="";
						}
				    }
				}
			// Because FormReady is already true, every box this call empties raises TextChanged
			// and sends an empty value to the main application.
			UpdateAtEnd();
			}

		//==============================================================================

		void UpdateAtEnd()
			{
			// Preserve keeps everything. ClearMajor clears only the fields flagged in the options.
			// ClearAll also clears the hidden TestSetup and altitude boxes. This is called at
			// startup as well as after each section.
			if (NetworkOptions.OptionMode==OptionMode.Preserve)
				{
				// In Preserve mode the last section's values stay in place as the starting point
				// for the next section.
				return;
				}
			if (NetworkOptions.OptionMode==OptionMode.ClearMajor)
				{
				// This mode clears exactly these 15 fields. Type, Surface, Speed, Traffic, Length,
				// TextWidth, Area, EdgeWidth, Start, End and the station and GPS boxes keep their
				// values.
				if (NetworkOptions.MajorFacilityName)	FacilityName.Text="";
				if (NetworkOptions.MajorFacilityCode)   FacilityCode.Text="";
				if (NetworkOptions.MajorClass)			Class.Text="";
				if (NetworkOptions.MajorMedian)			Median.Text="";
				if (NetworkOptions.MajorState) 			State.Text="";
				if (NetworkOptions.MajorDistrict)		District.Text="";
				if (NetworkOptions.MajorCity)			City.Text="";
				if (NetworkOptions.MajorNoOfLanes)	  	NumberOfLanes.Text="";
				if (NetworkOptions.MajorEdge)			Edge.Text="";
				if (NetworkOptions.MajorSectionName)	SectionName.Text="";
				if (NetworkOptions.MajorSectionCode)	SectionCode.Text="";
				if (NetworkOptions.MajorLaneNo)			LaneNumber.Text="";
				if (NetworkOptions.MajorLane)			Lane.Text="";
				if (NetworkOptions.MajorComment)		Comment.Text="";
				if (NetworkOptions.MajorHeading)		Heading.Text="";
				}
			if (NetworkOptions.OptionMode==OptionMode.ClearAll)
				{
				// Unlike ClearMajor, this also empties the station, latitude, longitude, length
				// and area boxes.
				foreach (Control ctrl in Controls)
					{
					if (ctrl is TextBox || ctrl is ComboBox)
						{
						ctrl.Text="";
						}
					}
				}
			}

		//==============================================================================

		String ShowGPS(TextBox latbox,double lat,TextBox lonbox,double lon,TextBox altbox,double alt)
			{
			// Latitude and longitude are shown with 9 decimals and altitude with 2. The returned
			// text uses the same precisions and starts with a space so it can be appended to the
			// station value.
			latbox.Text=String.Format("{0:0.000000000}",lat);
            // The boxes use String.Format under the current culture. The returned text is built
            // with Util.DoubleToString using the same patterns. For example, a latitude of 12.5
            // becomes "12.500000000".
            lonbox.Text=String.Format("{0:0.000000000}",lon);
            altbox.Text=String.Format("{0:0.00}",alt);
			return(" "+Util.DoubleToString(lat,"{0:0.000000000}")+" "+Util.DoubleToString(lon,"{0:0.000000000}")+" "+Util.DoubleToString(alt,"{0:0.00}"));
			}

		//==============================================================================

		void DisableControls()
			{
			// For Mark, Trac and Spot every control on the form, labels included, is disabled
			// during a run. Pave and LisaGarlarel stay editable. Other types are left unchanged.
			switch (Messages.MessageData.SystemType)
				{
				case SystemType.Pave	:
				case SystemType.LisaGarlarel:
					break;
				case SystemType.Mark	:
				case SystemType.Trac	:
				case SystemType.Spot	:
					// Only direct children of the form are touched, and Enabled is set on each of
					// them in turn.
					foreach (Control ctrl in Controls)
						{
						ctrl.Enabled=false;
						}
					break;
				}
			}

		//==============================================================================

		void EnableControls()
			{
			// Called at the start of EndJob, so the same three system types get their controls
			// back once the section ends.
			switch (Messages.MessageData.SystemType)
				{
				case SystemType.Pave	:
				case SystemType.LisaGarlarel:
					break;
				case SystemType.Mark	:
				case SystemType.Trac	:
				case SystemType.Spot	:
					foreach (Control ctrl in Controls)
						{
						ctrl.Enabled=true;
						}
					break;
				}
	
			}

		//==============================================================================

		void StartJob()
			{
			// Fields are frozen first, so the values logged at the end are the ones shown when the
			// section started.
			DisableControls();
			// The box shows the user-formatted station. The message carries the raw Default value
			// with six decimals, so 1.25 is sent as "1.250000".
			StartStation.Text=Messages.MessageData.Section.StartStation.UserText;
			String msg=Util.DoubleToString(Messages.MessageData.Section.StartStation.Default,"{0:0.000000}");
			//********* Do GPS/GPS ***********
			if (Messages.GpsData.Live)
				{
				// GPS values are added to the startpoint message and boxes only when GPS is live.
				// Otherwise the start GPS boxes keep whatever they held.
				msg=msg+ShowGPS(
					StartLatitude,Messages.MessageData.Section.StartLatitude,
					StartLongitude,Messages.MessageData.Section.StartLongitude,
					StartAltitude,Messages.MessageData.Section.StartAltitude);
				}
			//********************************
			Messages.SendMessage("SECTION STARTPOINT "+msg);
			}

		//==============================================================================

		void WriteNewSection()
			{
			// The slot numbers must match the column order DataBaseSections writes. They are
			// filled out of order on purpose, and slots 0–2 stay null.
			object[] LogData=new object[DataBaseSections.NumberOfSectionColumns];

			//********* METRIC SWITCH ***********
			LogData[3]=Messages.MessageData.FileData.Guid;
			// Slots 4 and 5 record the system and the equipment database in use when the section
			// ends.
			LogData[4]=Messages.MessageData.System;
			LogData[5]=Messages.MessageData.EquipmentDataBaseName;
			// The unit system is logged per section, so each row records whether its values are
			// metric.
			LogData[6]="SI";
			// Unit.FileWriteMetric is read when the row is written, so a unit switch during a
			// section changes the label of the whole row.
			if (!Unit.FileWriteMetric)
				{
				LogData[6]="US";
				}
			// The same unit text that label30 shows beside Length.
			LogData[7]=Station.UnitFileLabel();
			LogData[8]=Messages.MessageData.FileData.Path;
			LogData[9]=Messages.MessageData.FileData.Name;
			LogData[10]=Messages.MessageData.FileData.Extension;
			//***********************************
   
			//FacilityName,FacilityCode,Class,Median,State,District,City,Lanes,Edge,
			//***********************************
			LogData[14]=FacilityName.Text;
			LogData[15]=FacilityCode.Text;

			LogData[16]=Class.Text;
			LogData[17]=Median.Text;

			// State, District and City go in slots 11 to 13, ahead of the facility name in 14.
			LogData[11]=State.Text;
			LogData[12]=District.Text;
			LogData[13]=City.Text;

			// Edge goes in slot 18, before NumberOfLanes in slot 19, even though it appears after
			// it on the form.
			LogData[19]=NumberOfLanes.Text;
			LogData[18]=Edge.Text;

			//SectionName,SectionCode,
			LogData[20]=SectionName.Text;
			LogData[21]=SectionCode.Text;

			// Lane is in slot 33 and LaneNumber in slot 34, after the end point slots, with
			// Comment following in 35.
			LogData[34]=LaneNumber.Text;
			LogData[33]=Lane.Text;
			LogData[35]=Comment.Text;
			LogData[22]=Heading.Text;
			//***********************************
			LogData[23]=Start.Text;
			// Station and GPS values are logged as the text shown in the boxes, not as the raw
			// numbers.
			LogData[24]=StartStation.Text;
			LogData[25]=StartLatitude.Text;
			LogData[26]=StartLongitude.Text;
			LogData[27]=StartAltitude.Text;
			//***********************************
			LogData[28]=End.Text;
			LogData[29]=EndStation.Text;
			LogData[30]=EndLatitude.Text;
			LogData[31]=EndLongitude.Text;
			LogData[32]=EndAltitude.Text;
			//***********************************
			LogData[36]=Type.Text; //PaveType
			LogData[37]=Surface.Text;
			LogData[38]=Speed.Text;
			LogData[39]=Traffic.Text;
			//***********************************
			LogData[40]=Length.Text;
			LogData[41]=TextWidth.Text;
			LogData[42]=Area.Text;
			LogData[43]=EdgeWidth.Text;
			LogData[44]=TestSetup.Text;

			// The row is written before EndJob moves the binding to the last row, so MoveLast
			// lands on this row.
			NetworkApplet.DataBaseSections.WriteSection(LogData);
			}

		//==============================================================================

		void UpdateComboItems(ComboBox ctrl)
			{
			// Items.Contains compares by Equals, so "north" and "North" are both kept as separate
			// entries.
			string NewItem=ctrl.Text;
			// Only non-empty values not already listed are added. Sorted combos place them in
			// order.
			if (NewItem!="" && !ctrl.Items.Contains(NewItem))
				{
				ctrl.Items.Add(NewItem);
				}
			}

		//==============================================================================

		void ShowEndData()
			{
			Double
				e=Messages.MessageData.Section.EndStation.Default,
				s=Messages.MessageData.Section.StartStation.Default;
			// The end station box is filled on every call, even when the NaN check below skips
			// Length and Area.
			EndStation.Text=Messages.MessageData.Section.EndStation.UserText;
			// The returned message text is ignored here. Only EndJob uses that text, and only when
			// GPS is live.
			ShowGPS(
				EndLatitude,Messages.MessageData.Section.EndLatitude,
				EndLongitude,Messages.MessageData.Section.EndLongitude,
				EndAltitude,Messages.MessageData.Section.EndAltitude);
			// If either station is NaN, Length and Area are left as they were.
			if (!Double.IsNaN(s) && !Double.IsNaN(e))
				{
				// Abs gives a positive length when the station decreases along the run. For
				// example a start of 2.3 and an end of 1.8 gives 0.5.
				Station.Default=Math.Abs(e-s);
				// Station is a shared converter. Setting Default and reading UserText formats the
				// length in the file unit that label30 shows.
				Length.Text=Station.UserText;
				// A zero width skips the area step completely and leaves Section.Area unchanged.
				Double w=Messages.MessageData.Section.Width.Default;
				if (w!=0)
					{
					// The factor 1000 brings the station length to the width's unit. For example
					// 0.5 × 1000 × 3.6 gives 1800. With a zero width the Area box keeps its
					// previous text.
					Messages.MessageData.Section.Area.Default=Station.Default*1000.0f*w;
					Area.Text=Messages.MessageData.Section.Area.UserText;
					}
				}
			}

		//==============================================================================

		void EndJob()
			{
			// Controls are enabled before the end data are written, so the boxes can be updated
			// and are editable again afterwards.
			EnableControls();
			// ShowEndData fills the end GPS boxes whether or not GPS is live. The live branch
			// below fills them again only to build the message text.
			ShowEndData();
			// The same six-decimal format as the startpoint message, for example "2.300000".
			String msg=Util.DoubleToString(Messages.MessageData.Section.EndStation.Default,"{0:0.000000}");
			//********* Do GPS/GPS ***********
			if (Messages.GpsData.Live)
				{
				msg=msg+ShowGPS(
					EndLatitude,Messages.MessageData.Section.EndLatitude,
					EndLongitude,Messages.MessageData.Section.EndLongitude,
					EndAltitude,Messages.MessageData.Section.EndAltitude);
				// The endpoint message goes ahead of the heading. Without live GPS it is sent
				// below with the station alone, as the startpoint message in StartJob is.
				Messages.SendMessage("SECTION ENDPOINT "+msg);
				// A heading is worked out from the start and end GPS points only when live GPS is
				// present and the user left Heading blank.
				if (Heading.Text=="")
					{
					// The cast to Int32 drops the fraction before the shift. For example, 44.9
					// becomes 44 and gives North, and -0.5 becomes 0 and also gives North.
					Int32 h=(360+(Int32)Gps.GpsHeading(
						Messages.MessageData.Section.StartLatitude,Messages.MessageData.Section.StartLongitude,
						Messages.MessageData.Section.EndLatitude,Messages.MessageData.Section.EndLongitude))%360;
					// The heading is split into uneven 45 degree buckets. 0–44 and 315–359 give
					// North, 45–134 East, 135–224 South, and 225–314 West. For example 100/45=2
					// gives East and 350/45=7 gives North. GpsHeading gives -180..180, so -10 is
					// first turned into 350.
					switch (h/45)
						{
						case 0	:
						case 7	: Heading.Text="North"; break;
						case 1	:
						case 2	: Heading.Text="East"; break;
						case 3	:
						case 4	: Heading.Text="South"; break;
						case 5	:
						case 6	: Heading.Text="West"; break;
						}
					}
				}
			else
				Messages.SendMessage("SECTION ENDPOINT "+msg);
			//********************************

			WriteNewSection();
			// This moves to the row just written, so the form shows the logged section.
			bindingNavigator.BindingSource.MoveLast();

			// This runs after the row is written, so the logged values join the drop-down lists
			// before UpdateAtEnd may clear the boxes.
			foreach (Control ctrl in Controls)
				{
				if (ctrl is ComboBox)
					{
					UpdateComboItems((ComboBox)ctrl);
					}
				}
			UpdateAtEnd();
			}

		//==============================================================================

		private void WatchDog_Tick(object sender, System.EventArgs e)
			{
			// The timer is stopped while the tick runs and restarted at the end, so a slow tick
			// never overlaps the next one. After an exit request it is not restarted.
			WatchDog.Stop();
			// On exit the timer is left stopped, so no further tick runs.
			if (App.ExitFlag)
				{
				Program.MainExit();
				return;
				}
			// This runs once, on the first tick after the main process is known. It sends the log
			// database path and then the current facility and section data.
			if (WaitForMainApplication && Messages.MainProcessID!=IntPtr.Zero)
				{
				// The flag is cleared first, so this block runs only once even if the sends below
				// take time.
				WaitForMainApplication=false;
				// The log database name is set to a fixed path before it is announced.
				Messages.MessageData.NetworkDataBaseName="C:\\Evredor\\Elements\\SectionLogs\\SectionLog.mdb";
                Messages.SendMessage("SET NETWORKDB " + Messages.MessageData.NetworkDataBaseName);
                // Facility data go out before section data, both taken from the current
                // MessageData.
                Messages.SendFacilityData();
				Messages.SendSectionData();
				}
			//********* Default File Parameters *********
			if (Messages.MessageData.NetworkDataBaseNameChanged)
				{
				// The flag is cleared before sending, so one change produces exactly one SET
				// NETWORKDB message.
				Messages.MessageData.NetworkDataBaseNameChanged=false;
                Messages.SendMessage("SET NETWORKDB " + Messages.MessageData.NetworkDataBaseName);
			}
			//*******************************************
			Program.Applet.WalkingTheDog();
			if (Messages.MessageData.Facility.News)
				{
				// The flag is cleared before copying, so news that arrives during the copy is
				// picked up on the next tick.
				Messages.MessageData.Facility.News=false;
				// FormReady is cleared while incoming values are copied in, so the TextChanged
				// handlers do not echo them back to the main application.
				FormReady=false;
				FacilityName.Text=Messages.MessageData.Facility.Name;
				FacilityCode.Text=Messages.MessageData.Facility.Code;
				Class.Text=Messages.MessageData.Facility.Class;
				Median.Text=Messages.MessageData.Facility.Median;
				State.Text=Messages.MessageData.Facility.State;
				District.Text=Messages.MessageData.Facility.District;
				City.Text=Messages.MessageData.Facility.City;
				// Lanes is not a string and is converted with ToString.
				NumberOfLanes.Text=Messages.MessageData.Facility.Lanes.ToString();
				Edge.Text=Messages.MessageData.Facility.Edge;
				// With FormReady back on, later user edits to these fields are reported again.
				FormReady=true;
				}
			// Section news does not touch the station, GPS or altitude boxes. Those come only from
			// StartJob and ShowEndData.
			if (Messages.MessageData.Section.News)
				{
				Messages.MessageData.Section.News=false;
				FormReady=false;
				SectionName.Text=Messages.MessageData.Section.Name;
				SectionCode.Text=Messages.MessageData.Section.Code;
				LaneNumber.Text=Messages.MessageData.Section.LaneNumber;
				Lane.Text=Messages.MessageData.Section.Lane;
				Comment.Text=Messages.MessageData.Section.Comment;
				Heading.Text=Messages.MessageData.Section.Heading;
				Type.Text=Messages.MessageData.Section.Type;
				Surface.Text=Messages.MessageData.Section.Surface;
				// Speed, Length, Width, Area and EdgeWidth are shown through UserText, so they
				// appear in the user's unit format.
				Speed.Text=Messages.MessageData.Section.Speed.UserText;
				Traffic.Text=Messages.MessageData.Section.Traffic;
				Length.Text=Messages.MessageData.Section.Length.UserText;
				TextWidth.Text=Messages.MessageData.Section.Width.UserText;
				Area.Text=Messages.MessageData.Section.Area.UserText;
				EdgeWidth.Text=Messages.MessageData.Section.EdgeWidth.UserText;
				TestSetup.Text=Messages.MessageData.Section.TestSetup;
				Start.Text=Messages.MessageData.Section.Start;
				End.Text=Messages.MessageData.Section.End;
				FormReady=true;
				}
			if (Messages.MessageData.TestSetupNameChanged)
				{
				FormReady=false;
				TestSetup.Text=Messages.MessageData.TestSetupName;
				// The name is stored in Section.TestSetup as well as in the box, so both hold the
				// same value.
				Messages.MessageData.Section.TestSetup=TestSetup.Text;
				FormReady=true;
				}

			//********** METRIC SWITCH ***********
			if (Unit.FileWriteMetric)
				{
				// The unit labels are rewritten on every tick, so a unit switch shows within about
				// 250 ms.
				label28.Text="m";
				label29.Text="m";
				label31.Text="m²";
				labelSpeed.Text="kph";
				}
			else
				{
				label28.Text="ft";
				label29.Text="ft";
				label31.Text="ft²";
            labelSpeed.Text="mph";
				}
			//************************************
			label30.Text=Station.UnitFileLabel();

			// Start is handled before end, so if both flags arrive in one tick the section is
			// started and then closed.
			if (NetworkApplet.StartFlag)
				{
				// The flag is cleared only after StartJob returns.
				StartJob();
				NetworkApplet.StartFlag=false;
				}
			if (NetworkApplet.EndFlag)
				{
				EndJob();
				NetworkApplet.EndFlag=false;
				}

			// TestInProgress is shared with NetworkApplet and is set and cleared here for Pave
			// systems.
			if (NetworkApplet.TestInProgress)
				{
				// For non-Pave systems the section end follows the DMI on every tick. For Pave it
				// follows only when a new FwdLastE0 result has arrived.
				if (Messages.MessageData.SystemType!=SystemType.Pave || Messages.FwdLastE0.News)
					{
					if (Messages.FwdLastE0.News)
						{
						Messages.FwdLastE0.News=false;
						}
					// The section end follows the current DMI value, and ShowEndData then shows
					// the running length and area.
					Program.Applet.SetSectionEnd(Messages.MessageData.Dmi.Default);
					ShowEndData();
					}
				// For Pave, closing the data file ends the running section and logs it.
				if (Messages.MessageData.SystemType==SystemType.Pave && !Messages.MessageData.FileData.IsOpen)
					{
					// The flag is cleared before EndJob, so the next tick takes the idle branch
					// and does not end the section twice.
					NetworkApplet.TestInProgress=false;
					EndJob();
					}
				}
			else
				{
				if (Messages.MessageData.SystemType==SystemType.Pave)
					{
					// While a Pave file is open and no section is running, the station and GPS
					// boxes are blanked on every tick. The first new FwdLastE0 result then starts
					// the section at the current DMI.
					if (Messages.MessageData.FileData.IsOpen)
						{
						StartStation.Text="";
						StartLatitude.Text="";
						StartLongitude.Text="";
						StartAltitude.Text="";
						EndStation.Text="";
						EndLatitude.Text="";
						EndLongitude.Text="";
						EndAltitude.Text="";
						if (Messages.FwdLastE0.News)
							{
							Messages.FwdLastE0.News=false;
							NetworkApplet.TestInProgress=true;
							// The start is set to the current DMI before StartJob reports it to
							// the main application.
							Program.Applet.SetSectionStart(Messages.MessageData.Dmi.Default);
							StartJob();
							}
						}
					}
				}
			// The timer is restarted only after all the work in this tick is done.
			WatchDog.Start();
			}

		//==============================================================================

		#region Mouse Handling

		//==============================================================================
		
		private void Display_MouseDown(object sender, MouseEventArgs e)
			{
			// A right click opens the menu unless LockDown has disabled it. Either way the click
			// does not start a drag.
			if (e.Button==MouseButtons.Right && !PopUpMenu.Visible)
				{
				// A right click on a disabled menu is swallowed and shows nothing.
				if (PopUpMenu.Enabled)
					{
					// The menu opens at the click point in client coordinates.
					PopUpMenu.Show(this,e.X,e.Y);
					}
				return;
				}

			if (e.Button==(MouseButtons.Left) && !PopUpMenu.Visible)
				{
				// With NoFormMove set, a left press neither starts a drag nor changes the cursor.
				if (Command.NoFormMove)
					{
					return;
				    }
				// The press point is kept in client coordinates. MouseMove turns the offset from
				// it into the drag distance for all applet forms.
				MouseX=e.Location.X;
				MouseY=e.Location.Y;
				this.Cursor=Cursors.SizeAll;
				FormMoving=true;
				return;
				}
			}

		//==============================================================================

		private void Display_MouseMove(object sender, MouseEventArgs e)
			{
			if (!FormMoving) return;

			int
				dx=e.Location.X-MouseX,
				dy=e.Location.Y-MouseY;

	        // The offset is taken from the press point. For example, a press at (10,10) and a move
	        // to (15,8) passes dx 5 and dy -2.
	        Program.Applet.DragForms(dx,dy);
			}

		//==============================================================================

		private void Display_MouseUp(object sender, MouseEventArgs e)
			{
			if (FormMoving)
				{
				// The cursor and flag are reset for any button release that ends a drag.
				this.Cursor=Cursors.Default;
				FormMoving=false;
				}
			// A left click hands focus back with ReleaseFocus, whether or not a drag took place.
			if (e.Button==MouseButtons.Left)
				{
				// Focus goes back with ReleaseFocus after every left click, including plain clicks
				// on the form.
				Messages.ReleaseFocus();
				}
			}

		//==============================================================================

		private void Display_ResizeEnd(object sender, System.EventArgs e)
			{
			// Focus is also handed back after a resize ends.
			Messages.ReleaseFocus();
			}
		//==============================================================================

		#endregion

		#region PopUp Menu
		//==============================================================================

		private void SetuptoolStripMenuItem_Click(object sender, System.EventArgs e)
			{
			}

		//==============================================================================

		private void OptionstoolStripMenuItem_Click(object sender, System.EventArgs e)
			{
			// The options form is shown without blocking, and CheckFormVicinity then places it
			// relative to this form.
			NetworkApplet.Options.Show();
			Util.CheckFormVicinity(this,Applets.NetworkApplet.Options);
			}

		//==============================================================================

		private void helpToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
			// This item is only visible when a help file name exists, as set in the constructor.
			Util.HelpMenu_Click(this);
			}

		//==============================================================================

		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
			// The main application is told to quit before this applet exits.
			Messages.SendMessage("CTRL QUIT");
			// MainExit runs right after the quit message is sent, without waiting for a reply.
			Program.MainExit();
			}
		//==============================================================================

		#endregion

		//==============================================================================

		public void EncoderSetupDone()
			{
			}

		//==============================================================================

		public void DmiCalibrationDone()
			{
			}

		#region Data events
		//==============================================================================

		private void Facility_TextChanged(object sender, System.EventArgs e)
			{
			// Changes made while FormReady is false are not sent to the main application.
			if (!FormReady) return;

			// One handler serves seven facility controls. The sender tells it which field changed.
			Control ctrl=(Control)sender;
			// The match is on the upper-cased control name, so renaming a control silently stops
			// its messages.
			switch (ctrl.Name.ToUpper())
				{
				// Names that are not listed fall through and send nothing.
				case "STATE"		: Messages.SendFacilityState(ctrl.Text); break;
				case "DISTRICT"		: Messages.SendFacilityDistrict(ctrl.Text); break;
				case "CITY"			: Messages.SendFacilityCity(ctrl.Text); break;
				case "CLASS"		: Messages.SendFacilityClass(ctrl.Text); break;
				case "NUMBEROFLANES"	: Messages.SendFacilityLanes(ctrl.Text); break;
				case "MEDIAN"		: Messages.SendFacilityMedian(ctrl.Text); break;
				case "EDGE"			: Messages.SendFacilityEdge(ctrl.Text); break;
				}
			}

		//==============================================================================

		private void FacilityName_TextChanged(object sender, System.EventArgs e)
			{
			if (!FormReady) return;

			// FacilityName has its own handler and always sends the whole text.
			Messages.SendFacilityName(FacilityName.Text);
			}

		//==============================================================================

		private void FacilityCode_TextChanged(object sender, System.EventArgs e)
			{
			if (!FormReady) return;

			// This is sent whenever FormReady is true, including when a binding or UpdateAtEnd
			// changes the text.
			Messages.SendFacilityCode(FacilityCode.Text);
			}

		//==============================================================================

		private void Section_TextChanged(object sender, System.EventArgs e)
			{
			if (!FormReady) return;

			// One handler serves fifteen section controls. The station and GPS boxes have no
			// handler, so they are never sent from here.
			Control ctrl=(Control)sender;
			switch (ctrl.Name.ToUpper())
				{
				// "LANE" and "LANENUMBER" are matched as whole strings, so the shared prefix does
				// not matter.
				case "COMMENT"		: Messages.SendSectionComment(ctrl.Text); break;
				case "HEADING"		: Messages.SendSectionHeading(ctrl.Text); break;
				case "LANENUMBER"	: Messages.SendSectionLaneNumber(ctrl.Text); break;
				case "LANE"			: Messages.SendSectionLane(ctrl.Text); break;
				case "TYPE"			: Messages.SendSectionType(ctrl.Text); break;
				case "SURFACE"		: Messages.SendSectionSurface(ctrl.Text); break;
				case "SPEED"		: Messages.SendSectionSpeed(ctrl.Text); break;
				case "TRAFFIC"		: Messages.SendSectionTraffic(ctrl.Text); break;
				case "LENGTH"		: Messages.SendSectionLength(ctrl.Text); break;
				case "TEXTWIDTH"	: Messages.SendSectionWidth(ctrl.Text); break;
				case "AREA"			: Messages.SendSectionArea(ctrl.Text); break;
				case "EDGEWIDTH"	: Messages.SendSectionEdgeWidth(ctrl.Text); break;
				case "TESTSETUP"	: Messages.SendSectionTestSetup(ctrl.Text); break;
				case "START"		: Messages.SendSectionStart(ctrl.Text); break;
				case "END"			: Messages.SendSectionEnd(ctrl.Text); break;
				}
			}

		//==============================================================================

		private void SectionName_TextChanged(object sender, System.EventArgs e)
			{
			if (!FormReady) return;

			// SectionName has its own handler and sends its text each time it changes while
			// FormReady is true.
			Messages.SendSectionName(SectionName.Text);
			}

		//==============================================================================

		private void SectionCode_TextChanged(object sender, System.EventArgs e)
			{
			if (!FormReady) return;

			// SectionCode works the same way as SectionName.
			Messages.SendSectionCode(SectionCode.Text);
			}

		//==============================================================================

		#endregion

		//==============================================================================

		private void PopUpMenu_Closing(object sender, System.Windows.Forms.ToolStripDropDownClosingEventArgs e)
			{
			// When the menu closes, whether or not an item was chosen, focus is handed back.
			Messages.ReleaseFocus();
			}

		//==============================================================================

		private void AboutStripMenuItem_Click(object sender, EventArgs e)
			{
			// The About box is shown through Util with this form passed in.
			Util.AboutMenu_Click(this);
			}

		//==============================================================================
		}
	}
