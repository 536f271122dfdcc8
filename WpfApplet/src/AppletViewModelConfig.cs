using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace WpfApplet
{
    /// <summary>
    /// Settings of a view model by section and key. SavePara only keeps the value; Save writes all
    /// of them to the file, one "section,key,value" line each.
    /// </summary>
    public class AppletViewModelConfig
    {
        /// <summary>
        /// The key is the (section, key) pair. A later duplicate line in the file overwrites an
        /// earlier one.
        /// </summary>
        private readonly Dictionary<Tuple<string, string>, string> values = new Dictionary<Tuple<string, string>, string>();
        private readonly string fileName;

        public AppletViewModelConfig(string fileName)
        {
            this.fileName = fileName;
            // With no file, the settings start empty and every LoadPara leaves its value
            // unchanged.
            if (!File.Exists(fileName))
                return;
            foreach (var line in File.ReadAllLines(fileName))
            {
                var fields = SyvoVio.Util.SplitCsvLine(line);
                // Lines that do not split into exactly three fields are skipped.
                if (fields.Length == 3)
                    values[Tuple.Create(fields[0], fields[1])] = fields[2];
            }
        }

        public void LoadPara<T>(string section, string key, ref T value)
        {
            string text;
            // A missing key leaves value untouched, so the caller's initial value acts as the
            // default.
            if (values.TryGetValue(Tuple.Create(section, key), out text))
                value = (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }

        public void SavePara(string section, string key, object value)
        {
            values[Tuple.Create(section, key)] = Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public void Save()
        {
            // Overwrites the whole file. Lines follow the dictionary's enumeration order.
            using (var stream = new StreamWriter(fileName))
            {
                foreach (var pair in values)
                    SyvoVio.Util.WriteCsvLine(stream, new List<string> { pair.Key.Item1, pair.Key.Item2, pair.Value });
            }
        }
    }
}
