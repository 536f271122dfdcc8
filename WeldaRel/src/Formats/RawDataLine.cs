using SyvoVio;
using System.Collections.Generic;
using System.Linq;

namespace WeldaRel.Formats
{
    // Mostly leaving this generic to ensure other code can
    // read RSP/OBSI lines that have not yet been defined
    // or parsed
    public class RawDataLine : DataLine
    {
        // Raw values - has not been processed
        public List<string> Values = new List<string>();
        /// <summary>
        /// Keeps every field, the code included, so Write reproduces the line as it was split and
        /// trimmed.
        /// </summary>
        public override void Read(IUnitConverter convert, string[] values)
        {
            Values = values.ToList();
        }

        public override List<string> Write(IUnitConverter convert)
        {
            return Values;
        }

        public override string ToString()
        {
            if (Values.Count > 0)
                return "RawDataLine-" + Values[0];
            else
                return base.ToString();
        }
    }
}
