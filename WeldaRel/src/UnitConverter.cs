using SyvoVio;
using System;
using System.Globalization;

namespace WeldaRel
{
	/// <summary>
	/// Converts between the values kept in memory (metres, kPa, degrees C, km/h, m/km) and the text
	/// of a file or display: US units when Metric is false, stations in StationUnit.
	/// A double argument is a value in memory and gives the file's value; a string argument is the
	/// file's text and gives the value in memory.
	/// </summary>
	public class UnitConverter : IUnitConverter
	{
		const double MetersPerFoot = 0.3048;
		const double FeetPerMile = 5280;

		public StationUnit StationUnit { get; set; } = StationUnit.StationMeter;
		public bool Metric { get; set; } = true;
		public DegreeUnit DegreeUnit { get; set; } = DegreeUnit.Deg;

		public double Pressure(double kpa)
		{
			return Metric ? kpa : kpa / 6.894757;
		}
		public double Pressure(string s)
		{
			var v = Util.ToDouble(s);
			return Metric ? v : v * 6.894757;
		}
		public double Temperature(double c)
		{
			return Metric ? c : c * 9 / 5 + 32;
		}
		public double Temperature(string s)
		{
			var v = Util.ToDouble(s);
			return Metric ? v : (v - 32) * 5 / 9;
		}
		public double Velocity(double kph)
		{
			return Metric ? kph : kph / 1.609344;
		}
		public double Velocity(string s)
		{
			var v = Util.ToDouble(s);
			return Metric ? v : v * 1.609344;
		}
		/// <summary>m/km, or in/mile when not metric.</summary>
		public double IRI(double m)
		{
			return Metric ? m : m * 63.36;
		}
		public double IRI(string s)
		{
			var v = Util.ToDouble(s);
			return Metric ? v : v / 63.36;
		}

		/// <summary>
		/// Station text: "12+345.678" for STNM (km+m), "123+45.67" for STNFEET (100 ft+ft),
		/// "30+0750.00" for MFLT (miles+feet), a plain number in the other units.
		/// </summary>
		public string Station(double meter)
		{
			var sign = meter < 0 ? "-" : "";
			var m = Math.Abs(meter);
			switch (StationUnit)
			{
				case StationUnit.StationMeter:
					return sign + Plus(m, 1000, "000.000", 3);
				case StationUnit.StationFeet:
					return sign + Plus(m / MetersPerFoot, 100, "00.00", 2);
				case StationUnit.MilesFeet:
					return sign + Plus(m / MetersPerFoot, FeetPerMile, "0000.00", 2);
				default:
					return (meter / MetersPer(StationUnit)).ToString(MetersPer(StationUnit) >= 1000 ? "F6" : "F3", CultureInfo.InvariantCulture);
			}
		}

		public double Station(string filetext)
		{
			var text = filetext.Trim();
			var sign = 1.0;
			if (text.StartsWith("-"))
			{
				sign = -1;
				text = text.Substring(1);
			}
			var plus = text.IndexOf('+');
			if (plus < 0)
				return sign * Util.ToDouble(text) * MetersPer(StationUnit);
			var major = Util.ToDouble(text.Substring(0, plus));
			var minor = Util.ToDouble(text.Substring(plus + 1));
			switch (StationUnit)
			{
				case StationUnit.StationMeter:
					return sign * (major * 1000 + minor);
				case StationUnit.StationFeet:
					return sign * (major * 100 + minor) * MetersPerFoot;
				case StationUnit.MilesFeet:
					return sign * (major * FeetPerMile + minor) * MetersPerFoot;
				default:
					throw new FormatException("Station " + filetext + " in " + UnitTypes.StationUnitToString(StationUnit));
			}
		}

		static string Plus(double value, double major, string minorFormat, int decimals)
		{
			var whole = Math.Floor(value / major);
			var rest = Math.Round(value - whole * major, decimals);
			if (rest >= major)
			{
				whole++;
				rest -= major;
			}
			return whole.ToString("F0", CultureInfo.InvariantCulture) + "+" + rest.ToString(minorFormat, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Metres in one unit of a plain station; the "+" units count in metres or feet.
		/// </summary>
		static double MetersPer(StationUnit unit)
		{
			switch (unit)
			{
				case StationUnit.Kilometer:
					return 1000;
				case StationUnit.Inch:
					return 0.0254;
				case StationUnit.Feet:
				case StationUnit.StationFeet:
				case StationUnit.MilesFeet:
					return MetersPerFoot;
				case StationUnit.Yard:
					return 0.9144;
				case StationUnit.Miles:
					return FeetPerMile * MetersPerFoot;
				default:
					return 1;
			}
		}
	}
}
