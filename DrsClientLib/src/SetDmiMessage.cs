using ProtoBuf;
using DraleTra;

namespace DrsClientLib
{
	/// <summary>
	/// Built only from "SET DMI" lines; Line keeps the raw text.
	/// </summary>
	public class SetDmiMessage : DccMessage
	{
		public override string GetGroupName()
		{
			return "SET";
		}

		// SET DMI direction meters calibration

		// direction = 1 (forwards)
		// direction = -1 (backwards)
		public int Direction { get; set; }

		// Track length
		public double? DmiValueInKm { get; set; }	// in km

		// wheel calibration
		public double? Calibration { get; set; }	// in meter
	}
}
