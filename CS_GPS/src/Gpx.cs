using System;
using System.Globalization;
using System.IO;

namespace Applets
{
    /// <summary>
    /// GPX 1.1 track of a run in &lt;path&gt;\&lt;name&gt;.GPX. An existing file is added to, so
    /// the header is written only to a new one; each point goes out at once, and the tail closes
    /// the track.
    /// </summary>
    public class Gpx : IDisposable
    {
        StreamWriter File;
        string Name;

        public Gpx(string path, string name)
        {
            Name = name;
            File = new StreamWriter(SyvoVio.Util.LocalPath(path + "\\" + name + ".GPX"), true);
        }

        public void WriteHeader()
        {
            File.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            File.WriteLine("<gpx version=\"1.1\" creator=\"" + App.Identity + "\" xmlns=\"http://www.topografix.com/GPX/1/1\">");
            File.WriteLine(" <trk>");
            File.WriteLine("  <name>" + System.Security.SecurityElement.Escape(Name) + "</name>");
            File.WriteLine("  <trkseg>");
            File.Flush();
        }

        /// <summary>A point without a position (no fix buffered yet) is left out</summary>
        public void WritePoint(GpsStruct point)
        {
            if (double.IsNaN(point.Latitude) || double.IsNaN(point.Longitude) || (point.Latitude == 0 && point.Longitude == 0)) return;
            string s = string.Format(CultureInfo.InvariantCulture, "   <trkpt lat=\"{0:0.0000000}\" lon=\"{1:0.0000000}\"><ele>{2:0.00}</ele>", point.Latitude, point.Longitude, point.Altitude);
            // UTC is seconds past midnight, so the date is today's.
            if (!double.IsNaN(point.UTC)) s += "<time>" + DateTime.UtcNow.Date.AddSeconds(point.UTC).ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture) + "</time>";
            File.WriteLine(s + "</trkpt>");
            File.Flush();
        }

        public void WriteTail()
        {
            File.WriteLine("  </trkseg>");
            File.WriteLine(" </trk>");
            File.WriteLine("</gpx>");
            File.Flush();
        }

        public void Dispose()
        {
            File.Dispose();
        }
    }
}
