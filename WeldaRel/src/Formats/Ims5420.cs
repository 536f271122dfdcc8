/*
 * Holds one 5420 record: a From–To station range with inertial readings grouped in an ImsData
 * object. Read fills the fields from a split line whose index 0 is the record code, and Write
 * rebuilds the line in the same order, so a record that is read and written again keeps its field
 * layout. Stations, velocity and temperature pass through the IUnitConverter both ways, while the
 * other readings are copied as plain numbers. CompassHeadingText turns CompassHeading into a
 * 16-point label, but neither Read nor Write sets CompassHeading.
 */
using System;
using System.Collections.Generic;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class ImsData
	{
	  public double Velocity;
	  public double Temperature;
	  public double Station;
	  public double UniversalTimeCode = 0;
	  public double Bank              = 0;
	  public double Grade             = 0;
	  public double Heading           = 0;
	  public double ZRate             = 0;
	  public double HRate             = 0;
	  public double Crossfall         = 0;
	}

    public class IMS5420 : DataLine
    {
        public double From;

        public double To;
        public double CompassHeading = double.NaN;
        /// <summary>
        /// Created with the record so Read can assign into it directly; Read fills only Bank
        /// through Crossfall, Velocity and Temperature.
        /// </summary>
        public ImsData ImsData = new ImsData();

        public string CompassHeadingText
        {
            get
            {
                if (double.IsNaN(CompassHeading))
                {
                    return "";
                }
                // The shift of 11.25 and the +360 place each 22.5° sector so index 0 is NNE; for
                // example, 0° gives floor(348.75/22.5)=15, which is N. A heading below -348.75
                // gives a negative index and returns "".
                var index = Convert.ToInt32(Math.Floor((CompassHeading + 360 - 11.25)/22.5))%16;
                if (index < 0)
                {
                    return "";
                }
                return new[]
                    {"NNE", "NE", "ENE", "E", "ESE", "SE", "SSE", "S", "SSW", "SW", "WSW", "W", "WNW", "NW", "NNW", "N"}[
                        index];
            }
        }

        public override void Read(IUnitConverter convert, string[] values)
        {
	      // Eleven fields are required, indexes 0 to 10, matching what Write emits.
	      if (values.Length < 11)
		    throw new ArgumentException("5420 needs 11 fields");
          From             = convert.Station(values[1]);
          To               = convert.Station(values[2]);
          ImsData.Bank     = ToDouble(values[3]);
          ImsData.Grade    = ToDouble(values[4]);
          ImsData.Heading  = ToDouble(values[5]);
          ImsData.ZRate    = ToDouble(values[6]);
          ImsData.HRate    = ToDouble(values[7]);
          // Velocity and Temperature are parsed through the converter here and passed back through
          // it in Write, which prints three significant digits with G3, so 12.345 is written as
          // 12.3.
          ImsData.Velocity = convert.Velocity(values[8]);
          ImsData.Temperature = convert.Temperature(values[9]);
          ImsData.Crossfall   = ToDouble(values[10]);
        }

        public override List<string> Write(IUnitConverter convert)
        {
            return new List<string>
               {
                   "5420",
                   convert.Station(From),
                   convert.Station(To),
                   ToS(ImsData.Bank),
                   ToS(ImsData.Grade),
                   ToS(ImsData.Heading),
                   ToS(ImsData.ZRate),
                   ToS(ImsData.HRate),
                   ToS(convert.Velocity(ImsData.Velocity),"G3"),
                   ToS(convert.Temperature(ImsData.Temperature),"G3"),
                   ToS(ImsData.Crossfall)
               };
        }
    }
}
