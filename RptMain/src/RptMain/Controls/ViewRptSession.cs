using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyvoVio;
using WeldaRel;
using WeldaRel.Formats;

namespace RptMain.Controls
{
    /// <summary>
    /// Shows a recorded .rpt file: its header, the count of each line code and the GPS track.
    /// Converting writes the track beside the file as a GPX file of the same name. In report mode
    /// only the header and the track are shown.
    /// </summary>
    public partial class ViewRptSession : UserControl
    {
        List<GpxPoint> track = new List<GpxPoint>();

        public ViewRptSession()
        {
            InitializeComponent();
        }

        public void SetReportMode()
        {
            countsListBox.Visible = false;
        }

        /// <summary> False when the file has no GPS line </summary>
        public bool LoadFile(string path, bool convert)
        {
            var rspFile = new RspFile(path, true, true, true);
            // The track keeps the file's order of GPS lines.
            track = rspFile.RspLines.OfType<Gps5280>().Select(p => p.GpxPoint).ToList();

            headerTextBox.Lines = new[]
            {
                path,
                "Program: " + rspFile.getProgramVersion(),
                "Date: " + rspFile.RspDateTime,
                "Facility: " + rspFile.Facility.Name,
                "Section: " + rspFile.Subsection.Name,
                "Units: " + rspFile.getLocationUnit(),
                "GPS points: " + track.Count,
            };
            countsListBox.Items.Clear();
            foreach (var pair in rspFile.CodeCounts.OrderBy(p => p.Key))
                countsListBox.Items.Add(pair.Key + ": " + pair.Value.Item1);
            trackPanel.Invalidate();

            // The header and counts are shown even without GPS lines, but then no GPX file is
            // written.
            if (track.Count == 0)
                return false;
            if (convert)
                WriteGpx(Path.ChangeExtension(path, ".gpx"));
            return true;
        }

        void WriteGpx(string filename)
        {
            using (var writer = new StreamWriter(filename))
            {
                writer.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                writer.WriteLine("<gpx version=\"1.1\" creator=\"RptMain\" xmlns=\"http://www.topografix.com/GPX/1/1\">");
                writer.WriteLine("<trk><name>{0}</name><trkseg>", Path.GetFileNameWithoutExtension(filename));
                foreach (var p in track)
                    writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "<trkpt lat=\"{0:F8}\" lon=\"{1:F8}\"><ele>{2:F2}</ele></trkpt>", p.Latitude, p.Longitude, p.Elevation));
                writer.WriteLine("</trkseg></trk>");
                writer.WriteLine("</gpx>");
            }
            Logger.I.Write("Converted to {0}", filename);
        }

        void trackPanel_Paint(object sender, PaintEventArgs e)
        {
            // DrawLines needs at least two points.
            if (track.Count < 2)
                return;
            double minLat = track.Min(p => p.Latitude), maxLat = track.Max(p => p.Latitude);
            double minLon = track.Min(p => p.Longitude), maxLon = track.Max(p => p.Longitude);
            // A degree of longitude shrinks by cos(latitude). At 60° it spans half the distance of
            // a degree of latitude.
            double scaleLon = Math.Cos(minLat * Math.PI / 180);
            // One span for both axes keeps the track's shape. The 1e-9 floor avoids dividing by
            // zero when all points coincide.
            double span = Math.Max(Math.Max(maxLat - minLat, (maxLon - minLon) * scaleLon), 1e-9);
            // Leaves a 10 px margin on each side of the square drawing area.
            float size = Math.Min(trackPanel.Width, trackPanel.Height) - 20;
            var points = track.Select(p => new PointF(
                10 + (float)((p.Longitude - minLon) * scaleLon / span * size),
                10 + (float)((maxLat - p.Latitude) / span * size))).ToArray();
            e.Graphics.DrawLines(Pens.Blue, points);
        }
    }
}
