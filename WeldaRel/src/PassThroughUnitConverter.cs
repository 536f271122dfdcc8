using SyvoVio;
using System;

namespace WeldaRel
{
	/// <summary>
	/// Leaves every value as the file has it; a station's "+" is dropped, as RspFile does for its
	/// station limits.
	/// </summary>
	public class PassThroughUnitConverter : IUnitConverter
	{
		public StationUnit StationUnit { get; set; } = StationUnit.StationMeter;
		public bool Metric { get; set; } = true;

		public double Pressure(double kpa) { return kpa; }
		public double Pressure(string s) { return Util.ToDouble(s); }
		public double Temperature(double c) { return c; }
		public double Temperature(string s) { return Util.ToDouble(s); }
		public double Velocity(double kph) { return kph; }
		public double Velocity(string s) { return Util.ToDouble(s); }
		public double IRI(double m) { return m; }
		public double IRI(string s) { return Util.ToDouble(s); }
		public string Station(double meter) { return Util.DoubleToString(meter); }
		public double Station(string filetext) { return Util.ToDouble(filetext.Replace("+", "")); }
	}
}
