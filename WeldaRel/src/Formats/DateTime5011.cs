/*
 * Reads the day, month, year, hour and minute fields of a 5011 row into a nullable DateTime and
 * writes them back in the same positions, with seconds always zero.
 */
using System;
using System.Collections.Generic;

namespace WeldaRel.Formats
{
    public class DateTime5011 : DataLine
    {


        public DateTime? DateTime = null;
        public string DateTimeLiteral = "";
        public override void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length < 8)
                throw new ArgumentException("5011 needs 8 fields");

            // Fields 3 to 7 hold day, month, year, hour and minute. Any parse or range failure,
            // such as month 13, is caught and leaves DateTime null.
            try
            {
                DateTime = new DateTime(ToI(values[5]), ToI(values[4]), ToI(values[3]),
                    ToI(values[6]), ToI(values[7]), 0);

            }
            catch // leave DateTime null if the date time has invalid values
            {
                DateTime = null;
            }

            if (values.Length > 11)
                DateTimeLiteral = values[11];
        }

        public override List<string> Write(IUnitConverter convert)
        {
            if (DateTime != null)
            {
                var dt = DateTime.Value;
                return new List<string> { "5011", "2", "1",
                ToS(dt.Day), ToS(dt.Month), ToS(dt.Year), ToS(dt.Hour), ToS(dt.Minute), "0", "Non", "000", DateTimeLiteral};
            }
            else
            {
                // Without a valid date only eight entries are written, and the five date fields
                // are empty.
                return new List<string> { "5011", "2", "1",
                "", "", "", "", ""};
            }
        }
    }
}
