/*
 * Parses a 5020 row into a radius, three distances and a tail of raw strings, then writes them
 * back with each non-positive value shown as "N0".
 */
using SyvoVio;
using System;
using System.Collections.Generic;

namespace WeldaRel.Formats
{
    public class F25Radius5020 : DataLine
    {
        public double Radius;
        public double Dist1;
        public double Dist2;
        public double Dist3;
        public List<string> Xn = new List<string>();

        public override void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length < 18)
                throw new ArgumentException("5020 needs 18 fields");
            Radius = ToDouble(values[1]);
            Dist1 = ToDouble(values[2]);
            Dist2 = ToDouble(values[3]);
            Dist3 = ToDouble(values[4]);
            // Fields from 5 onward are appended, so a second Read on the same object adds to the
            // earlier tail.
            for (int i = 5; i < values.Length; i++)
            {
                Xn.Add(values[i]);
            }

        }
        public override List<string> Write(IUnitConverter convert)
        {
            // For example, a radius of 12.5 becomes "12.5" and is later padded to "12.5  ", while
            // 0 and -1 both become "N0".
            var r = (Radius > 0) ? ToS(Radius) : "N0";
            var d1 = (Dist1 > 0) ? ToS(Dist1) : "N0";
            var d2 = (Dist2 > 0) ? ToS(Dist2) : "N0";
            var d3 = (Dist3 > 0) ? ToS(Dist3) : "N0";
            // An empty tail is filled in place with fifteen "N0" entries, so the object keeps them
            // and a default object writes twenty fields.
            if (Xn.Count == 0)
            {
                for (int i = 1; i <= 15; i++)
                {
                    Xn.Add("N0".PadRight(6));
                }
            }
            var lst = new List<string> { "5020",
                r.PadRight(6), d1.PadRight(6), d2.PadRight(6), d3.PadRight(6)};
            lst.AddRange(Xn);
            return lst;
        }
    }


}
