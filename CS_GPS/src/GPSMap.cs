/*
 * Polls the shared GPS data on a timer and appends each new valid fix to Track as a point with
 * longitude in X and latitude in Y. Painting projects every point with Project and shifts them all
 * so the last fix sits at the panel's centre. A user close only hides the form, so the track keeps
 * growing while it is hidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// The vehicle's track: every new fix is added, and the panel draws the track around the last
    /// fix in Web Mercator at the zoom of Map.Zoom (level 0 is the world in 256 pixels). There is
    /// no map underneath, only the track.
    /// </summary>
    public partial class GPSMap : Form
    {
        public List<PointF> Track = new List<PointF>();
        DateTime LastFix = DateTime.MinValue;

        public GPSMap()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this);
        }

        private void Map_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
        }

        private void Map_FormClosing(object sender, FormClosingEventArgs e)
        {
            App.DataBase.SaveForm(this);
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
            Messages.ReleaseFocus();
        }

        public void Terminate()
        {
            timerTrack.Stop();
        }

        private void timerTrack_Tick(object sender, EventArgs e)
        {
            GpsData gps = Messages.GpsData;
            // A fix counts as new only when its time differs from the last one taken, so ticks
            // between fixes add nothing; fixes whose flag is not Ok are skipped.
            if (gps.DateTime == LastFix || gps.Flag != GpsFlags.Ok) return;
            LastFix = gps.DateTime;
            Track.Add(new PointF((float)gps.Longitude, (float)gps.Latitude));
            if (Visible) panelMap.Invalidate();
        }

        /// <summary>Pixels from the top left of the world at zoom level zoom</summary>
        public static PointF Project(PointF lonlat, double zoom)
        {
            double size = 256 * Math.Pow(2, zoom);
            double lat = lonlat.Y * Math.PI / 180;
            double x = (lonlat.X + 180) / 360 * size;
            // Worked example at zoom 0 for longitude 0 and latitude 0: size is 256, x is
            // 180/360*256 = 128, and y is (1 - log(0 + 1)/π)/2*256 = 128, the centre of the world.
            double y = (1 - Math.Log(Math.Tan(lat) + 1 / Math.Cos(lat)) / Math.PI) / 2 * size;
            return new PointF((float)x, (float)y);
        }

        private void panelMap_Paint(object sender, PaintEventArgs e)
        {
            if (Track.Count == 0) return;
            PointF centre = Project(Track[Track.Count - 1], Map.Zoom);
            // With a panel 400 pixels wide and the last fix projected at X 128, dx is 72, so that
            // fix lands at pixel 200.
            float dx = panelMap.Width / 2 - centre.X;
            float dy = panelMap.Height / 2 - centre.Y;
            PointF[] points = new PointF[Track.Count];
            for (int i = 0; i < Track.Count; i++)
            {
                PointF p = Project(Track[i], Map.Zoom);
                points[i] = new PointF(p.X + dx, p.Y + dy);
            }
            // DrawLines needs at least two points, so a single fix shows only the dot.
            if (points.Length > 1)
            {
                using (Pen pen = new Pen(Color.FromArgb(Map.ColorIdle), 3))
                {
                    e.Graphics.DrawLines(pen, points);
                }
            }
            using (Brush brush = new SolidBrush(Color.FromArgb(Map.ColorBad)))
            {
                // The 8-pixel dot is centred on the panel, where the last fix lies.
                e.Graphics.FillEllipse(brush, panelMap.Width / 2 - 4, panelMap.Height / 2 - 4, 8, 8);
            }
        }
    }
}
