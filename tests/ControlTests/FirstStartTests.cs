using System;
using System.Diagnostics;
using System.IO;
using Applets;
using Xunit;

namespace ControlTests
{
    public class FirstStartTests
    {
        static void Start(string root, string waitFor)
        {
            // Runs Control as its own mono process under a fresh EVREDOR_ROOT. It is killed once
            // waitFor appears, or after 60 s.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + typeof(Program).Assembly.Location + "\"");
            info.UseShellExecute = false;
            info.EnvironmentVariables["EVREDOR_ROOT"] = root;
            using (Process control = Process.Start(info))
            {
                try
                {
                    Assert.True(ControlFixture.WaitFor(() => File.Exists(waitFor), 60));
                }
                finally
                {
                    control.Kill();
                    control.WaitForExit();
                }
            }
        }

        [Fact]
        public void FirstStartLaysOutTheFoldersAndTemplates_ASecondLeavesThemAsTheyAre()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string evredor = Path.Combine(root, "c", "Evredor");
            string last = Path.Combine(evredor, "Elements", "MDB", "9101-XXX.MDB");
            // 9101-XXX.MDB is used as the sign that the layout is finished.
            Start(root, last);
            foreach (string file in new[] { "FwdWin/DDB/Hardware.ddb", "FwdWin/MDB/8082-XXX.MDB", "RspWin/MDB/5051-XXX.MDB",
                "Survey/MDB/4041-XXX.MDB", "Elements/DDB/Hardware.ddb", "Elements/MDB/NONE-XXX.MDB", "Elements/MDB/5041-XXX.MDB" })
                Assert.True(File.Exists(Path.Combine(evredor, file)), file);

            string kept = Path.Combine(evredor, "FwdWin", "DDB", "Hardware.ddb");
            // Edit one file and delete the marker. The second start must rewrite the marker but
            // keep the edit.
            File.AppendAllText(kept, "-- edited\n");
            File.Delete(last);
            Start(root, last);
            Assert.EndsWith("-- edited\n", File.ReadAllText(kept));
        }
    }
}
