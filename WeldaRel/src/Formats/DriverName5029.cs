/*
 * Two 5029 handlers: the F25 variant only checks the field count and writes a fixed row of zeros,
 * while DriverName5029 keeps the trimmed name from field 1 and writes it back.
 */
using System;
using System.Collections.Generic;

namespace WeldaRel.Formats
{
    public class F25DriverName5029 : IDataLine
    {
        public void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length < 5)
                throw new ArgumentException("5029 needs 5 fields");
        }

        public List<string> Write(IUnitConverter convert)
        {
            // Each zero is right-aligned in eight characters, giving "       0".
            return new List<string> { "5029", 0.ToString().PadLeft(8), 0.ToString().PadLeft(8), 0.ToString().PadLeft(8), 0.ToString().PadLeft(8) };
        }
    }

    public class DriverName5029 : IDataLine
    {
        public string DriverName;

        public void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length < 2)
                throw new ArgumentException("5029 needs 2 fields");
            DriverName = values[1].Trim();
        }

        public List<string> Write(IUnitConverter convert)
        {
            // DriverName is null here if Read was never called, and it is written without padding.
            return new List<string> { "5029", DriverName };
        }
    }
}
