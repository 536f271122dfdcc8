/*
 * Charts eight thermocouple channels: it splits the header and loads the day's CSV from a
 * Tc08System, builds one line series per channel, and subtracts a user-entered offset from every
 * value. Live readings then arrive through ViewStateEvent and are appended to the same series.
 * Changing the offset text reloads the whole file, and double-clicking the chart passes the day
 * file to a Python script. InitControl must run first, because the loading code and the handlers
 * read tc08system.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrsMainLib;
using TalmeTo;
using DraleTra;
using SyvoVio;

namespace RptMain.Controls
{
    /// <summary>
    /// Charts eight thermocouple channels from the day's CSV file, then appends live values from
    /// the Tc08System event.
    /// </summary>
    public class Tc08Control : UserControl
    {
        private Tc08System tc08system;
        /// <summary>
        /// Subtracted from every plotted value, both from the file and from live events. Only
        /// textBox1_TextChanged sets it, so it stays 0 until the user types a number.
        /// </summary>
        private double      calibrationTemperature = 0;
        /// <summary>
        /// Re-split on each load. Indexes 5 to 12 give the names of channels 1 to 8, so the header
        /// needs at least 13 columns.
        /// </summary>
        private string[]    csvHeader;

        /// <summary>
        /// Channel columns start after four leading CSV columns, so channel 1 is header column 5.
        /// </summary>
        private const int channelOffset = 4;
        /// <summary>
        /// Rebuilt from csvHeader on each load that finds a file, mapping channel numbers 1 to 8 to
        /// their column names.
        /// </summary>
        Dictionary<int, string> channelToField;
        /// <summary>
        /// True while each series holds only the 1970 placeholder point. The next live event clears
        /// those points before adding real ones.
        /// </summary>
        private bool dummyValueOnPlot = false;

        private System.ComponentModel.IContainer components;
        private GroupBox tc08GroupBox;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private ToolTip toolTip1;
        private TextBox textBox1;
        private Label offsetLabel;

        public Tc08Control()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entry point, to be called once after construction with the system whose file and events
        /// feed the chart.
        /// </summary>
        internal void InitControl(Tc08System tc08system)
        {
            this.tc08system = tc08system;
            // Subscribes before loading so live values arriving during the load still reach the
            // chart.
            tc08system.ViewStateEvent += Tc08system_ViewStateEvent;
            LoadCharts();
        }

        /// <summary>
        /// If anything throws, such as a header with fewer than 13 columns or an unparsable number,
        /// the exception is logged and the chart keeps its previous series.
        /// </summary>
        private void LoadCharts()
        {
            try
            {
                this.csvHeader = Util.SplitCsvLine(tc08system.CsvHeader);
                if (!File.Exists(tc08system.DateFilename))
                {
                    PlotChart(null);
                    return;
                }
                string[] columns;
                // Returns each column's values keyed by header name, as strings, which PlotChart
                // parses.
                var csvdata = Util.LoadCsvFile(tc08system.DateFilename, out columns);
                channelToField = new Dictionary<int, string>();
                for (int i = 1; i < 9; i++)
                {
                    channelToField.Add(i, csvHeader[i + channelOffset]);
                }
                PlotChart(csvdata);
            }
            catch (Exception exception)
            {
                Logger.I.WriteException(1, exception, tc08system.DateFilename);
            }
        }

        /// <summary>
        /// A null argument means there is no day file, so each series gets a placeholder point
        /// instead of data.
        /// </summary>
        private void PlotChart(Dictionary<string, List<string>> csvdata)
        {
            chart1.SuspendLayout();
            var area = chart1.ChartAreas[0];
            area.AxisX.LabelStyle.Format = "HH:mm";
            area.CursorX.IsUserEnabled = true;
            area.CursorX.IsUserSelectionEnabled = true;
            area.AxisX.ScaleView.Zoomable = true;
            area.CursorY.Interval = 0;
            area.CursorY.IsUserEnabled = true;
            area.CursorY.IsUserSelectionEnabled = true;
            area.AxisY.ScaleView.Zoomable = true;
            area.CursorX.Interval = 0;
            string ChannelName(int pos)
            {
                return csvHeader[pos + channelOffset];
            }
            // Clearing first makes a reload replace the series instead of duplicating them. It
            // also removes the designer's Series1, which leaves exactly the eight series the live
            // handler checks for.
            chart1.Series.Clear();
            // Collects one minimum per channel that actually had data. It feeds the Y-axis minimum
            // below.
            List<double> min = new List<double>();
            for (int i = 1; i < 9; i++)
            {
                var series = new System.Windows.Forms.DataVisualization.Charting.Series
                {
                    Name = ChannelName(i),
                    ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine
                };
                chart1.Series.Add(series);
                if (csvdata == null)
                {
                    // With no file yet, each series gets one placeholder point at 1970-01-01. The
                    // first live event clears it.
                    series.Points.AddXY(new DateTime(1970, 1, 1), 0);
                    dummyValueOnPlot = true;
                    continue;
                }
                // A file without a Timestamp column throws here, and the exception is caught and
                // logged in LoadCharts.
                var hcol = csvdata["Timestamp"];
                if (hcol.Count == 0)
                {
                    // A file with a header but no rows leaves the series empty, and it adds
                    // nothing to min.
                    continue;
                }
                // Timestamps are stored as integers and converted through SerializeUtil. They are
                // made local time when plotted.
                var tstamps = hcol.Select(p => SerializeUtil.ToDateTime(long.Parse(p)).DateTime).ToList();
                var channelName = (ChannelName(i));
                if (!csvdata.ContainsKey(channelName))
                {
                    // The series stays in the chart but empty, so the count of eight still holds
                    // for live updates.
                    Logger.I.Write("Skip TC-08 name \"" + channelName + "\"");
                    continue;
                }
                var data = csvdata[channelName].Select(Util.ToDouble).ToList();
                // The offset is subtracted from logged values. For example, offset 2.5 turns a
                // logged 21.3 into 18.8. data[0] is safe because the timestamp column was checked
                // non-empty.
                double dataMin = data[0] - calibrationTemperature;
                for (int j = 0; j < data.Count; j++)
                {
                    // Each channel value is paired with the timestamp in the same row, so both
                    // columns must have the same length.
                    series.Points.AddXY(tstamps[j].ToLocalTime(), data[j] - calibrationTemperature);
                    dataMin = Math.Min(dataMin, data[j] - calibrationTemperature);
                }
                min.Add(dataMin);
                series.Enabled = true;
            }
            chart1.ResumeLayout();
            // When no channel had data, the Y minimum set by an earlier load is left as it is.
            if (min.Any())
            {
                // The Y axis starts at the lowest offset value of all plotted channels.
                area.AxisY.Minimum = min.Min();
                area.RecalculateAxesScale();
            }
        }

        private void Tc08system_ViewStateEvent(object sender, Tc08System.ViewStateEventArgs args)
        {
            // The event may arrive off the UI thread, so the work is marshalled onto the control's
            // thread before the chart is touched.
            GuiUtil.InvokeIfRequired(this, () =>
            {
                // Live points are added only once PlotChart has built its eight series. Before
                // that, the designer's single series is still present.
                if (chart1.Series.Count != 8)
                {
                    return;
                }
                var tooltipText = "";
                if (dummyValueOnPlot)
                {
                    for (int series = 1; series < tc08system.ChannelNames.Count; series++)
                    {
                        chart1.Series[series - 1].Points.Clear();
                    }
                    dummyValueOnPlot = false;
                }
                // Channel 0 is skipped, and channel n goes to series n-1.
                for (int series = 1; series < tc08system.ChannelNames.Count; series++)
                {
                    tooltipText += ", " + tc08system.ChannelNames[series] + " " + (args.Values[series] - calibrationTemperature).ToString("F1");
                    chart1.Series[series - 1].Points.AddXY(DateTime.Now, args.Values[series] - calibrationTemperature);
                }
                // The tooltip shows the current time and then each channel name with its offset
                // value to one decimal.
                toolTip1.SetToolTip(chart1, DateTime.Now.ToLongTimeString() + tooltipText);
                // The first live point drops the Y minimum that PlotChart fixed, and the axis then
                // scales itself again.
                RecalculateChartAxes(chart1.ChartAreas[0]);
            });
        }

        private void chart1_DoubleClick(object sender, EventArgs e)
        {
            var cmd = Path.Combine(RwdFile.CommonPath, "tc08.py");
            // Both paths are quoted so paths with spaces reach the script as single arguments.
            Process.Start("python", "\"" + cmd + "\" \"" + tc08system.DateFilename + "\"");
        }

        private static void RecalculateChartAxes(System.Windows.Forms.DataVisualization.Charting.ChartArea area)
        {
            // NaN returns both limits to automatic scaling, undoing the fixed minimum set in
            // PlotChart.
            area.AxisY.Maximum = double.NaN;
            area.AxisY.Minimum = double.NaN;
            area.RecalculateAxesScale();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            var t = Util.ToDouble(textBox1.Text);
            // An empty box means no offset.
            if (string.IsNullOrWhiteSpace(textBox1.Text))
            {
                t = 0.0d;
            }
            // Unparsable text is marked yellow and keeps the previous offset.
            if (double.IsNaN(t))
            {
                textBox1.BackColor = System.Drawing.Color.Yellow;
                return;
            }
            else
            {
                textBox1.BackColor = System.Drawing.Color.White;
                this.calibrationTemperature = t;
                // The whole file is reloaded so every logged point uses the new offset.
                LoadCharts();
            }
        }

        /// <summary>
        /// Locking hides only the offset box. The Offset label and the chart stay visible.
        /// </summary>
        internal void LockForms(bool lock_)
        {
            textBox1.Visible = !lock_;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a group box filling the control, holding the chart, the Offset label
        /// and the text box. The Y axis is set not to start from zero, so temperatures near each
        /// other are not flattened.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.tc08GroupBox = new System.Windows.Forms.GroupBox();
            this.offsetLabel = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tc08GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // tc08GroupBox
            // 
            this.tc08GroupBox.Controls.Add(this.offsetLabel);
            this.tc08GroupBox.Controls.Add(this.textBox1);
            this.tc08GroupBox.Controls.Add(this.chart1);
            this.tc08GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc08GroupBox.Location = new System.Drawing.Point(0, 0);
            this.tc08GroupBox.Name = "tc08GroupBox";
            this.tc08GroupBox.Size = new System.Drawing.Size(261, 191);
            this.tc08GroupBox.TabIndex = 2;
            this.tc08GroupBox.TabStop = false;
            this.tc08GroupBox.Text = "Beam Temperatures";
            // 
            // offsetLabel
            // 
            this.offsetLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.offsetLabel.AutoSize = true;
            this.offsetLabel.Location = new System.Drawing.Point(137, 168);
            this.offsetLabel.Name = "offsetLabel";
            this.offsetLabel.Size = new System.Drawing.Size(35, 13);
            this.offsetLabel.TabIndex = 4;
            this.offsetLabel.Text = "Offset";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(178, 165);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(58, 20);
            this.textBox1.TabIndex = 3;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(9, 20);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(246, 165);
            this.chart1.TabIndex = 2;
            this.chart1.Text = "chart1";
            this.chart1.DoubleClick += new System.EventHandler(this.chart1_DoubleClick);
            // 
            // Tc08Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tc08GroupBox);
            this.Name = "Tc08Control";
            this.Size = new System.Drawing.Size(261, 191);
            this.tc08GroupBox.ResumeLayout(false);
            this.tc08GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
