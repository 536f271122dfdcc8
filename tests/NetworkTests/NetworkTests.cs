using System.Windows.Forms;
using Applets;
using Xunit;

namespace NetworkTests
{
    /// <summary>
    /// One program, started by the fixture, serves every test here in turn, so state left by one
    /// test is seen by the next.
    /// </summary>
    [Collection("Network")]
    public class NetworkTests
    {
        readonly NetworkFixture net;

        public NetworkTests(NetworkFixture net)
        {
            this.net = net;
        }

        string Text(string field)
        {
            return net.OnDisplay(d => NetworkFixture.Field(d, field).Text);
        }

        void Edit(string field, string text)
        {
            // The assignment is the lambda's value, which OnDisplay needs.
            net.OnDisplay(d => NetworkFixture.Field(d, field).Text = text);
        }

        [Fact]
        public void EditedFieldsAreSentAndBoundToTheSectionLog()
        {
            // Drops earlier lines, so an old echo cannot satisfy the waits below.
            net.Forget();
            Edit("FacilityName", "Rv 23");
            Assert.Equal("FACILITY NAME Rv 23", net.WaitFor("FACILITY NAME"));
            Edit("NumberOfLanes", "2");
            Assert.Equal("FACILITY LANES 2", net.WaitFor("FACILITY LANES"));
            Edit("Comment", "wet");
            Assert.Equal("SECTION COMMENT wet", net.WaitFor("SECTION COMMENT"));
            Edit("TextWidth", "4.25");
            Assert.Equal("SECTION WIDTH 4.25", net.WaitFor("SECTION WIDTH"));
            // Each box shows the column of its name, without its type text.
            Assert.Equal("Width", net.OnDisplay(d => NetworkFixture.Field(d, "TextWidth").DataBindings["Text"].BindingMemberInfo.BindingField));
            // The boxes bind through a BindingSource on the log's Sections table.
            Assert.Equal("Sections", net.OnDisplay(d => ((BindingSource)NetworkFixture.Field(d, "City").DataBindings["Text"].DataSource).DataMember));
            // Lines from the main application fill the boxes and are not sent back.
            net.Send("FACILITY CITY Oslo");
            // Polls for up to 5 s while the display takes the line.
            for (int i = 0; i < 50 && Text("City") != "Oslo"; i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal("Oslo", Text("City"));
            // No echo within 1 s is taken as not sent.
            Assert.Null(net.WaitFor("FACILITY CITY", 1000));
        }

        [Fact]
        public void RecordingLogsASectionFromStartToStop()
        {
            net.Send("SET SYSTEM 5051-123 DPU");
            net.Send("SECTION NAME Lier");
            net.Send("SECTION WIDTH 3.5");
            // An empty heading leaves it to the program, which the checks below expect from the
            // GPS track.
            net.Send("SECTION HEADING ");
            net.Send("GPS 36000 59.900000 10.700000 120.0 2 9 0.100 0.9");
            net.Send("DMI 0.100");
            net.Forget();
            net.Send("CTRL START 0.100");
            // The station comes from CTRL START, position and altitude from the last GPS line,
            // with 9 and 2 decimals.
            Assert.Equal("SECTION STARTPOINT 0.100000 59.900000000 10.700000000 120.00", net.WaitFor("SECTION STARTPOINT"));
            net.Send("GPS 36001 59.902000 10.700000 122.0 2 9 0.400 0.9");
            net.Send("DMI 0.400");
            net.Send("CTRL STOP 0.400");
            Assert.Equal("SECTION ENDPOINT 0.400000 59.902000000 10.700000000 122.00", net.WaitFor("SECTION ENDPOINT"));
            // Latitude rose from 59.900 to 59.902 at the same longitude.
            Assert.Equal("SECTION HEADING North", net.WaitFor("SECTION HEADING"));

            object[] row = net.Rows("Lier", 1)[0];
            Assert.Equal("5051-123", row[(int)SectionColumns.System]);
            Assert.Equal("0.100", row[(int)SectionColumns.StartStation]);
            Assert.Equal("59.900000000", row[(int)SectionColumns.StartLatitude]);
            Assert.Equal("0.400", row[(int)SectionColumns.EndStation]);
            Assert.Equal("59.902000000", row[(int)SectionColumns.EndLatitude]);
            // 0.400 - 0.100 = 0.300 km.
            Assert.Equal("0.300", row[(int)SectionColumns.Length]);
            // 0.300 km × 1000 × 3.5 m width = 1050.0 m².
            Assert.Equal("1050.0", row[(int)SectionColumns.Area]);
            Assert.Equal("North", row[(int)SectionColumns.Heading]);
        }

        [Fact]
        public void PaveSectionRunsFromTheFirstDropToTheFileClose()
        {
            // Westward: the GPS heading is below zero.
            net.Send("SET SYSTEM 8082-007 CP15");
            net.Send("SECTION NAME Drammen");
            net.Send("SECTION HEADING ");
            net.Send("GPS 36000 59.900000 10.699000 120.0 2 9 1.050 0.9");
            net.Send("DMI 1.050");
            net.Send("FILE OPEN 1.050");
            net.Forget();
            // With a file open, the section starts at the first drop, not at a CTRL line.
            net.Send("FWDDATA E0 1");
            Assert.Equal("SECTION STARTPOINT 1.050000 59.900000000 10.699000000 120.00", net.WaitFor("SECTION STARTPOINT"));
            net.Send("GPS 36001 59.900000 10.698000 120.0 2 9 1.100 0.9");
            net.Send("DMI 1.100");
            net.Send("FWDDATA E0 2");
            // Sent at the second drop: 1.100 - 1.050 = 0.050 km.
            Assert.Equal("SECTION LENGTH 0.050", net.WaitFor("SECTION LENGTH"));
            // The section stays open until FILE CLOSE.
            Assert.Null(net.WaitFor("SECTION ENDPOINT", 1000));
            net.Send("FILE CLOSE");
            Assert.Equal("SECTION ENDPOINT 1.100000 59.900000000 10.698000000 120.00", net.WaitFor("SECTION ENDPOINT"));
            Assert.Equal("SECTION HEADING West", net.WaitFor("SECTION HEADING"));

            object[] row = net.Rows("Drammen", 1)[0];
            Assert.Equal("8082-007", row[(int)SectionColumns.System]);
            Assert.Equal("1.050", row[(int)SectionColumns.StartStation]);
            Assert.Equal("1.100", row[(int)SectionColumns.EndStation]);
            Assert.Equal("West", row[(int)SectionColumns.Heading]);
        }

        [Fact]
        public void ASectionWithoutLiveGpsEndsAtItsStation()
        {
            // Without live GPS, the start and end lines carry only the station.
            net.OnDisplay(d => Messages.GpsData.Live = false);
            net.Send("SET SYSTEM 5051-123 DPU");
            net.Send("SECTION NAME Moss");
            net.Forget();
            net.Send("CTRL START 4.000");
            Assert.Equal("SECTION STARTPOINT 4.000000", net.WaitFor("SECTION STARTPOINT"));
            net.Send("CTRL STOP 4.500");
            Assert.Equal("SECTION ENDPOINT 4.500000", net.WaitFor("SECTION ENDPOINT"));
        }

        [Fact]
        public void OptionsClearTheMarkedFieldsAfterASection()
        {
            net.OnDisplay(d =>
            {
                var options = NetworkApplet.Options;
                ((RadioButton)options.Controls.Find("radioButtonClearMajor", true)[0]).Checked = true;
                ((CheckBox)options.Controls.Find("checkBoxSectionName", true)[0]).Checked = true;
                // OnDisplay needs a value; this one is ignored.
                return 0;
            });
            net.Send("SET SYSTEM 5051-123 DPU");
            net.Send("FACILITY NAME E6");
            net.Send("SECTION NAME Hamar");
            net.Send("CTRL START 2.000");
            net.Send("CTRL STOP 2.500");
            // The logged row shows the section has ended, and the clearing follows it.
            Assert.Single(net.Rows("Hamar", 1));
            for (int i = 0; i < 50 && Text("SectionName") != ""; i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal("", Text("SectionName"));
            // The facility name is not marked, so it keeps its value.
            Assert.Equal("E6", Text("FacilityName"));

            // Preserve keeps them all.
            net.OnDisplay(d => ((RadioButton)NetworkApplet.Options.Controls.Find("radioButtonPreserve", true)[0]).Checked = true);
            net.Send("SECTION NAME Gjovik");
            net.Send("CTRL START 3.000");
            net.Send("CTRL STOP 3.500");
            Assert.Single(net.Rows("Gjovik", 1));
            // Nothing is expected to change, so a fixed wait stands in for polling.
            System.Threading.Thread.Sleep(500);
            Assert.Equal("Gjovik", Text("SectionName"));
        }

        [Fact]
        public void AReceivedSectionLogNameIsEchoed()
        {
            net.Forget();
            net.Send(@"SET NETWORKDB C:\Evredor\Elements\SectionLogs\Other.mdb");
            Assert.Equal(@"SET NETWORKDB C:\Evredor\Elements\SectionLogs\Other.mdb", net.WaitFor("SET NETWORKDB"));
        }
    }
}
