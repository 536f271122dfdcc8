/*
 * Tests reading and writing comma-separated survey files. Each line starts with a numeric record
 * code that chooses the record type, and a 5010 line gives the file's units. Values are turned
 * into meters and metric units on reading and back into the file's form on writing. RSP and OBSI
 * files are read from temporary files. Single records and station texts are checked by writing
 * them back and comparing with the input. Lines too short for their record must be refused with an
 * error that starts with the code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WeldaRel;
using WeldaRel.Formats;
using Xunit;

namespace BaseTests
{
    public class WeldaRelTests
    {
        /// <summary>
        /// Every call writes to a new file with a GUID name, so tests never share a file.
        /// </summary>
        static string WriteTemp(params string[] lines)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void RspFileReadsStationsHeaderAndConvertsUnits()
        {
            var path = WriteTemp(
                "5001,2.5,1,10,RSP test",
                "5010,1,1,1,1,1,1,1,8,1,0,0,0,0,0,1,0,0,0,0,0,US,StationFeet",
                "5011,2,1,15,3,2021,10,30,0,Non,000",
                "5023,1000,1",
                "5031,Main Street,MS1,A,B",
                "5032,North,N1,0+00,15+00,Lane 1,L1",
                "5406,3+28.08,6+56.17,95.04",
                "5406,1+00.00,9+84.25,1.3,1.4,1.5",
                "5429,1+64.04,9+84.25",
                "9999,x");
            var rsp = new RspFile(path, true, false, true);

            // The summary stations stay in the file's feet: "3+28.08" is 328.08, and the lowest
            // and highest stations across all lines are 1+00.00 and 9+84.25.
            Assert.Equal(328.08, rsp.FirstStation, 6);
            Assert.Equal(100, rsp.MinStation, 6);
            Assert.Equal(984.25, rsp.MaxStation, 6);
            // The 5011 fields give day, month and year before the hour and minute, here 15 March
            // 2021 at 10:30.
            Assert.Equal(new DateTime(2021, 3, 15, 10, 30, 0), rsp.RspDateTime);
            Assert.Equal("Main Street", rsp.Facility.Name);
            Assert.Equal("North", rsp.Subsection.Name);
            Assert.True(rsp.Descending);
            Assert.Equal(StationUnit.StationFeet, rsp.getLocationUnit());
            Assert.Equal("2.5 (RSP test)", rsp.getProgramVersion());
            Assert.Equal(9, rsp.RspLines.Count);
            // CodeCounts is keyed by the code text; Item1 counts the lines with that code.
            Assert.Equal(1, rsp.CodeCounts["9999"].Item1);
            Assert.Equal(2, rsp.CodeCounts["5406"].Item1);

            var iri = rsp.RspLines.OfType<IRI5406>().First();
            // The record stations are converted to meters: 328.08 ft becomes 100 m and 656.17 ft
            // becomes 200 m.
            Assert.Equal(100, iri.From, 2);
            Assert.Equal(200, iri.To, 2);
            var stop = rsp.RspLines.OfType<Stop5429>().Single();
            // For the stop, 164.04 ft becomes 50 m and 984.25 ft becomes 300 m.
            Assert.Equal(50, stop.From, 2);
            Assert.Equal(300, stop.To, 2);
        }

        [Fact]
        public void IriIsReadInMeterPerKilometerAndWrittenBackInItsOwnForm()
        {
            // IRI in in/mi becomes m/km by dividing by 63.36. So 95.04 becomes 1.5, and 63.36,
            // 126.7 and 190.1 become about 1, 2 and 3.
            var data = new[] { "5406,3+28.08,6+56.17,95.04", "5406,1+00.00,9+84.25,63.36,126.7,190.1" };
            var rsp = new RspFile(WriteTemp(new[] { "5010,1,1,1,1,1,1,1,8,1,0,0,0,0,0,1,0,0,0,0,0,US,StationFeet" }.Concat(data).ToArray()), true, false, true);

            var iri = rsp.RspLines.OfType<IRI5406>().ToList();
            // A line with one IRI value puts it in Right.
            Assert.Equal(1.5, iri[0].Right, 6);
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, new[] { iri[1].Left, iri[1].Center, iri[1].Right }.Select(v => Math.Round(v, 2)));
            var converter = new UnitConverter { Metric = false, StationUnit = StationUnit.StationFeet };
            // Writing with an imperial, station-feet converter must give back each line exactly as
            // it was read.
            Assert.Equal(data, iri.Select(line => string.Join(",", line.Write(converter))));
        }

        [Fact]
        public void ObsiFileReadsConvertsAndWritesDataLinesBack()
        {
            // These are the data lines that must be written back unchanged; 5999 is a code no
            // record handles.
            var data = new[]
            {
                "5017,15,3,2021,10,30,5,50.1,50.2,50.3,50.4,OK",
                "5450,10+00.00,20+00.00,37.28,68.0,86.0,14.5",
                "5469,10+00.00,20+00.00,100.10,100.20,100.30,99.10,99.20,99.30",
                "5999,unknown,line",
            };
            var path = WriteTemp(new[]
            {
                "5001,1.5,1,10,OBSI",
                "5002,A,B,C,D",
                "5010,1,1,1,1,1,1,1,8,1,0,0,0,0,0,1,0,0,0,0,0",
                "5031,Route 66",
            }.Concat(data).ToArray());

            var obsi = new ObsiFile();
            List<IDataLine> lines;
            using (var reader = new StreamReader(path))
                lines = obsi.ReadDataLines(reader, true, true).ToList();

            // Four header lines and four data lines make eight. The unhandled 5999 line is still
            // returned and is also counted in NotHandled.
            Assert.Equal(8, lines.Count);
            Assert.Equal(1, obsi.NotHandled);
            Assert.Equal("Route 66", obsi.Facility5031.Name);
            Assert.False(obsi.Units5010.SI);
            Assert.Equal("OK", lines.OfType<TeldeviaMicrophoneCalibration5017>().Single().Status);
            var condition = lines.OfType<Teldevia5450ConditionData>().Single();
            // 10+00.00 ft is 304.8 m, 37.28 mph is 60 km/h, 68 °F and 86 °F are 20 °C and 30 °C,
            // and 14.5 psi is 99.97 kPa.
            Assert.Equal(304.8, condition.From, 6);
            Assert.Equal(60, condition.Speed, 2);
            Assert.Equal(20, condition.TemperatureAmbient, 6);
            Assert.Equal(30, condition.TemperaturePavement, 6);
            Assert.Equal(99.97, condition.PressureAmbient, 2);
            Assert.Equal(99.3, lines.OfType<Teldevia5469OverallIntensity>().Single().NormalizedAverage);

            var converter = new UnitConverter { Metric = false, StationUnit = StationUnit.StationFeet };
            var written = new MemoryStream();
            using (var writer = new StreamWriter(written))
                foreach (var line in lines.Skip(4))
                    ObsiFile.WriteObsiLine(writer, converter, line);
            // Only the data lines are written, by skipping the four header lines. Splitting on
            // '\n' and trimming '\r' makes the check work with either line ending.
            Assert.Equal(data, new StreamReader(new MemoryStream(written.ToArray())).ReadToEnd().TrimEnd().Split('\n').Select(l => l.TrimEnd('\r')));
        }

        [Theory]
        [InlineData(StationUnit.StationMeter, 12345.678, "12+345.678")]
        [InlineData(StationUnit.StationMeter, -5.5, "-0+005.500")]
        [InlineData(StationUnit.StationMeter, 999.9999, "1+000.000")]
        [InlineData(StationUnit.StationFeet, 1000 * 0.3048, "10+00.00")]
        [InlineData(StationUnit.MilesFeet, (2 * 5280 + 750) * 0.3048, "2+0750.00")]
        [InlineData(StationUnit.Kilometer, 1500, "1.500000")]
        public void StationTextFollowsTheStationUnit(StationUnit unit, double meter, string text)
        {
            // StationMeter writes kilometers plus meters to three decimals, so 999.9999 rounds to
            // "1+000.000" and the carry goes into the kilometer part. StationFeet writes hundreds
            // of feet. MilesFeet writes miles plus four-digit feet, here 2 miles and 750 ft.
            // Kilometer writes six decimals.
            var converter = new UnitConverter { StationUnit = unit };
            Assert.Equal(text, converter.Station(meter));
            // Reading the text back gives the meters rounded to three places, so 999.9999 returns
            // as 1000.000.
            Assert.Equal(Math.Round(meter, 3), converter.Station(text), 3);
        }

        [Theory]
        [InlineData(typeof(IMS5420), "5420,0+100.000,0+200.000,1.5,-2.25,90,0.5,0.25,60,21.5,3")]
        [InlineData(typeof(SecondarySetupNames5003), "5003,Operator,Driver,Van 9,Lane 1,Wet")]
        public void RecordsReadBackTheLinesTheyWrite(Type record, string line)
        {
            // A new record reads the line through an imperial converter and writes it again. The
            // text must match, so the conversions there and back cancel at the printed precision.
            var dataLine = (IDataLine)Activator.CreateInstance(record);
            var converter = new UnitConverter { Metric = false };
            dataLine.Read(converter, line.Split(','));
            Assert.Equal(line, string.Join(",", dataLine.Write(converter)));
        }

        [Theory]
        [InlineData(typeof(PrimarySetupNames5002), "5002,A,B")]
        [InlineData(typeof(TeldeviaMicrophoneCalibration5017), "5017,15,3,2021,10,30,5,50.1,50.2,50.3,50.4")]
        [InlineData(typeof(Dmi5023), "5023,1000")]
        [InlineData(typeof(Gps5280), "5280,0,0,0,1,47,8,400,2,9,B")]
        [InlineData(typeof(Teldevia5469OverallIntensity), "5469,0,0,1,2,3,4,5")]
        public void LinesShorterThanTheRecordAreRefusedByName(Type record, string line)
        {
            var dataLine = (IDataLine)Activator.CreateInstance(record);
            var values = line.Split(',');
            // Each line is shorter than its record needs. Read must throw ArgumentException with a
            // message that starts with the line's code followed by " needs".
            var ex = Assert.Throws<ArgumentException>(() => dataLine.Read(new PassThroughUnitConverter(), values));
            Assert.StartsWith(values[0] + " needs", ex.Message);
        }
    }
}
