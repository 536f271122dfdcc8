using System;
using System.IO;
using SyvoVio;
using Xunit;

namespace BaseTests
{
    public class SyvoVioTests
    {
        [Fact]
        public void LoggerWritesItsFileAboveItsLevelOnly()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dtlog");
            // The log goes to a fresh temporary file, which is reopened away before being read
            // back.
            Logger.I.Reopen(path);
            Logger.I.Write("hello {0}", 42);
            // Trace is below the logger's level, so this line never reaches the file.
            Logger.I.WriteTrace("hidden {0}", 1);
            // The written text is the formatted message, ": ", then the exception type and its
            // message.
            Logger.I.WriteException(1, new InvalidOperationException("boom"), "failed {0}", "x");
            Logger.I.Reopen("");
            var text = File.ReadAllText(path);
            Assert.Contains("hello 42", text);
            Assert.DoesNotContain("hidden", text);
            Assert.Contains("failed x: System.InvalidOperationException: boom", text);
        }

        [Fact]
        public void CsvWriterWritesInvariantLines()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            using (var csv = new CsvWriter(path))
            {
                csv.WriteLine("a", "b");
                // Each value gets the format with '.' as the decimal point: 1.5 → 1.50, -2 →
                // -2.00.
                csv.WriteDoubles("{0:F2}", 1.5, -2);
                // A null value writes an empty field.
                csv.WriteObjects(1, null, "x");
            }
            Assert.Equal(new[] { "a,b", "1.50,-2.00", "1,,x" }, File.ReadAllLines(path));
        }

        [Fact]
        public void CsvLinesSplitQuotedFieldsAndReadAsColumns()
        {
            // Quoted fields keep their commas, doubled quotes turn into one, and a trailing comma
            // gives an empty last field.
            Assert.Equal(new[] { "1", "a,b", "say \"hi\"", "" }, Util.SplitCsvLine("1,\"a,b\",\"say \"\"hi\"\"\","));
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            File.WriteAllLines(path, new[] { "Name,Param1", "x, 1.5", "y,2" });
            string[] columns;
            var data = Util.LoadCsvFile(path, out columns);
            Assert.Equal(new[] { "Name", "Param1" }, columns);
            // Values are keyed by header name and trimmed, so " 1.5" reads as "1.5".
            Assert.Equal(new[] { "1.5", "2" }, data["Param1"]);
            // A comma is accepted as the decimal separator, and text with no number gives NaN.
            Assert.Equal(1.5, Util.ToDouble("1,5"));
            Assert.True(double.IsNaN(Util.ToDouble("")));
        }

        [Fact]
        public void WindowsPathsMapUnderTheRoot()
        {
            // The mapping is only checked where '\' is not the separator.
            if (Path.DirectorySeparatorChar == '\\') return;
            var root = Environment.GetEnvironmentVariable("EVREDOR_ROOT");
            try
            {
                Environment.SetEnvironmentVariable("EVREDOR_ROOT", "/tmp/root");
                // The drive letter becomes a lowercase folder under EVREDOR_ROOT. A relative path
                // only has its separators changed.
                Assert.Equal("/tmp/root/c/Evredor/Elements/a.ddb", Util.LocalPath(@"C:\Evredor\Elements\a.ddb"));
                Assert.Equal("sub/file.txt", Util.LocalPath(@"sub\file.txt"));
            }
            finally
            {
                // Puts the earlier value back, and passing null removes the variable again.
                Environment.SetEnvironmentVariable("EVREDOR_ROOT", root);
            }
        }
    }
}
