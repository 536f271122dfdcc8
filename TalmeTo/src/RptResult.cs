using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace TalmeTo
{
    /// <summary>
    /// Results computed from one recording: "Key: Value" header lines, a blank line, then a CSV
    /// table whose header names the Record fields (Station, ..., DateTime) and the deflections D1
    /// to Dn. Values are in metres, newtons and degrees; an empty cell reads as NaN, an empty
    /// DateTime as DateTime.MinValue.
    /// </summary>
    public class RptResult
    {
        public class Record
        {
            public double Station { get; set; }
            public double Latitude { get; set; }
            public double Longitude { get; set; }
            public double Altitude { get; set; }
            public double SurfTemp { get; set; }
            public double AirTemp { get; set; }
            public double Load { get; set; }
            public DateTime DateTime { get; set; }
            public double[] Deflection { get; set; }
        }

        private static readonly Dictionary<string, double> unitFactors = new Dictionary<string, double>
        {
            { "", 1 }, { "m", 1 }, { "mm", 0.001 }, { "um", 1e-6 }, { "µm", 1e-6 }, { "km", 1000 }, { "N", 1 }, { "kN", 1000 },
        };

        private readonly string filename;

        public Dictionary<string, string> Header { get; private set; }

        /// <summary>
        /// Name of the recording (RSP format) the results come from, in the folder of this file.
        /// </summary>
        public string RptFilename { get { return Header["RPT file"]; } }

        public RptResult(string filename)
        {
            this.filename = filename;
            Header = new Dictionary<string, string>();
            foreach (var line in File.ReadLines(filename).TakeWhile(p => p.Trim().Length > 0))
            {
                int colon = line.IndexOf(':');
                Header[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
        }

        public IEnumerable<Record> GetData()
        {
            string[] columns = null;
            foreach (var line in File.ReadLines(filename).SkipWhile(p => p.Trim().Length > 0).Where(p => p.Trim().Length > 0))
            {
                var fields = SyvoVio.Util.SplitCsvLine(line).Select(p => p.Trim()).ToArray();
                if (columns == null)
                {
                    columns = fields;
                    continue;
                }
                Func<string, double> value = name => SyvoVio.Util.ToDouble(fields[Array.IndexOf(columns, name)]);
                string time = fields[Array.IndexOf(columns, "DateTime")];
                yield return new Record
                {
                    Station = value("Station"),
                    Latitude = value("Latitude"),
                    Longitude = value("Longitude"),
                    Altitude = value("Altitude"),
                    SurfTemp = value("SurfTemp"),
                    AirTemp = value("AirTemp"),
                    Load = value("Load"),
                    DateTime = time.Length == 0 ? DateTime.MinValue : DateTime.Parse(time, CultureInfo.InvariantCulture),
                    Deflection = columns.Where(p => Regex.IsMatch(p, @"^D\d+$")).Select(value).ToArray(),
                };
            }
        }

        /// <summary>
        /// A number with a unit to SI: "150mm" gives 0.15, "50 kN" gives 50000. An unknown unit throws.
        /// </summary>
        public static double Convert(string text)
        {
            var m = Regex.Match(text.Trim(), @"^([-+0-9.,eE]+)\s*(\S*)$");
            if (!m.Success || !unitFactors.ContainsKey(m.Groups[2].Value))
                throw new FormatException("Cannot convert \"" + text + "\"");
            return SyvoVio.Util.ToDouble(m.Groups[1].Value) * unitFactors[m.Groups[2].Value];
        }
    }
}
