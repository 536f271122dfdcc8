/*
 * Two 5032 handlers that accept either a two-field row with just a name or a row of at least seven
 * fields. F25Subsection5032 only validates and writes a fixed row, while Subsection5032 keeps all
 * six values.
 */
using System;
using System.Collections.Generic;

namespace WeldaRel.Formats
{
    public class F25Subsection5032 : IDataLine
    {
        public void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length == 2)
            {
                // OBSI format is just name
            }
            else {
                // Any length other than two or at least seven throws, so a row with three to six
                // fields is rejected.
                if (values.Length < 7)
                    throw new ArgumentException("5032 needs 7 fields");

            }
        }
        public List<string> Write(IUnitConverter convert)
        {
            return new List<string> { "5032", "xxx" };
        }
    }

    public class Subsection5032 : IDataLine
    {
        public string Name = "";
        public string Code = "";
        public string Start = "";
        public string Ending = "";
        public string LaneName = "";
        public string LaneCode = "";

        public void Read(IUnitConverter convert, string[] values)
        {
            // In the two-field form the other five values stay empty, but Write still emits seven
            // entries.
            if (values.Length == 2)
            {
                // OBSI format is just name
                Name = values[1];
            }
            else {
                if (values.Length < 7)
                    throw new ArgumentException("5032 needs 7 fields");
                Name = values[1];
                Code = values[2];
                Start = values[3];
                Ending = values[4];
                LaneName = values[5];
                LaneCode = values[6];
            }
        }
        public List<string> Write(IUnitConverter convert)
        {
            return new List<string> { "5032", Name, Code, Start, Ending, LaneName, LaneCode };
        }
    }

}
