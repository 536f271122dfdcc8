/*
 * Shows and drives one data-acquisition unit in a Windows Forms control. InitControl binds the
 * control to an RptDaqSystem, replaces out-of-range stored settings and subscribes to its
 * ViewStateEvent. Each event updates the connection icon, the buttons, the counters, a smoothed
 * battery voltage and four plot buffers, then invalidates pictureBox1 so that pictureBox1_Paint
 * redraws them. Edits to the text boxes and every view-state event both run textBox_TextChanged,
 * which decides whether Set is enabled. InitControl must run before either text box or the system
 * raises an event, because both handlers read system.
 */
using System;
using System.Media;
using System.Windows.Forms;
using DrsMainLib;
using System.Drawing;
using DrsClientLib;
using System.ComponentModel;
using SyvoVio;

namespace RptMain.Controls
{
	/// <summary>
	/// User control for RPT_DAQ hardware
	/// </summary>
	public class RptDaqControl : UserControl
	{
		/// <summary>
		/// Smooths a noisy series with a weighted running mean that jumps straight to the new value
		/// after a large change.
		/// </summary>
		public class AverageFilter
		{
			/// <summary>
			/// Current smoothed value; it has meaning only once first is false.
			/// </summary>
			private double mean;
			/// <summary>
			/// True after construction or Clear, so that the next sample seeds the mean instead of
			/// being averaged with a stale one.
			/// </summary>
			private bool first;
			/// <summary>
			/// Percent weight, from 0 to 100, given to the previous mean on each averaged sample.
			/// </summary>
			private double oldPct;
			/// <summary>
			/// Largest distance from the mean that a sample may have and still be averaged rather
			/// than replace the mean.
			/// </summary>
			private double MaxDelta;

			public AverageFilter(double oldPct, double maxDelta)
			{
				this.first = true;
				this.oldPct = oldPct;
				this.MaxDelta = maxDelta;
			}

			/// <summary>
			/// Only the flag is reset, and the old mean is ignored because the next AddValue
			/// overwrites it.
			/// </summary>
			public void Clear()
			{
				this.first = true;
			}
			/// <summary>
			/// Returns the new smoothed value, which the caller displays directly.
			/// </summary>
			public double AddValue(double value)
			{
				// The first sample, or any sample farther than MaxDelta from the mean, replaces
				// the mean outright, so a real step change shows at once instead of creeping in.
				// With mean 24.0 and MaxDelta 1.0, a reading of 25.5 makes the mean 25.5.
				if (this.first || Math.Abs(value - this.mean) > this.MaxDelta)
				{
					this.mean = value;
					this.first = false;
					return value;
				}

				// Weighted average with oldPct percent on the old mean. With oldPct 99, mean 24.0
				// and value 24.5, the result is (99*24.0 + 1*24.5)/100 = 24.005.
				this.mean = (this.oldPct * this.mean + (100 - this.oldPct) * value) / 100.0;

				// Only samples that were averaged are logged, and a replaced mean is not.
				Logger.I.Write("mean {0} val {1}", this.mean, value);
				return this.mean;
			}
		}

