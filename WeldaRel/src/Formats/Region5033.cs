/*
 * Holds the state, district and city from fields 1 to 3 of a 5033 row, requiring at least four
 * fields, and writes them back in the same order; any later fields are dropped.
 */
using System;
using System.Collections.Generic;

namespace WeldaRel.Formats
{
    public class Region5033 : IDataLine
    {
        public string State = "";
        public string District = "";
        public string City = "";

        public void Read(IUnitConverter convert, string[] values)
        {
            if (values.Length < 4)
                throw new ArgumentException("5033 needs 4 fields");
            State = values[1];
            District = values[2];
            City = values[3];


        }

        public List<string> Write(IUnitConverter convert)
        {
            return new List<string> { "5033", State, District, City };
        }
    }
}
