/*
 * Abstract base for line types that turn a split CSV row into fields in Read and rebuild a row in
 * Write. It also holds the culture-invariant number helpers those types share.
 */
using SyvoVio;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace WeldaRel.Formats
{
    public abstract class DataLine : IDataLine
    {
        public abstract void Read(IUnitConverter convert, string[] values);

        public abstract List<string> Write(IUnitConverter convert);

        // Simply embermacros for less typing :)

        public int ToI(string s)
        {
            // Invariant culture keeps parsing independent of the machine locale; non-integer text
            // such as "3.0" throws FormatException.
            return Int32.Parse(s, CultureInfo.InvariantCulture);
        }
        public string ToS(double d)
        {
            return d.ToString(CultureInfo.InvariantCulture);
        }
        public string ToS(double d, string format)
        {
            return d.ToString(format, CultureInfo.InvariantCulture);
        }

        public double ToDouble(string s)
        {
            return Util.ToDouble(s);
        }
        public float ToFloat(string s)
        {
            return (float)Util.ToDouble(s);
        }

    }

}
