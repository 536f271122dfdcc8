/*
 * Parses and writes the 5023 record, which holds a calibration figure and a survey-direction flag.
 * Write emits the code and both values in the order Read expects them.
 */
using System;
using System.Collections.Generic;

namespace WeldaRel.Formats
{
    public class Dmi5023 : DataLine
    {
        public int CalibrationFigure;
        public bool Descending;
        public override void Read(IUnitConverter convert, string[] values)
        {
            // Index 0 holds the code, so three fields means two values.
            if (values.Length < 3)
            {
                throw new ArgumentException("5023 needs 3 fields");
            }

            CalibrationFigure = ToI(values[1]);
            // Only the value 1 counts as descending; any other integer is ascending.
            Descending = ToI(values[2]) == 1 ? true : false;
        }
        public override List<string> Write(IUnitConverter convert)
        {
            return new List<string> { "5023",
                CalibrationFigure.ToString(),
                Descending ? "1" : "0" };
        }
    }
}