		/// <summary>
		/// Assigned by InitControl and stays null before that call.
		/// </summary>
		RptDaqSystem system;
		/// <summary>
		/// Created once with the control and reused each time the Monitor button opens it.
		/// </summary>
		RptDaqMonitorForm rptDaqMonitor = new RptDaqMonitorForm();
		ImageResources imageResources;
		/// <summary>
		/// Starts empty, so it never equals a mapped colour name and the first event always loads
		/// an image.
		/// </summary>
		string currentColor = "";
		/// <summary>
		/// Battery voltage keeps 99% of the old mean per sample and restarts on jumps over 1.0.
		/// </summary>
		AverageFilter batteryAverage = new AverageFilter(99.0, 1.0);
		/// <summary>
		/// Passed as the first constructor argument of all four plots.
		/// </summary>
		const int BufferSize = 1000;
		/// <summary>
		/// Raw gyro plots get the bounds -0.01 and 0.01, and integrated plots get -0.2 and 0.2. The
		/// plots with the suffix 2 belong to the second gyro.
		/// </summary>
		FieldPlot<double> fieldPlot = new FieldPlot<double>(BufferSize, -0.01, 0.01);
		FieldPlot<double> fieldPlotInt = new FieldPlot<double>(BufferSize, -0.2, 0.2);
		FieldPlot<double> fieldPlot2 = new FieldPlot<double>(BufferSize, -0.01, 0.01);
		FieldPlot<double> fieldPlotInt2 = new FieldPlot<double>(BufferSize, -0.2, 0.2);
		/// <summary>
		/// Read by pictureBox1_Paint to decide whether to draw the titles of the second gyro.
		/// </summary>
		bool dualGyro;
		/// <summary>
		/// Last connect state received. It keeps the enum's default until the first event, and both
		/// the Set button logic and the beep on disconnect read it.
		/// </summary>
		ConnectState connectState;
		/// <summary>
		/// Each plot is drawn with the same pen as its title: blue and gray for gyro 1, green and
		/// light green for gyro 2.
		/// </summary>
		Pen bluePen = new Pen(Color.Blue, 1);
		Pen grayPen = new Pen(Color.LightGray, 1);
		Pen lightGreenPen = new Pen(Color.LightGreen, 1);
		Pen greenPen = new Pen(Color.Green, 1);

		public RptDaqControl()
		{
			InitializeComponent();
			// These buttons appear only when the debug window is enabled.
			this.gyroPowerButton.Visible = Logger.I.ShowDebugWindow;
			this.resetCountersButton.Visible = Logger.I.ShowDebugWindow;
		}

		/// <summary>
		/// Values are replaced only when they fall below their minimum. For example, a stored
		/// divisor of 0 becomes 10, a frequency of 50 becomes 100 and a bit count of 4 becomes 32.
		/// A divisor above 15 is kept here, and CalcSlowFrequency later reports it as a divisor
		/// error.
		/// </summary>
		internal void InitControl(RptDaqSystem system, ImageResources imageResources)
		{
			this.rptDaqMonitor.InitControl(system);
			this.imageResources = imageResources;
			this.system = system;

			// Replaces out-of-range stored settings with defaults before they are shown in the
			// text boxes.
			if (system.Divisor < 1)
			{
				system.Divisor = 10;
			}

			if (system.Frequency < 100)
			{
				system.Frequency = 100;
			}

			if (system.BitCount < 8)
			{
				system.BitCount = 32;
			}

			// Subscribes only after system is assigned, because the handler reads
			// system.Recording.
			this.system.ViewStateEvent += new RptDaqSystem.ViewStateHandler(System_ViewStateEvent);
			// Setting Text raises TextChanged and so runs textBox_TextChanged, which reads system.
			// That is why these lines come after the assignment.
			this.frequencyTextBox.Text = system.Frequency.ToString();
			this.divisorTextBox.Text = system.Divisor.ToString();
		}

		/// <summary>
		/// Parses both text boxes, writes either an error or frequency divided by divisor into
		/// slowFrequencyLabel, and returns whether both checks passed. The frequency must be from
		/// 100 to 10000 inclusive.
		/// </summary>
		private bool CalcSlowFrequency()
		{
			int divisor;

			// A divisor of 0 is rejected here, which keeps the division below defined. The Set
			// button is enabled only when this method returns true.
			if (!Int32.TryParse(this.divisorTextBox.Text, out divisor) || divisor == 0 || divisor > 15)
			{
				this.slowFrequencyLabel.Text = "(divisor error)";
				return false;
			}

			int frequency;
			if (!Int32.TryParse(this.frequencyTextBox.Text, out frequency) || frequency < 100 || frequency > 10000)
			{
				this.slowFrequencyLabel.Text = "(freq error)";
				return false;
			}

			// Integer division: frequency 1000 with divisor 3 shows 333.
			this.slowFrequencyLabel.Text = (frequency / divisor).ToString("F0");
			return true;
		}

