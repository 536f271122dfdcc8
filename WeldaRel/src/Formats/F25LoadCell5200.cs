/*
 * Handlers for the 5200 row and the 520n rows. Their Read only enforces a minimum field count, and
 * their Write emits the fixed values shown whatever was read.
 */
using System;
using System.Collections.Generic;

namespace WeldaRel.Formats
{
    public class F25LoadCell5200 : IDataLine
    {
        public void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length < 7)
                throw new ArgumentException("520 needs 7 fields");
        }

        public List<string> Write(IUnitConverter convert)
        {
            return new List<string> { "5200", "xxxxxxxx", "3", "1.000", "146.8", "0.02", "6.799" };
        }
    }

    public class F25LoadCell520n : DataLine
    {
        int code;
        // Required for reflection to create default object
        public F25LoadCell520n() { }

        /// <summary>
        /// The code becomes the first written field; the parameterless constructor leaves it at 0,
        /// which is written as "0   ".
        /// </summary>
        public F25LoadCell520n(int code)
        {
            this.code = code;
        }
        public override void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length < 5)
                throw new ArgumentException("502n needs 5 fields");
        }

        private static char q = '"';

        public override List<string> Write(IUnitConverter convert)
        {

            // The second field is "NA" padded to eight characters and wrapped in quotes, ten
            // characters in all.
            return new List<string> { code.ToString().PadRight(4), (q + "NA".PadRight(8) + q), "0", "0.000", "0.000" };
        }
    }
}
