/*
 * Parses and writes a 5282 record: a station converted through the unit converter, plus an offset
 * parsed with long.Parse and written back with ToS.
 */
using System;
using System.Collections.Generic;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class DmiOffset5282 : DataLine
	{
		public double Station { get; set; }

		public double DmiOffset { get; set; }

		public override void Read(IUnitConverter convert, string[] values)
		{
			// Fields past the third are ignored and are not written back.
			if (values.Length < 3)
				throw new ArgumentException("5282 needs 3 fields");

			Station = convert.Station(values[1]);
			DmiOffset = long.Parse(values[2]);
		}

		public override List<string> Write(IUnitConverter convert)
		{
			return new List<string>
			{
				"5282",
				convert.Station(Station),
				ToS(DmiOffset)
			};
		}
	}
}
