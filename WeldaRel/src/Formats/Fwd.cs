/*
 * Holds two FWD line types: a 5303 header with a unit flag and three temperatures, and drop lines
 * with a number, a stress and any count of deflections, each written with two decimals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class Fwd5303Temperatures : DataLine
	{
		public bool SI { get; set; }

		public double MaterialTemperature { get; set; }

		public double SurfaceTemperature { get; set; }

		public double AirTemperature { get; set; }

		public List<Fwd5303DropData> DropList { get; set; }

		public override void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 5)
				throw new ArgumentException("5303 needs 5 fields");

			// A flag of 0 means SI; any other integer counts as non-SI and is written back as "1".
			SI = ToI(values[1]) == 0;
			MaterialTemperature = ToDouble(values[2]);
			SurfaceTemperature = ToDouble(values[3]);
			AirTemperature = ToDouble(values[4]);
		}

		public override List<string> Write(IUnitConverter convert)
		{
			return new List<string>
			{
				"5303",
				SI ? "0" : "1",
				ToS(MaterialTemperature, "F2"),
				ToS(SurfaceTemperature, "F2"),
				ToS(AirTemperature, "F2")
			};
		}
	}

	public class Fwd5303DropData : DataLine
	{
		public int Number { get; set; }

		public double Stress { get; set; }

		public List<double> Deflections { get; set; }

		public override void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 3)
				throw new ArgumentException("5303 needs 3 fields");

			// Here field 0 is the drop number, not a record tag, and Write emits no tag either.
			Number = ToI(values[0]);
			Stress = ToDouble(values[1]);
			Deflections = new List<double>();
			// Every field after the stress is a deflection; a three-field line gives exactly one.
			for (var i = 2; i < values.Length; i++)
				Deflections.Add(ToDouble(values[i]));
		}

		public override List<string> Write(IUnitConverter convert)
		{
			var l = new List<string>
				{
					ToS(Number),
					ToS(Stress, "F2").PadLeft(8)
				};
			// Each deflection is padded to eight characters, so 12.3456 becomes "   12.35".
			l.AddRange(Deflections.Select(d => ToS(d, "F2").PadLeft(8)));
			return l;
		}
	}
}
