/*
 * Reads a 5021 line into three distances and a list of raw trailing fields, and writes them back
 * with each field padded to six characters.
 */
using System;
using System.Collections.Generic;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class F25Diameter5021 : DataLine
	{
		public double Raduis;
		public double Dist2;
		public double Dist3;

		/// <summary>
		/// Raw text of the fields from index 4 onward, kept unparsed and written back unchanged.
		/// </summary>
		public List<string> Xn = new List<string>();

		public override void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 18)
			  throw new ArgumentException("5020 needs 18 fields");

			Raduis = ToDouble(values[1]);
			Dist2 = ToDouble(values[2]);
			Dist3 = ToDouble(values[3]);

			for (var i = 4; i < values.Length; i++)
			{
				Xn.Add(values[i]);
			}
		}

		public override List<string> Write(IUnitConverter convert)
		{
			// A distance of zero or less is written as "N0".
			var radS = Raduis > 0 ? ToS(Raduis) : "N0";
			var dist2S = Dist2 > 0 ? ToS(Dist2) : "N0";
			var dist3S = Dist3 > 0 ? ToS(Dist3) : "N0";
			// With no stored fields, Write adds fifteen "N0" placeholders to Xn itself, so they
			// stay there for later writes.
			if (Xn.Count == 0)
			{
				for (var i = 1; i <= 15; i++)
				{
					Xn.Add("N0".PadRight(6));
				}
			}
			var ret = new List<string>
			{
				"5021",
				radS.PadRight(6),
				dist2S.PadRight(6),
				dist3S.PadRight(6)
			};
			ret.AddRange(Xn);
			return ret;
		}
	}
}
