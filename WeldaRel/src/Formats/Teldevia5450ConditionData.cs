/*
 * Reads a 5450 line holding a station range, a speed, two temperatures and an ambient pressure,
 * each parsed by its own unit-converter method.
 */
using System;
using System.Collections.Generic;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class Teldevia5450ConditionData : DataLine
	{
		public double From;
		public double To;
		public double Speed;
		public double TemperatureAmbient;
		public double TemperaturePavement;
		public double PressureAmbient;

		public override void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 7)
			  throw new ArgumentException("5450 needs 7 fields");

			From = convert.Station(values[1]);
			To = convert.Station(values[2]);
			Speed = convert.Velocity(values[3]);
			TemperatureAmbient = convert.Temperature(values[4]);
			TemperaturePavement = convert.Temperature(values[5]);
			PressureAmbient = convert.Pressure(values[6]);
		}

		public override List<string> Write(IUnitConverter convert)
		{
			// The double overloads convert the values again before formatting. Speed and pressure
			// keep four significant digits, and temperatures keep one decimal.
			return new List<string>
			{
				"5450",
				convert.Station(From),
				convert.Station(To),
				ToS(convert.Velocity(Speed),"G4"),
				ToS(convert.Temperature(TemperatureAmbient),"F1"),
				ToS(convert.Temperature(TemperaturePavement),"F1"),
				ToS(convert.Pressure(PressureAmbient),"G4"),
			};
		}
	}
}