		/// <summary>
		/// Applies one state snapshot from the system. Each nullable field that is missing leaves
		/// or clears its own display, so the event arguments may carry any subset of values.
		/// </summary>
		private void System_ViewStateEvent(object sender, RptDaqSystem.ViewStateEventArgs args)
		{
			GuiUtil.InvokeIfRequired(this, delegate
			{
				string color;
				// The grey default covers every state not listed, including the state held before
				// the first connection.
				switch (args.ConnectState)
				{
					case ConnectState.Busy:
						color = "orange";
						break;

					case ConnectState.Connected:
						color = "green";
						break;

					case ConnectState.Failed:
						color = "red";
						break;

					default:
						color = "grey";
						break;
				}

				// Swaps the image only when the colour changes.
				if (color != this.currentColor)
				{
					this.currentColor = color;
					// The colour name is turned into an index into the small circle image list.
					int colorIndex = this.imageResources.getCircleImageColorIndex(color);
					imagePictureBox.Image = this.imageResources.getSmallCircleImageList().Images[colorIndex];
				}

				// A known power state shows pale green when on and yellow when off.
				if (args.GyroPower.HasValue)
				{
					this.gyroPowerButton.BackColor = args.GyroPower.Value ? Color.PaleGreen : Color.Yellow;
				}
				else
				{
					// With no power state known, the button takes the neutral colour of the reset
					// button.
					this.gyroPowerButton.BackColor = this.resetCountersButton.BackColor;
				}

				// The gyro count is shown only in debug mode, and otherwise the label is blanked.
				if (args.DualGyro.HasValue && Logger.I.ShowDebugWindow)
				{
					this.dualGyroLabel.Text = args.DualGyro.Value ? "2" : "1";
				}
				else
				{
					this.dualGyroLabel.Text = "";
				}

				// Beeps when a connection drops during recording. This compares against the
				// previous state, so it must run before connectState is overwritten below.
				if (this.connectState == ConnectState.Connected && args.ConnectState != ConnectState.Connected && this.system.Recording)
				{
					SystemSounds.Beep.Play();
				}

				this.connectState = args.ConnectState;

				// An empty or null status keeps the previous text and tooltip.
				if (!String.IsNullOrEmpty(args.Status))
				{
					this.statusLabel.Text = args.Status;
					this.toolTip1.SetToolTip(this.statusLabel, args.Status);
				}

				// Re-evaluates the Set button against the connect state just stored, so it must
				// follow that assignment.
				this.textBox_TextChanged(this, null);

				// Events without data stop here, and counters, battery and plots keep their last
				// values.
				if (!args.HasData)
				{
					return;
				}
				// A missing count blanks its label rather than keeping an old number.
				this.receivedValueLabel.Text = args.ReceivedCount.HasValue ? args.ReceivedCount.ToString() : "";
				this.recordedValueLabel.Text = args.RecordedCount.HasValue ? args.RecordedCount.ToString() : "";

				if (args.BatteryLevel.HasValue)
				{
					double mean = this.batteryAverage.AddValue(args.BatteryLevel.Value);
					this.batteryLevelValueLabel.Text = mean.ToString("F1");
					// A smoothed voltage below 24.0 is highlighted pink.
					this.batteryLevelValueLabel.BackColor = mean < 24.0 ? Color.Pink : System.Drawing.SystemColors.Window;
				}
				else
				{
					// With no battery reading, the filter is reset so the next reading starts a
					// fresh mean.
					this.batteryAverage.Clear();
					this.batteryLevelValueLabel.Text = "";
				}

				bool paint = false;

				// A plot is updated only when both the raw and integrated values are present,
				// which keeps each pair of buffers in step.
				if (args.GyroValue.HasValue)
				{
					if (args.IntegratedGyroValue.HasValue)
					{
						this.fieldPlot.Update(args.GyroValue.Value);
						this.fieldPlotInt.Update(args.IntegratedGyroValue.Value);
						paint = true;
					}
				}
				if (args.GyroValue2.HasValue)
				{
					if (args.IntegratedGyroValue2.HasValue)
					{
						this.fieldPlot2.Update(args.GyroValue2.Value);
						this.fieldPlotInt2.Update(args.IntegratedGyroValue2.Value);
						paint = true;
						// This flag is never cleared, so once a second gyro has sent data its
						// titles stay drawn.
						this.dualGyro = true;
					}
				}

				if (paint)
				{
					this.pictureBox1.Invalidate();
				}
				// The measured rate is shown with one decimal, for example 99.95 as "100.0". A
				// missing rate keeps the previous text.
				if (args.Rate.HasValue)
				{
					this.freqLabel.Text = String.Format("{0:F1}", args.Rate.Value);
				}
			});
		}

