using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Applets;
using Xunit;

namespace GpsTests
{
    [Collection("Gps")]
    public class MapTests
    {
        public MapTests(GpsFixture app)
        {
        }

        [Fact]
        public void MapWindowDrawsTheTrack()
        {
            GPSMap map = GPSApplet.Map;
            map.Show();
            Map.Zoom = 16;
            // A fix every 25 m going east, each picked up by the map's timer.
            for (int i = 0; i < 5; i++)
            {
                Messages.ParseMessage(string.Format(CultureInfo.InvariantCulture, "GPS {0} 46.95 {1:0.0000000} 540 2 9 {2:0.000} 0.9", 36000 + i, 7.45 + i * 0.000328, i * 0.025));
                DateTime until = DateTime.Now.AddMilliseconds(600);
                while (DateTime.Now < until) Application.DoEvents();
            }
            using (Bitmap bitmap = new Bitmap(map.panelMap.Width, map.panelMap.Height))
            {
                map.panelMap.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                int y = bitmap.Height / 2;
                // The last fix is in the middle; 100 m of track at 1.6 m a pixel lie to its left.
                Assert.Equal(Color.FromArgb(Map.ColorBad).ToArgb(), bitmap.GetPixel(bitmap.Width / 2, y).ToArgb());
                Assert.Equal(Color.FromArgb(Map.ColorIdle).ToArgb(), bitmap.GetPixel(bitmap.Width / 2 - 40, y).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(bitmap.Width / 2 + 40, y).ToArgb());
            }
            map.Hide();
        }
    }
}
