/*
 * Reads a 5023 line, keeping its station and the original trimmed text of the smallest and largest
 * values it scans, and writes them into a fixed eleven-field layout.
 */
using System;
using System.Collections.Generic;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class F25SLInfo5023 : DataLine
	{
		private int station = 0;
		private string sminString = "";
		private string smaxString = "";

		public override void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 3)
			  throw new ArgumentException("5023 needs 3 fields");

			station = ToI(values[1]);
			// Starts at 1e9 and -1e9 (an odd power of -10 stays negative), so the first scanned
			// value replaces both.
			var smin = Math.Pow(10, 9);
			var smax = Math.Pow(-10, 9);
			// Scans from index 4 up to, but not including, the last two fields; with 10 fields,
			// that is indexes 4 to 7. If nothing is scanned, both strings stay empty and are
			// written as eight spaces.
			for (var i = 4; i < values.Length-2; i++)
			{
               var s = ToDouble(values[i]);
               if (s > smax) //equivalen to (s - smax)>0)
				{
					smax = s;
					smaxString = values[i];
				}
				if ((s-smin)<0)
				{
					smin = s;
					sminString = values[i];
				}
				smaxString = smaxString.Trim();
				sminString = sminString.Trim();
			}
		}

		public override List<string> Write(IUnitConverter convert)
		{
			return new List<string>
			{
				"5023",
				ToS(station),
				"3",
				"0",
				sminString.PadLeft(8),
				smaxString.PadLeft(8),
				0.ToString().PadLeft(8),
				0.ToString().PadLeft(8),
				"0",
				"0",
				"1"
			};
		}
	}
}
