/*
 * Shows live sensor readings from an RptDaqSystem in labels and plots up to three chosen fields as
 * charts in pictureBox1. The designer's 200 ms timer polls GetSensorData, keeps the sample, feeds
 * each selected field's plot, invalidates the picture box and rewrites every value label. Clicking
 * a label whose name, with "Label" removed, matches a SensorData property assigns that field to
 * the next plot slot in rotation. Field values are read by reflection through a name-to-property
 * map built once in the constructor. InitControl must be called before the form is shown, since
 * each tick uses system without a null check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalmeTo;
using SyvoVio;
using DrsClientLib;
using Applets;

namespace RptMain.Controls
{
    public partial class RptDaqMonitorForm : Form
    {
        private RptDaqSystem system;
        /// <summary>
        /// Number of plot slots; sizes fieldPlots and selectedFields in Clear and bounds every loop
        /// over them.
        /// </summary>
        private const int PlotCount = 3;
        private List<FieldPlot<double>> fieldPlots;
        private int fieldPlotIndex;
        /// <summary>
        /// Passed as the first FieldPlot argument for plots made by a label click; Clear's
        /// placeholder plots get 10 instead.
        /// </summary>
        private const int BufferSize = 1000;
        /// <summary>
        /// Keys are SensorData property names, matched against label names with "Label" stripped.
        /// </summary>
        private Dictionary<string, System.Reflection.PropertyInfo> fieldnames = new Dictionary<string, System.Reflection.PropertyInfo>();
        private Pen bluePen = new Pen(Color.Blue, 1);
        private Pen redPen = new Pen(Color.Red, 1);
        private Pen greenPen = new Pen(Color.Green, 1);
        private Pen grayPen = new Pen(Color.Gray, 1);
        private RptDaqControl.AverageFilter zeroRefAverage = new RptDaqControl.AverageFilter(97, 10);
        /// <summary>
        /// One field name per plot slot; null marks an empty slot, which the tick and Paint skip.
        /// </summary>
        private List<string> selectedFields;
        /// <summary>
        /// Starts as a default SensorData so a label click before the first tick still has a value
        /// to size the plot range from.
        /// </summary>
        private RptDaqSystem.SensorData lastSensorData = new RptDaqSystem.SensorData();

        /// <summary>
        /// Depth-first, yielding each control before its descendants, so labels inside the group
        /// boxes are reached too.
        /// </summary>
        private IEnumerable<Control> GetAllControls(Control control)
        {
            foreach (var item in control.Controls)
            {
                var child = item as Control;
                if (child != null)
                {
                    yield return child;
                    foreach (Control c in GetAllControls(child))
                        yield return c;
                }
            }
        }

        /// <summary>
        /// Replaces every slot with a placeholder plot (range -1 to 1) and no field; fieldPlotIndex
        /// is left as is, so the next pick lands in the slot that comes next in rotation.
        /// </summary>
        public void Clear()
        {
            fieldPlots = new List<FieldPlot<double>>();
            selectedFields = new List<string>();
            for (int i = 0; i < PlotCount; ++i)
            {
                fieldPlots.Add(new FieldPlot<double>(10, -1, 1));
                selectedFields.Add(null);
            }
        }

        public RptDaqMonitorForm()
        {
            InitializeComponent();
            if (App.DataBase != null)
                App.DataBaseText.GetLocalizedForm(this);

            Clear();

            foreach (var prop in new RptDaqSystem.SensorData().GetType().GetProperties())
            {
                fieldnames.Add(prop.Name, prop);
            }

            // A value label and its caption share one key, e.g. "LoadCellLeft" and
            // "LoadCellLeftLabel" both resolve to LoadCellLeft, so clicking either plots that
            // field.
            foreach (var c in GetAllControls(panel1).ToList())
            {
                var l = c as Label;
                if (l != null)
                {
                    string name = l.Name.Replace("Label", "");
                    if (fieldnames.ContainsKey(name))
                    {
                        Logger.I.WriteTrace("Label {0}", l.Name);
                        l.Click += Label_Click;
                    }
                    else
                    {
                        if( l.Visible)
                            Logger.I.Write("Ignore label {0}", l.Name);
                    }
                }
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {
            plotHelpLabel.Visible = false;
            // Only Ctrl with no other modifier clears all slots before the new field is added.
            if (ModifierKeys == Keys.Control)
            {
                Clear();
            }

            var l = sender as Label;
            if (l != null)
            {
                Logger.I.Write("Click {0}", l.Name + " " + l.Text);
                string name = l.Name.Replace("Label", "");
                if (fieldnames.ContainsKey(name))
                {
                    selectedFields[fieldPlotIndex] = name;

                    var value = GetCurrentValue(lastSensorData, name);
                    // Initial range is a 1% band around the current value; for negatives the
                    // factors swap so the lower bound stays lower, e.g. -50 gives -50.5 to -49.5,
                    // and values near zero get a fixed ±1e-6 band since a percentage of zero would
                    // collapse.
                    if (Math.Abs(value) < 1e-6)
                        fieldPlots[fieldPlotIndex] = new FieldPlot<double>(BufferSize, -1e-6, 1e-6);
                    else if (value < 0)
                        fieldPlots[fieldPlotIndex] = new FieldPlot<double>(BufferSize, value * 1.01, value * 0.99);
                    else
                        fieldPlots[fieldPlotIndex] = new FieldPlot<double>(BufferSize, value * 0.99, value * 1.01);
                    // Round-robin: with three slots, a fourth pick replaces the first.
                    fieldPlotIndex = (fieldPlotIndex + 1) % PlotCount;
                }
            }
        }

        internal void InitControl(RptDaqSystem system)
        {
            this.system = system;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                bool rawData = rawDataCheckBox.Checked;
                // The raw flag is read once per tick so the fetched data and its formatting agree.
                var s = system.GetSensorData(rawData);
                lastSensorData = s;

                for (int i = 0; i < PlotCount; ++i)
                {
                    string name = selectedFields[i];
                    if(name != null && fieldnames.ContainsKey(name))
                    {
                        fieldPlots[i].Update(GetCurrentValue(s, name));
                    }
                }

                pictureBox1.Invalidate();

                // Raw mode prints a bare whole number; otherwise the given format plus unit, e.g.
                // 21.37 with "F1" and "C" gives "21.4 C".
                Func<double, string,string, string> format = (val, fmt, unit) => rawData ? val.ToString("F0") : (val.ToString(fmt) + " " + unit);

                Acc3AxisBeamRearX.Text = format(s.Acc3AxisBeamRearX, "G5", "");
                Acc3AxisBeamRearY.Text = format(s.Acc3AxisBeamRearY, "G5", "");
                Acc3AxisBeamRearZ.Text = format(s.Acc3AxisBeamRearZ, "G5", "");

                Acc3AxisBeamMiddleX.Text = format(s.Acc3AxisBeamMiddleX, "G5", "");
                Acc3AxisBeamMiddleY.Text = format(s.Acc3AxisBeamMiddleY, "G5", "");
                Acc3AxisBeamMiddleZ.Text = format(s.Acc3AxisBeamMiddleZ, "G5", "");

                Acc3AxisBeamFrontX.Text = format(s.Acc3AxisBeamFrontX, "G5", "");
                Acc3AxisBeamFrontY.Text = format(s.Acc3AxisBeamFrontY, "G5", "");
                Acc3AxisBeamFrontZ.Text = format(s.Acc3AxisBeamFrontZ, "G5", "");

                Acc1AxisWheelRight.Text = format(s.Acc1AxisWheelRight, "G5", "");
                Acc1AxisWheelLeft.Text = format(s.Acc1AxisWheelLeft, "G5", "");

                LoadCellRight.Text = format(s.LoadCellRight, "G5", "V");
                LoadCellLeft.Text = format(s.LoadCellLeft, "G5", "V");

                IrTemp.Text = format(s.IrTemp, "F1", "C");

                // Raw Kistler values are cast to int, which truncates instead of rounding as "F0"
                // would.
                Kistler1.Text = (rawData ? ((int)s.Kistler1).ToString() : s.Kistler1.ToString("F3")+" V");
                Kistler2.Text = (rawData ? ((int)s.Kistler2).ToString() : s.Kistler2.ToString("F3") + " V");
                Kistler3.Text = (rawData ? ((int)s.Kistler3).ToString() : s.Kistler3.ToString("F3") + " V");
                Kistler4.Text = (rawData ? ((int)s.Kistler4).ToString() : s.Kistler4.ToString("F3") + " V");

                // Mean of the four zero references, smoothed by zeroRefAverage and rounded; shown
                // the same way in both modes.
                double zeroRef = (s.ZeroRef1 + s.ZeroRef2 + s.ZeroRef3 + s.ZeroRef4) / 4;
                ZeroRef1.Text = Math.Round(zeroRefAverage.AddValue(zeroRef)).ToString("F0");

                AirTempBeamRear.Text = format(s.AirTempBeamRear, "F1", "C");
                AirTempBeamMiddle.Text = format(s.AirTempBeamMiddle, "F1", "C");
                AirTempBeamFront.Text = format(s.AirTempBeamFront, "F1", "C");
                AirTempAtCeiling.Text = format(s.AirTempAtCeiling, "F1", "C");
                AirTempOutside.Text = format(s.AirTempOutside, "F1", "C");

                BoardTemperature.Text = format(s.BoardTemperature, "F2", "C");
                // Supply voltages always use one decimal and no unit, whatever the raw setting.
                Supply3V3.Text = s.Supply3V3.ToString("F1");
                Supply5V.Text = s.Supply5V.ToString("F1");

                if(rawData)
                {
                    // Binary text padded to 16 digits and split into groups of four, e.g. 5
                    // becomes "0000 0000 0000 0101".
                    string txt = Convert.ToString(s.DigitalInputs, 2).PadLeft(16, '0');
                    DigitalInputs.Text = txt.Substring(0, 4) + " " + txt.Substring(4, 4) + " " + txt.Substring(8, 4) + " " + txt.Substring(12, 4);
                }
                else
                {
                    // Names each set bit among the lowest six; 0x21 gives "Photo Measure ". Higher
                    // bits are not shown here.
                    DigitalInputs.Text = string.Format("{0}{1}{2}{3}{4}{5}", (s.DigitalInputs & 1)>0?"Photo ":"", (s.DigitalInputs & 2) > 0 ? "In1 " : "",
                    (s.DigitalInputs & 4) > 0 ? "In2 " : "", (s.DigitalInputs & 8) > 0 ? "Out1 " : "", (s.DigitalInputs & 0x10) > 0 ? "Gyro " : "", (s.DigitalInputs & 0x20) > 0 ? "Measure " : "" );

                }

                EncoderRight.Text = s.EncoderRight.ToString();
                EncoderLeft.Text = s.EncoderLeft.ToString();
                BatteryLevel.Text = format(s.BatteryLevel, "F1", "V");
                SpareAnalog2.Text = s.SpareAnalog2.ToString();
            }
        }

        double GetCurrentValue(RptDaqSystem.SensorData sensorData, string fieldname)
        {
            return Convert.ToDouble(fieldnames[fieldname].GetValue(sensorData));
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs ev)
        {
            if (selectedFields == null)
                return;
            var g = ev.Graphics;

            // Titles stack downward from PlotCount pixels, each advancing y by its height plus
            // PlotCount.
            float y = PlotCount;
            // Charts are drawn before titles so the titles sit on top of the lines.
            for (int i = 0; i < PlotCount; ++i)
            {
                if (selectedFields[i] != null)
                    fieldPlots[i].PaintChart(g, pictureBox1.Width, 0, pictureBox1.Height, PenColor(i));
            }

            for (int i = 0; i < PlotCount; ++i)
            {
                if (selectedFields[i] != null)
                {
                    y += PlotCount + fieldPlots[i].PaintTitle(g, PenColor(i), selectedFields[i], (int)y, "G5").Height;
                }
            }
        }

        private Pen PenColor(int i)
        {
            // Slot 0 is blue, 1 red, 2 green; gray comes only from an index of 3 modulo 4.
            switch (i%4)
            {
                case 2:
                    return greenPen;
                case 1:
                    return redPen;
                case 0:
                    return bluePen;
                default:
                    return grayPen;
            }
        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            Logger.I.WriteDebug("GM pictureBox1_DoubleClick");
            for (int i = 0; i < PlotCount; ++i)
            {
                fieldPlots[i].Zoom();
            }
        }

    }
}
