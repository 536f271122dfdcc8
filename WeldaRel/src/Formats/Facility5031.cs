/*
 * Two 5031 handlers that accept either a two-field row holding only a name or a row of at least
 * five fields. The F25 variant only validates and writes a fixed row, while Facility5031 keeps the
 * values.
 */
using System;
using System.Collections.Generic;

namespace WeldaRel.Formats
{
    public class F25Facility5031 : IDataLine
    {
        public void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length == 2)
            {
                // assume this is set to something in RSP form....
            }
            else
            {
                if (values.Length < 5)
                    throw new ArgumentException("5031 needs 5 fields");
            }
        }

        public List<string> Write(IUnitConverter convert)
        {
            return new List<string> { "5031", "xxx" };
        }
    }

    public class Facility5031 : IDataLine
    {
        public string Name = "";
        public string Code = "";
        public string Type = "";
        public string Class = "";

        /// <summary>
        /// A two-field row leaves Code, Class and Type empty, yet Write still emits all five
        /// entries.
        /// </summary>
        public void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length == 2)
            {
                // OBSI format is just name
                Name = values[1];
            }
            else
            {
                if (values.Length < 5)
                    throw new ArgumentException("5031 needs 5 fields");
                Name = values[1];
                Code = values[2];
                // Class comes from field 3 and Type from field 4, and Write emits them in that
                // same order so positions survive a round trip.
                Class = values[3];
                Type = values[4];
            }
        }

        public List<string> Write(IUnitConverter convert)
        {
            return new List<string> { "5031", Name, Code, Class, Type };
        }
    }
}
