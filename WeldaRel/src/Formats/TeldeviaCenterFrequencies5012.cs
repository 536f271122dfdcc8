/*
 * Parses every field after the code of a 5012 row as an invariant integer and writes them back
 * after "5012", so the row can have any length.
 */
using System.Collections.Generic;
using System.Linq;

namespace WeldaRel.Formats
{
    public class TeldeviaCenterFrequencies5012 : DataLine
    {
        public List<int> Frequencies;
        public override void Read(IUnitConverter convert, string[] values)
        {
            // An empty array gives a capacity of -1, which List rejects with an exception.
            Frequencies = new List<int>(values.Length - 1);
            for (int i = 1; i < values.Length; i++)
                Frequencies.Add(ToI(values[i]));
        }

        public override List<string> Write(IUnitConverter convert)
        {
            var a = new List<string> { "5012" };
            a.AddRange(Frequencies.Select(d => ToS(d)));
            return a;
        }
    }
}
