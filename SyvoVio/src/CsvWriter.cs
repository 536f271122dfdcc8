/*
 * Writes delimited text rows to a file opened at construction, one line per write call, joining
 * each call's values with the current Separator. Output stays buffered until Flush or Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.IO;

namespace SyvoVio
{
    public class CsvWriter : IDisposable
    {
        public string FileName { get; private set; }
        public string Separator { get; set; }
        private StringBuilder builder = new StringBuilder();
        private StreamWriter writer;

        public CsvWriter(string filename)
        {
            this.FileName = filename;
            this.Separator = ",";
            // A StreamWriter built from a path creates the file or overwrites an existing one.
            this.writer = new StreamWriter(this.FileName);
        }
        public void Flush()
        {
            this.writer.Flush();
        }
        public void Dispose()
        {
            // Nulling the writer makes a second Dispose call do nothing.
            if (this.writer != null)
            {
                this.writer.Dispose();
                this.writer = null;
            }
        }
        public void WriteLine(IEnumerable<string> en)
        {
            this.writer.WriteLine(string.Join(this.Separator, en));
        }

        public void WriteLine(params string[] values)
        {
            this.writer.WriteLine(string.Join(this.Separator, values));
        }
        public void WriteDoubles(string doubleFormat, params double[] doubles)
        {
            // doubleFormat is a composite format applied to each value with invariant culture, so
            // "{0:F2}" turns 1.5 into "1.50" on any machine locale.
            var line = doubles.Select(d => string.Format(CultureInfo.InvariantCulture, doubleFormat, d));
            this.writer.WriteLine(string.Join(this.Separator, line));
        }
        public void WriteObjects(params object[] objects)
        {
            // Formatting through "{0}" turns a null object into an empty field.
            var line = objects.Select(obj => string.Format(CultureInfo.InvariantCulture, "{0}", obj));
            this.writer.WriteLine(string.Join(this.Separator, line));
        }
    }
}
