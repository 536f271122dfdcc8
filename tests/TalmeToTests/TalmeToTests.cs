/*
 * Tests a survey's file layout, the export of a result text file into an OLE DB database, unit
 * conversion, CSV and XML round trips, and sync detection in a bit stream. Each test that touches
 * files works in its own new temporary folder, so no test reads another's files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Linq;
using DraleTra;
using SyvoVio;
using TalmeTo;
using WeldaRel;
using Xunit;

namespace TalmeToTests
{
    public class TalmeToTests
    {
        /// <summary>
        /// Named by a new GUID under the temp path, so runs never collide; nothing deletes it
        /// afterwards.
        /// </summary>
        static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void RwdFileLaysOutTheDataPathsOfASurvey()
        {
            var folder = NewFolder();
            // Only the Gocator0 and Gocator1 folders exist, and GocatorCount comes out as 2 from
            // them.
            Directory.CreateDirectory(Path.Combine(folder, "Run1", "Gocator0"));
            Directory.CreateDirectory(Path.Combine(folder, "Run1", "Gocator1"));
            var rwd = new RwdFile(Path.Combine(folder, "Run1.rwd"));

            Assert.Equal(2, rwd.GocatorCount);
            Assert.Equal(Path.Combine(folder, "Run1", "Gocator1", "Run1_1_3.bin"), rwd.GetBinaryFileName(1, 3));
            // Flat image numbers are padded to four digits, so 7 becomes 0007.
            Assert.Equal(Path.Combine(folder, "Run1", "Gocator0ImagesFlat", "Run1_Flat_0007.tif"), rwd.GetFlatFilename(0, 7));
            // With a second argument of 3 the name has no suffix, while 4 adds "_4".
            Assert.Equal(Path.Combine(folder, "Run1", "displacements-2.csv"), rwd.GetDisplacementCsvFilename(2, 3));
            Assert.Equal(Path.Combine(folder, "Run1", "displacements-2_4.csv"), rwd.GetDisplacementCsvFilename(2, 4));
            // False until the flat image folders are created below.
            Assert.False(rwd.AllImageFlatPathExists);

            rwd.CreateImageFlatDirectories();
            File.WriteAllText(rwd.GetFlatFilename(0, 0), "");
            File.WriteAllText(rwd.GetFlatFilename(0, 1), "");
            File.WriteAllText(rwd.GetFlatFilename(1, 0), "");

            Assert.True(rwd.AllImageFlatPathExists);
            // One, although Gocator0 holds two flat images and Gocator1 holds one.
            Assert.Equal(1, rwd.ImageCount);
        }

        /// <summary>
        /// Writes a minimal Run1.rpt and a result file that names it, with unitSystem in its
        /// header, and returns the result path. The middle data row lacks both its D2 deflection
        /// and its DateTime.
        /// </summary>
        static string WriteResult(string folder, string unitSystem)
        {
            File.WriteAllLines(Path.Combine(folder, "Run1.rpt"), new[]
            {
                "5010,0,0,0,0,0,0,0,0,1,0,0,0,0,0,1,0,0,0,0,0",
                "5011,2,1,15,6,2023,10,30,0,Non,000,",
                "5031,Main Road,R1,A,B",
                "5032,Section 1,S1,0,1000,Left lane,L",
            });
            var result = Path.Combine(folder, "Run1-result.txt");
            File.WriteAllLines(result, new[]
            {
                "RPT file: Run1.rpt",
                "Unit system: " + unitSystem,
                "Operator: Ann",
                "GUID: 5f1c",
                "Radius [mm]: 150",
                "Deflection x-position [mm]: 0,300,600",
                "",
                "Station,Latitude,Longitude,Altitude,SurfTemp,AirTemp,Load,DateTime,D1,D2,D3",
                "100,55.1,12.5,20,25.5,18,10000,2023-06-15 10:31:00,0.000345,0.0002,0.0001",
                "200,55.2,12.6,21,25.6,18.5,12000,,0.0004,,0.0001",
                "300,55.3,12.7,22,25.7,19,11000,,0.0005,0.0003,0.00015",
            });
            return result;
        }

        [Fact]
        public void SaveWritesSessionsStationsAndDropsOfAResultFile()
        {
            var folder = NewFolder();
            var mdb = Path.Combine(folder, "Run1.mdb");
            new RptResultToMdbFile(WriteResult(folder, "SI")).Save(mdb);

            var data = new DataSet();
            using (var connection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + mdb))
            {
                connection.Open();
                foreach (var table in new[] { "Sessions", "Stations", "Drops" })
                    new OleDbDataAdapter { SelectCommand = new OleDbCommand { Connection = connection, CommandText = "select * from " + table + " order by ID" } }.Fill(data, table);
            }
            // The expected Date matches the day, month, year, hour and minute fields of the 5011
            // line, not the DateTime column of the result rows.
            var session = data.Tables["Sessions"].Rows.Cast<DataRow>().Single();
            Assert.Equal("Ann", session["Operator"]);
            Assert.Equal("Main Road", session["FacilityName"]);
            Assert.Equal("Left lane", session["Lane"]);
            Assert.Equal(new DateTime(2023, 6, 15, 10, 30, 0), session["Date"]);
            Assert.Equal(150.0, (double)session["Radius"], 6);
            // The header gives only three positions, so X4 is stored as 0.
            Assert.Equal(new float[] { 0, 300, 600, 0 }, new[] { "X1", "X2", "X3", "X4" }.Select(c => (float)session[c]));

            // The station with a missing deflection is left out, and its drop with it.
            var stations = data.Tables["Stations"].Rows.Cast<DataRow>().ToList();
            // Stations 100 and 300 are stored divided by 1000; the 200 row, which has no D2, is
            // dropped.
            Assert.Equal(new[] { 0.1, 0.3 }, stations.Select(r => (double)r["Station"]));
            Assert.Equal(25.7, (double)stations[1]["Surfacetemperature"], 6);
            var drops = data.Tables["Drops"].Rows.Cast<DataRow>().ToList();
            // The kept stations get IDs 1 and 2, so the third result row's drop points to station
            // 2.
            Assert.Equal(new[] { 1, 2 }, drops.Select(r => Convert.ToInt32(r["StationId"])));
            // A load of 10000 over a plate of radius 0.15 m: 10000 / (π × 0.0225 × 1000) ≈ 141.47.
            Assert.Equal(10000 / (Math.PI * 0.15 * 0.15 * 1000), (double)drops[0]["Stress"], 6);
            // The third row's load of 11000 is stored divided by 1000.
            Assert.Equal(11.0, (double)drops[1]["Force"], 6);
            // Deflections are stored times a million, so 0.000345 becomes 345.
            Assert.Equal(new[] { 345.0, 200, 100 }, new[] { "D1", "D2", "D3" }.Select(c => (double)drops[0][c]));
            Assert.Equal(new DateTime(2023, 6, 15, 10, 31, 0), drops[0]["DateTime"]);
            // An empty DateTime cell becomes a database null rather than a default date.
            Assert.Equal(DBNull.Value, drops[1]["DateTime"]);
        }

        [Fact]
        public void SaveRefusesAResultNotInSiUnits()
        {
            var folder = NewFolder();
            var export = new RptResultToMdbFile(WriteResult(folder, "US"));
            var e = Assert.Throws<Exception>(() => export.Save(Path.Combine(folder, "Run1.mdb")));
            // The unit check happens in Save; the constructor accepts the US file without
            // throwing.
            Assert.Equal("Expected SI unit system", e.Message);
        }

        [Fact]
        public void ResultValuesConvertToSi()
        {
            // Millimetres become metres (150 mm = 0.15) and kN becomes N (50 kN = 50000); a space
            // before the unit is optional, and an unknown unit throws FormatException.
            Assert.Equal(0.15, RptResult.Convert("150mm"), 9);
            Assert.Equal(50000, RptResult.Convert("50 kN"), 9);
            Assert.Throws<FormatException>(() => RptResult.Convert("150 furlong"));
        }

        [Fact]
        public void EuclidCsvDataWritesALineAndReadsItBack()
        {
            var data = new EuclidCsvData
            {
                SensorID = 3, AlignX = 0.25, AlignY = -1.5, Temperature = 31.456, AccelX = 0.01, AccelY = -0.02, AccelZ = 9.81,
                Count = 1234, Status = 2, SyncBit = true, SyncValue = "77", Timestamp = 1686825060000,
            };
            var line = string.Join(",", data.ToCsvLine());
            var back = data.FromCsvLine(line);

            Assert.Equal(data.ToCsvHeader().Count, data.ToCsvLine().Count);
            // Temperature comes back rounded to two decimals, 31.456 to 31.46; every other field
            // must round-trip unchanged.
            Assert.Equal(SyvoVio.Util.ObjectToString(data).Replace("31.456", "31.46"), SyvoVio.Util.ObjectToString(back));
            // An 11-field line whose last field, the timestamp, is not a number reads as
            // long.MinValue rather than throwing.
            Assert.Equal(long.MinValue, back.FromCsvLine("3,0,0,20,0,0,0,1,0,0,x").Timestamp);

            // a culture with a decimal comma writes the same columns
            var culture = CultureInfo.CurrentCulture;
            // Under a decimal-comma culture, both the line and what Write produces must match the
            // invariant form, so the comma stays a pure field separator.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(line, string.Join(",", data.ToCsvLine()));
                var ms = new MemoryStream();
                using (var writer = new StreamWriter(ms))
                    data.Write(writer);
                var written = System.Text.Encoding.UTF8.GetString(ms.ToArray()).Trim();
                Assert.Equal(SyvoVio.Util.ObjectToString(back), SyvoVio.Util.ObjectToString(data.FromCsvLine(written)));
            }
            finally
            {
                // Restored in finally, so that a failed assertion cannot leave de-DE in place for
                // later tests on this thread.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void RecordConfigIsWrittenToXmlAndReadBackWithItsDefaults()
        {
            var config = new RptRecordConfig
            {
                SerialNumber = "9100-001",
                Applets = new List<DrsMainLib.AppletConfig> { new DrsMainLib.AppletConfig { Name = "CS_GPS.exe", Enabled = 1, Instance = 1 } },
                Gocators = new List<GocatorConfig>
                {
                    new GocatorConfig { IpAddress = "127.0.0.12", IdMapping = 12270 },
                    new GocatorConfig { IpAddress = "127.0.0.11", IdMapping = 11498, PositionMm = 350 },
                },
                DisplayUnitConverter = new UnitConverter { Metric = false, StationUnit = StationUnit.Miles },
                FacilityInfo = new FacilityInfo { Facility = "Main Road" },
                RptOptions = new RptOptions(),
                RptDaqConfig = new RptDaqConfig { Frequency = 1000, Divisor = 10, BitCount = 32 },
                Tc08Config = new Tc08Config { Frequency = 20, ChannelNames = new List<string> { "ColdJunction", "Chan1" } },
                RecordVelocityThreshold = 2,
                Loads = new List<Load> { new Load() },
            };
            var file = Path.Combine(NewFolder(), "record.xml");
            // Written with ToXml and read back with FromXmlFile; the two objects are then compared
            // to depth 3 through ObjectToString.
            File.WriteAllText(file, SyvoVio.Util.ToXml(config));
            var back = SyvoVio.Util.FromXmlFile<RptRecordConfig>(file);

            Assert.Equal(SyvoVio.Util.ObjectToString(config, 3), SyvoVio.Util.ObjectToString(back, 3));
            Assert.Equal(new[] { "127.0.0.12", "127.0.0.11" }, back.GetGocatorIpAddresses());
            // RptOptions was created with no settings, so these are default values that must
            // survive the round trip.
            Assert.Equal("English", back.RptOptions.Language);
            Assert.Equal("Default", back.RptOptions.TestSetup);
            Assert.Equal(SyvoVio.Util.LocalPath(@"C:\Evredor\Data"), back.RptOptions.DefaultFilePath);
        }

        /// <summary>
        /// Feeds the 32 bits of word most significant bit first.
        /// </summary>
        static void AddWord(BitSyncDetector detector, uint word)
        {
            for (int bit = 31; bit >= 0; bit--)
                detector.AddBit((word >> bit) & 1);
        }

        [Fact]
        public void BitSyncDetectorFindsTheCounterAndCountsLostSync()
        {
            var detector = new BitSyncDetector("go#0", 32, 32, 5);
            // Two stray bits come first, so the words that follow do not start on a 32-bit
            // boundary.
            detector.AddBit(1);
            detector.AddBit(0);
            for (uint w = 100; w < 105; w++)
                AddWord(detector, w);
            // Five consecutive words, 100 to 104, are not yet enough to report a counter.
            Assert.Null(detector.Counter);

            AddWord(detector, 105);
            // The sixth consecutive word, 105, locks the counter.
            Assert.Equal(105u, detector.Counter);
            // A single bit of the next word leaves the locked value unchanged.
            detector.AddBit(1);
            Assert.Equal(105u, detector.Counter);
            for (int i = 0; i < 31; i++)
                detector.AddBit(0);
            // The 32 bits after 105 read 0x80000000 instead of 106, so the lock is lost and
            // counted once.
            Assert.Null(detector.Counter);
            Assert.Equal(1, detector.SyncLostCount);

            // Seven words run 0xFFFFFFFE, 0xFFFFFFFF, then 0 to 4, and the loop ends when w wraps
            // to 5. The step past uint.MaxValue counts as consecutive, and the last word, 4,
            // becomes the counter.
            for (uint w = 0xFFFFFFFE; w != 5; w++)
                AddWord(detector, w);
            Assert.Equal(4u, detector.Counter);
            // ResetState clears the counter but keeps the lost-sync count at 1.
            detector.ResetState();
            Assert.Null(detector.Counter);
            Assert.Equal(1, detector.SyncLostCount);
        }
    }
}