		/// <summary>
		/// Bounds are inclusive: frequency from 100 to 10000 and divisor from 1 to 15. A divisor of
		/// 15 passes and 16 fails.
		/// </summary>
		private bool ValidConfig(int frequency, int divisor)
		{
			if (frequency < 100 || frequency > 10000)
			{
				return false;
			}

			if (divisor < 1 || divisor > 15)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Only the frequency box is coloured, even when the divisor is the value at fault.
		/// Frequency and divisor are stored on system before SendConfig is called, and a successful
		/// send restores the box colour.
		/// </summary>
		private void Set_Click(object sender, EventArgs e)
		{
			try
			{
				// A parse failure lands in the catch and marks the box pink. An out-of-range value
				// beeps and marks it yellow.
				int frequency = Int32.Parse(this.frequencyTextBox.Text);
				int divisor = Int32.Parse(this.divisorTextBox.Text);

				if (!ValidConfig(frequency, divisor))
				{
					SystemSounds.Beep.Play();
					this.frequencyTextBox.BackColor = Color.Yellow;
					return;
				}

				this.system.Frequency = frequency;
				this.system.Divisor = divisor;
				this.system.SendConfig();
				this.frequencyTextBox.BackColor = SystemColors.Control;
			}
			catch
			{
				this.frequencyTextBox.BackColor = System.Drawing.Color.Pink;
			}
		}

		/// <summary>
		/// All four charts are drawn on every paint whether or not a second gyro exists, and only
		/// the titles depend on dualGyro. Later charts draw over earlier ones.
		/// </summary>
		private void pictureBox1_Paint(object sender, PaintEventArgs ev)
		{
			Graphics g = ev.Graphics;

			this.fieldPlot.PaintChart(g, this.pictureBox1.Width, 0, this.pictureBox1.Height, this.bluePen);
			this.fieldPlotInt.PaintChart(g, this.pictureBox1.Width, 0, this.pictureBox1.Height, this.grayPen);
			this.fieldPlot2.PaintChart(g, this.pictureBox1.Width, 0, this.pictureBox1.Height, this.greenPen);
			this.fieldPlotInt2.PaintChart(g, this.pictureBox1.Width, 0, this.pictureBox1.Height, this.lightGreenPen);

			// Titles are stacked, each placed 3 pixels below the total height of the ones above
			// it.
			SizeF size1 = this.fieldPlot.PaintTitle(g, this.bluePen, "Gyro Value", 3, "G3");
			float yOffset = size1.Height;

			SizeF size2 = this.fieldPlotInt.PaintTitle(g, this.grayPen, "Integrated", (int)yOffset + 3, "G3");
			yOffset += size2.Height;

			if (this.dualGyro)
			{
				SizeF size3 = this.fieldPlot2.PaintTitle(g, this.greenPen, "Gyro2 Value", (int)yOffset + 3, "G3");
				yOffset += size3.Height;

				this.fieldPlotInt2.PaintTitle(g, this.lightGreenPen, "Integrated2", (int)yOffset + 3, "G3");
			}
		}

		/// <summary>
		/// Called by both text boxes and by the view-state handler with null arguments.
		/// CalcSlowFrequency runs first on every call, so the computed label stays current even
		/// while Set remains disabled.
		/// </summary>
		private void textBox_TextChanged(object sender, EventArgs e)
		{
			bool slowFreq = this.CalcSlowFrequency();
			bool isConnected = connectState == ConnectState.Connected;
			this.setButton.Enabled = isConnected && !this.system.Recording && slowFreq;
		}

		private void monitorButton_Click(object sender, EventArgs e)
		{
			// Clears the monitor before showing it modally, so it opens empty.
			this.rptDaqMonitor.Clear();
			this.rptDaqMonitor.ShowDialog();
		}

		/// <summary>
		/// The counter labels change only when a later event with data brings new counts.
		/// </summary>
		private void resetCountersButton_Click(object sender, EventArgs e)
		{
			this.system.ResetCounters();
		}

		/// <summary>
		/// A failure is shown in a message box. The button colour follows GyroPower in later
		/// view-state events, not this click.
		/// </summary>
		private void gyroPowerButton_Click(object sender, EventArgs e)
		{
			try
			{
				this.system.ToggleGyroPower();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Failed: " + ex.Message, "Toggle Gyro Power");
			}
		}

		/// <summary>
		/// All four plots are zoomed together so that the curves and titles keep the same relation
		/// to each other.
		/// </summary>
		private void pictureBox1_DoubleClick(object sender, EventArgs ev)
		{
			Logger.I.WriteDebug("GSC pictureBox1_DoubleClick");
			this.fieldPlot.Zoom();
			this.fieldPlotInt.Zoom();
			this.fieldPlot2.Zoom();
			this.fieldPlotInt2.Zoom();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which owns toolTip1.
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
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.recordedValueLabel = new System.Windows.Forms.Label();
			this.recordedLabel = new System.Windows.Forms.Label();
			this.batteryLevelValueLabel = new System.Windows.Forms.Label();
			this.batteryLevelLabel = new System.Windows.Forms.Label();
			this.receivedValueLabel = new System.Windows.Forms.Label();
			this.receivedLabel = new System.Windows.Forms.Label();
			this.dualGyroLabel = new System.Windows.Forms.Label();
			this.freqLabel = new System.Windows.Forms.Label();
			this.monitorButton = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.resetCountersButton = new System.Windows.Forms.Button();
			this.imagePictureBox = new System.Windows.Forms.PictureBox();
			this.slowFrequencyLabel = new System.Windows.Forms.Label();
			this.divisorLabel = new System.Windows.Forms.Label();
			this.frquencyLabel = new System.Windows.Forms.Label();
			this.divisorTextBox = new System.Windows.Forms.TextBox();
			this.statusLabel = new System.Windows.Forms.Label();
			this.setButton = new System.Windows.Forms.Button();
			this.frequencyTextBox = new System.Windows.Forms.TextBox();
			this.gyroGroupBox = new System.Windows.Forms.GroupBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.gyroPowerButton = new DrsMainLib.Controls.BorderButton();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
			this.gyroGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.recordedValueLabel);
			this.panel1.Controls.Add(this.recordedLabel);
			this.panel1.Controls.Add(this.batteryLevelValueLabel);
			this.panel1.Controls.Add(this.batteryLevelLabel);
			this.panel1.Controls.Add(this.receivedValueLabel);
			this.panel1.Controls.Add(this.receivedLabel);
			this.panel1.Controls.Add(this.dualGyroLabel);
			this.panel1.Controls.Add(this.freqLabel);
			this.panel1.Controls.Add(this.monitorButton);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.gyroPowerButton);
			this.panel1.Controls.Add(this.resetCountersButton);
			this.panel1.Controls.Add(this.imagePictureBox);
			this.panel1.Controls.Add(this.slowFrequencyLabel);
			this.panel1.Controls.Add(this.divisorLabel);
			this.panel1.Controls.Add(this.frquencyLabel);
			this.panel1.Controls.Add(this.divisorTextBox);
			this.panel1.Controls.Add(this.statusLabel);
			this.panel1.Controls.Add(this.setButton);
			this.panel1.Controls.Add(this.frequencyTextBox);
			this.panel1.Location = new System.Drawing.Point(0, 12);
			this.panel1.Margin = new System.Windows.Forms.Padding(4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(592, 263);
			this.panel1.TabIndex = 0;
			// 
			// recordedValueLabel
			// 
			this.recordedValueLabel.AutoSize = true;
			this.recordedValueLabel.Location = new System.Drawing.Point(96, 73);
			this.recordedValueLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.recordedValueLabel.Name = "recordedValueLabel";
			this.recordedValueLabel.Size = new System.Drawing.Size(10, 13);
			this.recordedValueLabel.TabIndex = 17;
			this.recordedValueLabel.Text = "-";
			// 
			// recordedLabel
			// 
			this.recordedLabel.AutoSize = true;
			this.recordedLabel.Location = new System.Drawing.Point(8, 73);
			this.recordedLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.recordedLabel.Name = "recordedLabel";
			this.recordedLabel.Size = new System.Drawing.Size(57, 13);
			this.recordedLabel.TabIndex = 16;
			this.recordedLabel.Text = "Recorded:";
			// 
			// batteryLevelValueLabel
			// 
			this.batteryLevelValueLabel.AutoSize = true;
			this.batteryLevelValueLabel.Location = new System.Drawing.Point(96, 90);
			this.batteryLevelValueLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.batteryLevelValueLabel.Name = "batteryLevelValueLabel";
			this.batteryLevelValueLabel.Size = new System.Drawing.Size(10, 13);
			this.batteryLevelValueLabel.TabIndex = 15;
			this.batteryLevelValueLabel.Text = "-";
			// 
			// batteryLevelLabel
			// 
			this.batteryLevelLabel.AutoSize = true;
			this.batteryLevelLabel.Location = new System.Drawing.Point(8, 90);
			this.batteryLevelLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.batteryLevelLabel.Name = "batteryLevelLabel";
			this.batteryLevelLabel.Size = new System.Drawing.Size(88, 13);
			this.batteryLevelLabel.TabIndex = 14;
			this.batteryLevelLabel.Text = "Battery Level [V]:";
			// 
			// receivedValueLabel
			// 
			this.receivedValueLabel.AutoSize = true;
			this.receivedValueLabel.Location = new System.Drawing.Point(96, 58);
			this.receivedValueLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.receivedValueLabel.Name = "receivedValueLabel";
			this.receivedValueLabel.Size = new System.Drawing.Size(10, 13);
			this.receivedValueLabel.TabIndex = 13;
			this.receivedValueLabel.Text = "-";
			// 
			// receivedLabel
			// 
			this.receivedLabel.AutoSize = true;
			this.receivedLabel.Location = new System.Drawing.Point(8, 58);
			this.receivedLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.receivedLabel.Name = "receivedLabel";
			this.receivedLabel.Size = new System.Drawing.Size(56, 13);
			this.receivedLabel.TabIndex = 12;
			this.receivedLabel.Text = "Received:";
			// 
			// dualGyroLabel
			// 
			this.dualGyroLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.dualGyroLabel.AutoSize = true;
			this.dualGyroLabel.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.dualGyroLabel.Location = new System.Drawing.Point(7, 239);
			this.dualGyroLabel.Name = "dualGyroLabel";
			this.dualGyroLabel.Size = new System.Drawing.Size(13, 13);
			this.dualGyroLabel.TabIndex = 11;
			this.dualGyroLabel.Text = "0";
			this.toolTip1.SetToolTip(this.dualGyroLabel, "Number of gyros detected");
			// 
			// freqLabel
			// 
			this.freqLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.freqLabel.Location = new System.Drawing.Point(196, 31);
			this.freqLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.freqLabel.Name = "freqLabel";
			this.freqLabel.Size = new System.Drawing.Size(46, 21);
			this.freqLabel.TabIndex = 9;
			this.freqLabel.Text = "-";
			this.toolTip1.SetToolTip(this.freqLabel, "Actual frequency");
			// 
			// monitorButton
			// 
			this.monitorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.monitorButton.Location = new System.Drawing.Point(255, 227);
			this.monitorButton.Margin = new System.Windows.Forms.Padding(4);
			this.monitorButton.Name = "monitorButton";
			this.monitorButton.Size = new System.Drawing.Size(61, 25);
			this.monitorButton.TabIndex = 5;
			this.monitorButton.Text = "Monitor";
			this.monitorButton.UseVisualStyleBackColor = true;
			this.monitorButton.Click += new System.EventHandler(this.monitorButton_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
			this.pictureBox1.Location = new System.Drawing.Point(245, 4);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(343, 254);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
			// 
			// resetCountersButton
			// 
			this.resetCountersButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.resetCountersButton.Location = new System.Drawing.Point(177, 233);
			this.resetCountersButton.Margin = new System.Windows.Forms.Padding(4);
			this.resetCountersButton.Name = "resetCountersButton";
			this.resetCountersButton.Size = new System.Drawing.Size(38, 25);
			this.resetCountersButton.TabIndex = 3;
			this.resetCountersButton.Text = "0";
			this.toolTip1.SetToolTip(this.resetCountersButton, "Reset counters");
			this.resetCountersButton.UseVisualStyleBackColor = true;
			this.resetCountersButton.Click += new System.EventHandler(this.resetCountersButton_Click);
			// 
			// imagePictureBox
			// 
			this.imagePictureBox.Location = new System.Drawing.Point(4, 9);
			this.imagePictureBox.Margin = new System.Windows.Forms.Padding(4);
			this.imagePictureBox.Name = "imagePictureBox";
			this.imagePictureBox.Size = new System.Drawing.Size(21, 20);
			this.imagePictureBox.TabIndex = 9;
			this.imagePictureBox.TabStop = false;
			// 
			// slowFrequencyLabel
			// 
			this.slowFrequencyLabel.AutoSize = true;
			this.slowFrequencyLabel.Location = new System.Drawing.Point(159, 31);
			this.slowFrequencyLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.slowFrequencyLabel.Name = "slowFrequencyLabel";
			this.slowFrequencyLabel.Size = new System.Drawing.Size(10, 13);
			this.slowFrequencyLabel.TabIndex = 8;
			this.slowFrequencyLabel.Text = "-";
			this.toolTip1.SetToolTip(this.slowFrequencyLabel, "Frequency");
			// 
			// divisorLabel
			// 
			this.divisorLabel.AutoSize = true;
			this.divisorLabel.Location = new System.Drawing.Point(33, 31);
			this.divisorLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.divisorLabel.Name = "divisorLabel";
			this.divisorLabel.Size = new System.Drawing.Size(39, 13);
			this.divisorLabel.TabIndex = 7;
			this.divisorLabel.Text = "Divisor";
			// 
			// frquencyLabel
			// 
			this.frquencyLabel.AutoSize = true;
			this.frquencyLabel.Location = new System.Drawing.Point(33, 9);
			this.frquencyLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.frquencyLabel.Name = "frquencyLabel";
			this.frquencyLabel.Size = new System.Drawing.Size(57, 13);
			this.frquencyLabel.TabIndex = 6;
			this.frquencyLabel.Text = "Frequency";
			// 
			// divisorTextBox
			// 
			this.divisorTextBox.Location = new System.Drawing.Point(98, 28);
			this.divisorTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.divisorTextBox.Name = "divisorTextBox";
			this.divisorTextBox.Size = new System.Drawing.Size(48, 20);
			this.divisorTextBox.TabIndex = 1;
			this.divisorTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// statusLabel
			// 
			this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.statusLabel.Location = new System.Drawing.Point(4, 103);
			this.statusLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(224, 156);
			this.statusLabel.TabIndex = 10;
			this.statusLabel.Text = "-";
			// 
			// setButton
			// 
			this.setButton.Enabled = false;
			this.setButton.Location = new System.Drawing.Point(154, 4);
			this.setButton.Margin = new System.Windows.Forms.Padding(4);
			this.setButton.Name = "setButton";
			this.setButton.Size = new System.Drawing.Size(74, 23);
			this.setButton.TabIndex = 2;
			this.setButton.Text = "Set";
			this.toolTip1.SetToolTip(this.setButton, "Send command to hardware");
			this.setButton.UseVisualStyleBackColor = true;
			this.setButton.Click += new System.EventHandler(this.Set_Click);
			// 
			// frequencyTextBox
			// 
			this.frequencyTextBox.Location = new System.Drawing.Point(98, 6);
			this.frequencyTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.frequencyTextBox.Name = "frequencyTextBox";
			this.frequencyTextBox.Size = new System.Drawing.Size(48, 20);
			this.frequencyTextBox.TabIndex = 0;
			this.frequencyTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// gyroGroupBox
			// 
			this.gyroGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gyroGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.gyroGroupBox.Controls.Add(this.panel1);
			this.gyroGroupBox.Location = new System.Drawing.Point(0, 0);
			this.gyroGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.gyroGroupBox.Name = "gyroGroupBox";
			this.gyroGroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.gyroGroupBox.Size = new System.Drawing.Size(592, 272);
			this.gyroGroupBox.TabIndex = 0;
			this.gyroGroupBox.TabStop = false;
			this.gyroGroupBox.Text = "RPT-DAQ";
			// 
			// gyroPowerButton
			// 
			this.gyroPowerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.gyroPowerButton.BorderColor = System.Drawing.Color.Transparent;
			this.gyroPowerButton.Location = new System.Drawing.Point(134, 233);
			this.gyroPowerButton.Margin = new System.Windows.Forms.Padding(4);
			this.gyroPowerButton.Name = "gyroPowerButton";
			this.gyroPowerButton.Size = new System.Drawing.Size(35, 25);
			this.gyroPowerButton.TabIndex = 4;
			this.gyroPowerButton.Text = "P";
			this.toolTip1.SetToolTip(this.gyroPowerButton, "Toggle Gyro Power");
			this.gyroPowerButton.UseVisualStyleBackColor = true;
			this.gyroPowerButton.Click += new System.EventHandler(this.gyroPowerButton_Click);
			// 
			// RptDaqControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.gyroGroupBox);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "RptDaqControl";
			this.Size = new System.Drawing.Size(592, 272);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
			this.gyroGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Container passed to the ToolTip constructor, so that Dispose releases the tooltip.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button setButton;
		private System.Windows.Forms.TextBox frequencyTextBox;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.TextBox divisorTextBox;
		private System.Windows.Forms.Label divisorLabel;
		private System.Windows.Forms.Label frquencyLabel;
		private System.Windows.Forms.Label slowFrequencyLabel;
		private System.Windows.Forms.GroupBox gyroGroupBox;
		private System.Windows.Forms.PictureBox imagePictureBox;
		private System.Windows.Forms.Label freqLabel;
		private System.Windows.Forms.Button monitorButton;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button resetCountersButton;
		/// <summary>
		/// Button type from DrsMainLib, shown only when the debug window is enabled.
		/// </summary>
		private DrsMainLib.Controls.BorderButton gyroPowerButton;
		private System.Windows.Forms.Label dualGyroLabel;
		private System.Windows.Forms.Label receivedValueLabel;
		private System.Windows.Forms.Label receivedLabel;
		private System.Windows.Forms.Label batteryLevelValueLabel;
		private System.Windows.Forms.Label batteryLevelLabel;
		private System.Windows.Forms.Label recordedValueLabel;
		private System.Windows.Forms.Label recordedLabel;
	}
}
