/*
 * Parses and writes a 5420 record: two stations followed by motion and attitude values that are
 * held in an ImsData instance. Plain numbers go through the base helpers ToD and ToS, while
 * velocity and temperature keep their own FileText. The compass heading is a separate field that
 * is not filled by Read, and it is turned into a sixteen-point direction name on request.
 */
using System;
using System.Collections.Generic;

namespace Applets
{
    public class DataRsp5420IMS : DataLineObsi
    {
        /// <summary>
        /// NaN marks "no heading", and CompassHeadingText then returns an empty string.
        /// </summary>
        public double CompassHeading = double.NaN;
        public string CompassHeadingText
        {
            get
            {
                if (double.IsNaN(CompassHeading))
                    return "";
                
                // Shifting by 360 - 11.25 and dividing into 22.5-degree sectors makes sector 15
                // centre on north. For example, 0 gives 348.75 / 22.5 = 15.5, floor 15, which is
                // "N". And 20 gives 368.75 / 22.5 = 16.39, floor 16, and 16 % 16 = 0, which is
                // "NNE".
                int intHeading = Convert.ToInt32(Math.Floor((CompassHeading + 360 - 11.25) / 22.5)) % 16;
                switch (intHeading)
                {
                    case 0: return "NNE";
                    case 1: return "NE";
                    case 2: return "ENE";
                    case 3: return "E";
                    case 4: return "ESE";
                    case 5: return "SE";
                    case 6: return "SSE";
                    case 7: return "S";
                    case 8: return "SSW";
                    case 9: return "SW";
                    case 10: return "WSW";
                    case 11: return "W";
                    case 12: return "WNW";
                    case 13: return "NW";
                    case 14: return "NNW";
                    case 15: return "N";
                }
                // This is reached only when the modulo is negative. For example, -400 gives
                // floor(-51.25 / 22.5) = -3, and -3 % 16 stays -3.
                return "";
            }
        }
        public NumericStationHighResolution From = new NumericStationHighResolution();
        public NumericStationHighResolution To = new NumericStationHighResolution();
        public ImsData ImsData = new ImsData();
        #region IDataLine Members

        public override void Read(string[] values)
        {
            // Eleven fields are required, indices 0 to 10, matching what Write emits; any further
            // field is not stored.
            if (values.Length < 11)
                throw new System.ArgumentException("5420 needs 11 fields");
            // Field positions here must match the order that Write emits.
            From.FileText = values[1];
            To.FileText = values[2];
            ImsData.Bank = ToD(values[3]);
            ImsData.Grade = ToD(values[4]);
            ImsData.Heading = ToD(values[5]);
            ImsData.ZRate = ToD(values[6]);
            ImsData.HRate = ToD(values[7]);
            ImsData.Velocity.FileText = values[8];
            ImsData.Temperature.FileText = values[9];
            ImsData.Crossfall = ToD(values[10]);
        }

        public override List<string> Write()
        {
            return new List<string> { 
				"5420", 
				From.FileText, 
				To.FileText, 
				ToS(ImsData.Bank), 
				ToS(ImsData.Grade), 
				ToS(ImsData.Heading), 
				ToS(ImsData.ZRate), 
				ToS(ImsData.HRate), 
				ImsData.Velocity.FileText, 
				ImsData.Temperature.FileText, 
				ToS(ImsData.Crossfall) };
        }
        #endregion


    }
}
