/*
 * Reads and writes a 5429 line as a from/to station pair, each passed through the converter's
 * Station method in both directions.
 */
using System;
using System.Collections.Generic;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class Stop5429 : DataLine
	{
		public double From;
		public double To;

		public override void Read(IUnitConverter convert, string[] values)
		{
			// Fields past the third are dropped.
			if (values.Length < 3)
			  throw new ArgumentException("5429 needs 3 fields");

			From = convert.Station(values[1]);
			To = convert.Station(values[2]);
		}

		public override List<string> Write(IUnitConverter convert)
		{
			return new List<string>
			{
				"5429",
				convert.Station(From),
				convert.Station(To)
			};
		}
	}
}
