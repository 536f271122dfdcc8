/*
 * Two 5030 handlers: F25OperatorName5030 checks for two fields and writes a fixed value padded to
 * 32 characters, while OperatorName5030 keeps the trimmed field 1 and writes it unpadded.
 */
using System;
using System.Collections.Generic;

namespace WeldaRel.Formats
{
    public class F25OperatorName5030 : IDataLine
    {
        public void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length < 2)
                throw new ArgumentException("5030 needs 2 fields");
        }

        public List<string> Write(IUnitConverter convert)
        {
            return new List<string> { "5030", "xxx".PadRight(32) };
        }
    }

    public class OperatorName5030 : IDataLine
    {
        public string OperatorName;

        public void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length < 2)
                throw new ArgumentException("5030 needs 2 fields");
            // Only field 1 is kept; any further fields are dropped and not written back.
            OperatorName = values[1].Trim();
        }

        public List<string> Write(IUnitConverter convert)
        {
            return new List<string> { "5030", OperatorName };
        }
    }

}
