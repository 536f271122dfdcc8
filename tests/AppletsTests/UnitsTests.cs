/*
 * Exercises the conversion helpers that turn stored values into text and back. Metric values are
 * shown in the user's units and written in the file's units. The tests also cover station text,
 * dates and timings under a foreign culture, CSV fields, repeated URL checks, and launch
 * arguments. Any test that changes the thread culture or the static Unit settings restores them in
 * finally, because the other tests in the "App" collection share that state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Threading;
using Applets;
using Xunit;

namespace AppletsTests
{
    [Collection("App")]
    public class UnitsTests
    {
        public UnitsTests(AppFixture app)
        {
        }

        [Fact]
        public void NumbersShowInTheUsersUnitsAndAreWrittenInTheFilesUnits()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // With the invariant culture, the expected strings use a dot as the decimal separator.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // The user sees imperial units, the file is written in metric but read as
                // imperial. So 20 °C shows as "68.0" to the user and is written as "20.0", while
                // "212" set as file text is read as °F and stored as 100 °C.
                Unit.UserMetric = false;
                Unit.FileWriteMetric = true;
                Unit.FileReadMetric = false;
                var temperature = new NumericTemperature(20);
                Assert.Equal("68.0", temperature.UserText);
                Assert.Equal("20.0", temperature.FileText);
                Assert.Equal("°F", temperature.UnitLabel());
                temperature.FileText = "212";
                Assert.Equal(100, temperature.Default, 9);
                // User text is in °F, so 32 is stored as 0.
                temperature.UserText = "32";
                Assert.Equal(0, temperature.Default, 9);

                // The stored metric values come out as the well-known imperial equivalents: 100
                // kPa is 14.504 psi, 100 km/h is 62.1 mph, and an IRI of 1 m/km is 63.360 in/mi.
                var pressure = new NumericPressure(100);
                Assert.Equal("14.504", pressure.UserText);
                var velocity = new NumericVelocity(100);
                Assert.Equal("62.1", velocity.UserText);
                var iri = new NumericIRI(1);
                Assert.Equal("63.360", iri.UserText);

                Unit.UserStationUnit = StationUnits.StationFeet;
                Unit.FileWriteStationUnit = StationUnits.meters;
                Unit.ReadWriteStationUnit = StationUnits.StationMeter;
                // The default is held in kilometers. 0.3048 × 1.2345 km is 1234.5 ft, which shows
                // as "12+34.5" in station feet, and it is 376.27 m, which is written as "376.3".
                var station = new NumericStation(0.3048 * 1.2345);
                Assert.Equal("12+34.5", station.UserText);
                Assert.Equal("ft+", station.UnitLabel());
                Assert.Equal("376.3", station.FileText);
                // File text is read as station meters, so "12+345.6" is 12345.6 m, or 12.3456 km.
                station.FileText = "12+345.6";
                Assert.Equal(12.3456, station.Default, 9);
                // User text is read as station feet, so "-0+50.0" is -50 ft, or -15.24 m, stored
                // as -0.01524 km.
                station.UserText = "-0+50.0";
                Assert.Equal(-0.01524, station.Default, 9);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                // Puts the settings back to metric and kilometers for the tests that follow.
                Unit.UserMetric = Unit.FileWriteMetric = Unit.FileReadMetric = true;
                Unit.UserStationUnit = Unit.FileWriteStationUnit = Unit.ReadWriteStationUnit = StationUnits.kilometers;
            }
        }

        [Fact]
        public void DatesKeepTheirFormUnderACultureWithOtherSeparators()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes dates with dots and decimals with a comma. The user text must still be
            // US month/day/year once UserMetric is false.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Unit.UserMetric = false;
                var date = new Date(new DateTime(2026, 12, 17));
                Assert.Equal("12/17/2026", date.UserText);
                date.UserText = "12/18/2026";
                Assert.Equal(new DateTime(2026, 12, 18), date.Default);
                // Timings carry milliseconds.
                var time = new DateTime(2026, 12, 17, 12, 30, 5, 734);
                // Timing strings keep milliseconds, and the US form converts back to the same
                // DateTime, including the 734 ms.
                Assert.Equal("2026-12-17 12:30:05.734", Util.DateTimingToStringIso(time));
                Assert.Equal(time, Util.StringUsToDateTiming(Util.DateTimingToStringUs(time)));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Unit.UserMetric = true;
            }
        }

        [Fact]
        public void UrlCheckAnswersEveryCallToTheSameHost()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:15980/");
            listener.Start();
            // Closes every request with an empty response. Once Stop is called, GetContext throws
            // HttpListenerException; catching it lets the loop see IsListening turn false and end.
            Task.Run(() =>
            {
                while (listener.IsListening)
                    try { listener.GetContext().Response.Close(); } catch (HttpListenerException) { }
            });
            try
            {
                // Four calls in a row to the same host must each return true, not just the first.
                for (int i = 0; i < 4; i++)
                    Assert.True(Util.CheckUrl("http://127.0.0.1:15980/status"));
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void CsvLinesKeepTheirFieldsUnderACultureWithADecimalComma()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                int fieldcount = 0;
                // Dot decimals parse even under de-DE, and the leading text field "Run" is not
                // among the returned values.
                Assert.Equal(new[] { 12.5, -0.25 }, Util.ParseSamuraiLine("Run,12.5,-0.25", ',', ref fieldcount));
                fieldcount = 2;
                // An empty line gives fieldcount values, each NaN.
                Assert.Equal(new[] { double.NaN, double.NaN }, Util.ParseSamuraiLine("", ',', ref fieldcount));
                var text = new MemoryStream();
                using (var writer = new StreamWriter(text))
                    Util.WriteCsvLine(writer, new List<object> { "12\" pipe", 1.5, "a,b" });
                Assert.Equal("\"12\"\" pipe\",1.5,\"a,b\"" + Environment.NewLine, Encoding.UTF8.GetString(text.ToArray()).TrimStart('\uFEFF'));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LaunchArgumentsAndSerialNumbersSetTheProgram()
        {
            int instance = Command.AppletInstance;
            // Parse sets the instance, the language and the serial number. The serial number
            // "8012-001" also sets the system type to Fwd.
            Command.Parse(new[] { "8012-001", "/N:2", "/L:Norsk" });
            Assert.Equal(2, Command.AppletInstance);
            Assert.Equal("Norsk", Command.UserLanguage);
            Assert.Equal(SystemType.Fwd, Equipment.SystemType);
            Assert.Equal("8012-001", Equipment.SerialNumber);
            Assert.Equal(SystemType.Rpt, Command.SystemTypeOf("9101-XXX"));
            Assert.Equal(SystemType.Undefined, Command.SystemTypeOf("NONE-XXX"));
            // Parses the fixture's own launch arguments again, with the saved instance, so later
            // tests see the program as the fixture started it.
            Command.Parse(new[] { "5051-123", "/N:" + instance, "/L:English" });
        }
    }
}
