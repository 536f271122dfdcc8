using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RptMain.Controls
{
    /// <summary>
    /// The last profile row of each sensor, redrawn twice a second: raw x across, raw z up, one
    /// colour per sensor.
    /// </summary>
    public partial class GocatorPlotControl : UserControl
    {
        /// <summary>
        /// Capacity of each per-sensor buffer handed to GetPointsFromTempBuffer.
        /// </summary>
        const int MaxPoints = 4096;
        static readonly Pen[] pens = { Pens.Blue, Pens.Red, Pens.Green, Pens.DarkOrange };

        GocatorSystem gocatorSystem;

        public GocatorPlotControl()
        {
            InitializeComponent();
        }

        public void InitControl(GocatorSystem gocatorSystem)
        {
            this.gocatorSystem = gocatorSystem;
            timer1.Enabled = true;
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            // No repaint while hidden.
            if (Visible)
                Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (gocatorSystem == null || !gocatorSystem.IsConnected())
                return;
            var profiles = new List<Point[]>();
            // One profile per pen, so sensors 0 to 3.
            for (uint i = 0; i < pens.Length; i++)
            {
                short[] x = new short[MaxPoints], z = new short[MaxPoints];
                // A negative count is treated as no points.
                int n = Math.Max(0, gocatorSystem.GetPointsFromTempBuffer(i, x, z));
                // Points whose z is short.MinValue are left out.
                profiles.Add(Enumerable.Range(0, n).Where(k => z[k] != short.MinValue).Select(k => new Point(x[k], z[k])).ToArray());
            }
            var all = profiles.SelectMany(p => p).ToList();
            if (all.Count < 2)
                return;
            // Each range is at least 1, so the scale never divides by zero. If every x is 5, the
            // range is 5 to 6.
            float minX = all.Min(p => p.X), maxX = Math.Max(all.Max(p => p.X), minX + 1);
            float minZ = all.Min(p => p.Y), maxZ = Math.Max(all.Max(p => p.Y), minZ + 1);
            for (int i = 0; i < profiles.Count; i++)
            {
                // x maps minX to 0 and maxX to Width-1 (499 at width 500). z is flipped so that
                // maxZ lands at the top.
                var points = profiles[i].Select(p => new PointF(
                    (p.X - minX) / (maxX - minX) * (Width - 1),
                    (maxZ - p.Y) / (maxZ - minZ) * (Height - 1))).ToArray();
                // DrawLines needs at least two points.
                if (points.Length > 1)
                    e.Graphics.DrawLines(pens[i], points);
            }
        }
    }
}
