/*
 * Reads a 5280 GPS line into a from/to station pair, a position, timing and receiver details, and
 * writes thirteen fields back in the same order.
 */
using System;
using System.Collections.Generic;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class Gps5280 : DataLine
	{
		public string Cmt;

		public double From;
		public double To;
		public GpxPoint GpxPoint;
		/// <summary>
		/// This stays NaN unless a thirteenth field is present, but Write always emits it.
		/// </summary>
		public double HDOP = double.NaN;
		public int Flag;
		public double UniversalTimeCode;
		public int Type;
		public int SatelliteCount;
		public string BeaconId;
		public string AgeOfDifferentialCorrections;

		public override void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 12)
			  throw new ArgumentException("5280 needs 12 fields");
			From = convert.Station(values[1]);
			To = convert.Station(values[2]);
			// Flag, Type and SatelliteCount use int.Parse, which throws on non-integer text.
			Flag = int.Parse(values[3]);
			UniversalTimeCode = Util.ToDouble(values[4]);
			// Each read creates a new point. Its time is set to DateTime.MinValue because the
			// line's time is stored in UniversalTimeCode.
			GpxPoint = new GpxPoint();
			GpxPoint.Time = DateTime.MinValue;
			GpxPoint.Latitude = Util.ToDouble(values[5]);
			GpxPoint.Longitude = Util.ToDouble(values[6]);
			GpxPoint.Elevation = Util.ToDouble(values[7]);
			Type = int.Parse(values[8]);
			SatelliteCount = int.Parse(values[9]);
			// The beacon id and correction age are kept as raw text and written back unchanged.
			BeaconId = values[10];
			AgeOfDifferentialCorrections = values[11];
			if (values.Length > 12)
				HDOP = Util.ToDouble(values[12]);
		}

		public override List<string> Write(IUnitConverter convert)
		{
			return new List<string>
			{
				"5280",
				convert.Station(From),
				convert.Station(To),
				ToS(Flag),
				ToS(UniversalTimeCode),
				ToS(GpxPoint.Latitude),
				ToS(GpxPoint.Longitude),
				ToS(GpxPoint.Elevation),
				ToS(Type),
				ToS(SatelliteCount),
				BeaconId,
				AgeOfDifferentialCorrections,
				ToS(HDOP)
			};
		}
	}
}
