using SyvoVio;

namespace WeldaRel
{
	public enum StationUnit {
		StationMeter = 1,
		/// <summary>standard meter</summary>
		Meter,
		/// <summary>standard kilometer</summary>
		Kilometer,
		/// <summary>standard inch</summary>
		Inch,
		/// <summary>standard foot</summary>
		Feet,
		/// <summary>standard yard</summary>
		Yard,
		/// <summary>standard miles</summary>
		Miles,
		StationFeet,
		/// <summary>measured in milles + feet i.e. M30F+0750</summary>
		MilesFeet,
		KiloMeterMile,
		KiloMeterMilePost
	}

	public interface IUnitConverter
	{
		StationUnit StationUnit { get; set; }
		bool Metric { get; set; }
		double Pressure(double kpa);
		double Pressure(string s);
		double Temperature(double c);
		double Temperature(string s);
		//Velocity
		double Velocity(double kph);
		double Velocity(string s);
		double IRI(double m);
		double IRI(string s);
		//convert to station value
		string Station(double meter);
		double Station(string filetext);

	}

	public enum DegreeUnit
	{
		/// <summary>decimal degrees (1.2345)</summary>
		Deg = 1,
		/// <summary>60 minutes</summary>
		DegMin,
		/// <summary>60seconds</summary>
		DegMinSec
	}
}
