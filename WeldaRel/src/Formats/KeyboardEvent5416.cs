/*
 * Reads and writes a 5416 line as a converted station and raw key text; unlike KeyEvent5416, it
 * derives from DataLine.
 */
using System;
using System.Collections.Generic;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class KeyboardEvent5416 : DataLine
	{
		public double Station;
		public string Key;

		public override void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 3)
				throw new ArgumentException("5416 needs 3 fields");

			Station = convert.Station(values[1]);
			Key = values[2];
		}

		public override List<string> Write(IUnitConverter convert)
		{
			return new List<string>
			{
				"5416",
				convert.Station(Station),
				Key
			};
		}
	}
}
