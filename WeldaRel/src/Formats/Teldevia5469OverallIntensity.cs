/*
 * Holds one 5469 overall-intensity record: a station range plus leading, trailing and average
 * values and their normalized forms. Read needs at least nine fields, with the record code at
 * index 0, and ignores any beyond index 8. Only the stations are unit-converted. Write emits the
 * same order with each intensity in F2, so 1.236 is written as 1.24.
 */
using System;
using System.Collections.Generic;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class Teldevia5469OverallIntensity : DataLine
	{
		public double From;
		public double To;
		public double Leading;
		public double Trailing;
		public double Average;
		public double NormalizedLeading;
		public double NormalizedTrailing;
		public double NormalizedAverage;

		public override void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 9)
			  throw new ArgumentException("5469 needs 9 fields");

			From = convert.Station(values[1]);
			To = convert.Station(values[2]);
			Leading = ToDouble(values[3]);
			Trailing = ToDouble(values[4]);
			Average = ToDouble(values[5]);
			NormalizedLeading = ToDouble(values[6]);
			NormalizedTrailing = ToDouble(values[7]);
			NormalizedAverage = ToDouble(values[8]);
		}

		public override List<string> Write(IUnitConverter convert)
		{
			return new List<string>
			{
				"5469",
				convert.Station(From),
				convert.Station(To),
				ToS(Leading, "F2"),
				ToS(Trailing, "F2"),
				ToS(Average, "F2"),
				ToS(NormalizedLeading, "F2"),
				ToS(NormalizedTrailing, "F2"),
				ToS(NormalizedAverage, "F2")
			};
		}
	}
}
