// Stand-in for System.Windows.Forms.DataVisualization, whose Mono copy throws NotImplementedException
// at ChartAreas.Add: chart, areas, axes and line series drawn in plain GDI+.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A chart of line series over the first chart area: x (numbers or times) across, y up, axes
    /// scaled to the points unless Minimum or Maximum is set, a legend of the series names.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] palette = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Brown, Color.Teal, Color.Magenta };

        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public SeriesCollection Series { get; }

        public Chart()
        {
            Series = new SeriesCollection(this);
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var area = ChartAreas.FirstOrDefault();
            // ChartType is ignored here: every series is drawn as a polyline, where the real chart
            // draws Point and FastPoint as markers without lines.
            var series = Series.Where(s => s.Enabled && s.Points.Count > 0).ToList();
            if (area == null || series.Count == 0)
                return;
            var all = series.SelectMany(s => s.Points).ToList();
            double minX = all.Min(p => p.XValue), maxX = all.Max(p => p.XValue);
            // The range starts at the lowest point even though IsStartedFromZero defaults to true;
            // the real chart then takes zero into the range.
            double minY = double.IsNaN(area.AxisY.Minimum) ? all.Min(p => p.YValues[0]) : area.AxisY.Minimum;
            double maxY = double.IsNaN(area.AxisY.Maximum) ? all.Max(p => p.YValues[0]) : area.AxisY.Maximum;
            if (maxX <= minX) maxX = minX + 1;
            if (maxY <= minY) maxY = minY + 1;
            var plot = new Rectangle(40, 5, Math.Max(Width - 45 - (Legends.Count > 0 ? 80 : 0), 10), Math.Max(Height - 25, 10));
            var g = e.Graphics;
            g.DrawRectangle(Pens.Gray, plot);
            g.DrawString(maxY.ToString("G4"), Font, Brushes.Black, 0, plot.Top);
            g.DrawString(minY.ToString("G4"), Font, Brushes.Black, 0, plot.Bottom - Font.Height);
            for (int i = 0; i < series.Count; i++)
            {
                var points = series[i].Points.Select(p => new PointF(
                    plot.Left + (float)((p.XValue - minX) / (maxX - minX) * plot.Width),
                    plot.Bottom - (float)((p.YValues[0] - minY) / (maxY - minY) * plot.Height))).ToArray();
                using (var pen = new Pen(palette[i % palette.Length]))
                using (var brush = new SolidBrush(pen.Color))
                {
                    if (points.Length > 1)
                        g.DrawLines(pen, points);
                    if (Legends.Count > 0)
                        g.DrawString(series[i].Name, Font, brush, plot.Right + 5, plot.Top + i * Font.Height);
                }
            }
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>
        /// A missing name throws InvalidOperationException here, where the real collection throws
        /// ArgumentException.
        /// </summary>
        public Series this[string name] => this.First(s => s.Name == name);

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();

        /// <summary> The axes follow the points at each paint </summary>
        public void RecalculateAxesScale() { }
    }

    public class Axis
    {
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public bool IsStartedFromZero { get; set; } = true;
    }

    public class LabelStyle
    {
        public string Format { get; set; }
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public double Interval { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public enum SeriesChartType
    {
        Point = 0,
        FastPoint = 1,
        Line = 3,
        FastLine = 6,
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public bool Enabled { get; set; } = true;
        public DataPointCollection Points { get; }
        internal Chart Chart { get; set; }

        public Series()
        {
            Points = new DataPointCollection(this);
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary> A DateTime x is kept as its OLE automation date, as the chart does </summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            double x = xValue is DateTime time ? time.ToOADate() : Convert.ToDouble(xValue);
            Add(new DataPoint { XValue = x, YValues = yValue.Select(Convert.ToDouble).ToArray() });
            series.Chart?.Invalidate();
            return Count - 1;
        }
    }
}
