/*
 * Holds the setup-name records 5002 and 5003, which store plain text fields without unit
 * conversion. Both treat the fields after the third text as optional and fill missing ones with
 * empty strings, so Write always emits a fixed count.
 */
using System;
using System.Collections.Generic;

namespace WeldaRel.Formats
{
    public class PrimarySetupNames5002 : IDataLine
    {
        public string Text1;
        public string Text2;
        public string Text3;
        public string Text4;

        public void Read(IUnitConverter convert, string[] values)
        {
            // Index 0 is the record code, so four fields give the three required texts.
            if (values.Length < 4)
                throw new ArgumentException("5002 needs 4 fields");
            Text1 = values[1];
            Text2 = values[2];
            Text3 = values[3];
            if (values.Length > 4)
                Text4 = values[4];
            else
                Text4 = "";

        }

        /// <summary>
        /// Always five entries, whatever count Read saw.
        /// </summary>
        public List<string> Write(IUnitConverter convert)
        {
            return new List<string> { "5002", Text1, Text2, Text3, Text4 };
        }
    }

    public class SecondarySetupNames5003 : IDataLine
    {
        public string Text1;
        public string Text2;
        public string Text3;
        public string Text4;
        public string Text5;

        public void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length < 4)
                throw new ArgumentException("5002 needs 4 fields");
            Text1 = values[1];
            Text2 = values[2];
            Text3 = values[3];
            if (values.Length > 4)
                Text4 = values[4];
            else
                Text4 = "";
            if (values.Length > 5)
                Text5 = values[5];
            else
                Text5 = "";

        }
        /// <summary>
        /// Always six entries: a line read with four fields is written back with two empty strings
        /// at the end.
        /// </summary>
        public List<string> Write(IUnitConverter convert)
        {
            return new List<string> { "5003", Text1, Text2, Text3, Text4, Text5 };
        }
    }
}
