using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;

namespace SyvoVio
{
    /// <summary>
    /// Static helpers for the libraries outside the applet framework.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Accepts comma and dot as decimal mark; empty or unparsable text gives NaN.
        /// </summary>
        public static double ToDouble(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return Double.NaN;
            double result;
            if (double.TryParse(value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out result))
                return result;
            return Double.NaN;
        }
        public static string DoubleToString(this double value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// format is a composite format such as "{0:F2}".
        /// </summary>
        public static string DoubleToString(double value, string format)
        {
            return String.Format(CultureInfo.InvariantCulture, format, value);
        }

        /// <summary>
        /// "Name=Value" for each public property and field; nested objects down to depth levels.
        /// </summary>
        public static string ObjectToString(object value, int depth = 1)
        {
            if (value == null)
                return "null";
            var type = value.GetType();
            if (depth <= 0 || value is string || type.IsPrimitive || type.IsEnum || value is decimal || value is DateTime || value is DateTimeOffset || value is Guid)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            if (value is IEnumerable)
                return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(v => ObjectToString(v, depth - 1))) + "]";
            var parts = new List<string>();
            foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
                parts.Add(p.Name + "=" + ObjectToString(p.GetValue(value, null), depth - 1));
            foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                parts.Add(f.Name + "=" + ObjectToString(f.GetValue(value), depth - 1));
            return "{" + string.Join(", ", parts) + "}";
        }

        /// <summary>
        /// Splits a CSV line on commas; a quoted field keeps its commas, "" inside it is a quote.
        /// </summary>
        public static string[] SplitCsvLine(string line)
        {
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else field.Append(c);
                }
                else if (c == '"') quoted = true;
                else if (c == ',') { fields.Add(field.ToString()); field.Clear(); }
                else field.Append(c);
            }
            fields.Add(field.ToString());
            return fields.ToArray();
        }

        /// <summary>
        /// Writes one CSV line; values with a comma or quote are quoted.
        /// </summary>
        public static void WriteCsvLine(StreamWriter stream, List<string> values)
        {
            var cells = values.Select(v => v != null && (v.Contains(',') || v.Contains('"')) ? "\"" + v.Replace("\"", "\"\"") + "\"" : v);
            stream.WriteLine(String.Join(",", cells));
        }

        /// <summary>
        /// Reads a CSV file with a header line into one list of values per column.
        /// </summary>
        public static Dictionary<string, List<string>> LoadCsvFile(string filename, out string[] columns)
        {
            var lines = File.ReadAllLines(LocalPath(filename)).Where(l => l.Trim().Length > 0).ToList();
            columns = SplitCsvLine(lines[0]).Select(c => c.Trim()).ToArray();
            var data = columns.Distinct().ToDictionary(c => c, c => new List<string>());
            foreach (var line in lines.Skip(1))
            {
                var values = SplitCsvLine(line);
                for (int i = 0; i < columns.Length && i < values.Length; i++)
                    data[columns[i]].Add(values[i].Trim());
            }
            return data;
        }

        public static T[] SubArray<T>(T[] data, int index, int length)
        {
            T[] result = new T[length];
            Array.Copy(data, index, result, 0, length);
            return result;
        }

        public static T FromXmlFile<T>(string filename)
        {
            using (var reader = new StreamReader(LocalPath(filename)))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
        public static string ToXml(object value)
        {
            using (var writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Maps a Windows path to this machine: off Windows a drive letter becomes a folder under
        /// EVREDOR_ROOT (default ~/evredor) and backslashes become slashes. Unchanged on Windows.
        /// </summary>
        public static string LocalPath(string path)
        {
            if (string.IsNullOrEmpty(path) || Path.DirectorySeparatorChar == '\\')
                return path;
            path = path.Replace('\\', '/');
            if (path.Length >= 2 && path[1] == ':' && char.IsLetter(path[0]))
            {
                var root = Environment.GetEnvironmentVariable("EVREDOR_ROOT");
                if (string.IsNullOrEmpty(root))
                    root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "evredor");
                path = Path.Combine(root, char.ToLowerInvariant(path[0]).ToString(), path.Substring(2).TrimStart('/'));
            }
            return path;
        }
    }
}
