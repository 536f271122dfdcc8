using Applets;
using Xunit;

namespace AppletsTests
{
    [Collection("App")]
    public class GpsTests
    {
        public GpsTests(AppFixture app)
        {
        }

        [Fact]
        public void GpsFixesGiveThePositionAtAStationAndDistanceAndHeading()
        {
            // Both tests make this call before parsing any fix, because the GPS history is static
            // and shared between them.
            Gps.GpsAdjustHistory(double.NaN, 1);
            Messages.ParseMessage("GPS 100 59.0 10.0 100 2 9 1.000 0.9");
            Messages.ParseMessage("GPS 101 59.001 10.002 110 2 9 1.100 0.9");
            // A fix with poor precision stays out of the buffer.
            Messages.ParseMessage("GPS 102 60.0 11.0 500 2 9 1.200 5.0");

            // Station 1.050 lies midway between the fixes at 1.000 and 1.100. The position is
            // taken halfway between them: latitude 59.0005, longitude 10.001, altitude (100+110)/2
            // = 105.
            var point = new GpsStruct { Station = 1.050 };
            Assert.True(Gps.GpsQuery(ref point));
            Assert.Equal(59.0005, point.Latitude, 9);
            Assert.Equal(10.001, point.Longitude, 9);
            Assert.Equal(105, point.Altitude, 9);
            point = new GpsStruct { Station = 1.100 };
            Assert.True(Gps.GpsQuery(ref point));
            Assert.Equal(59.001, point.Latitude, 9);

            // One degree of latitude is about 111.3 km; due east is heading 90, due west -90.
            Assert.Equal(111.29, Gps.GpsDistance(59, 10, 60, 10), 2);
            // Heading is measured from north. At latitude 0 a step in longitude points due east or
            // due west.
            Assert.Equal(90, Gps.GpsHeading(0, 10, 0, 10.001), 6);
            Assert.Equal(-90, Gps.GpsHeading(0, 10.001, 0, 10), 6);
        }

        [Fact]
        public void TurningBackMirrorsTheStoredStations()
        {
            Gps.GpsAdjustHistory(double.NaN, 1);
            Messages.ParseMessage("GPS 100 59.0 10.0 100 2 9 1.000 0.9");
            Messages.ParseMessage("GPS 101 59.001 10.002 110 2 9 1.100 0.9");
            // After mirroring about 0 with direction -1, the stored stations become -1.000 and
            // -1.100, so -1.050 again falls midway between them.
            Gps.GpsAdjustHistory(0, -1);
            var point = new GpsStruct { Station = -1.050 };
            Assert.True(Gps.GpsQuery(ref point));
            Assert.Equal(59.0005, point.Latitude, 9);
        }
    }
}
