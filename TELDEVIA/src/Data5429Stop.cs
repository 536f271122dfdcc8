/*
 * Holds a record with code 5429 and two stations: Read takes the stations from fields 1 and 2, and
 * Write puts them back after the literal code.
 */
using System;
using System.Collections.Generic;

namespace Applets
{
    public class Data5429Stop : IDataLineObsi
    {
        public NumericStationHighResolution From = new NumericStationHighResolution();
        public NumericStationHighResolution To = new NumericStationHighResolution();
        #region IDataLine Members

        public void Read(string[] values)
        {
            // Field 0 is never checked, so any code there is accepted, and Write always emits
            // "5429" in its place.
            if (values.Length < 3)
                throw new System.ArgumentException("5429 needs 3 fields");
            From.FileText = values[1];
            To.FileText = values[2];
        }

        public List<string> Write()
        {
            return new List<string> { 
				"5429", 
				From.FileText, 
				To.FileText };
        }

        #endregion

    }
}
