using System;
using DraleTra;
using SyvoVio;

namespace DrsClientLib
{
	// ************************************** DmiSetup *****************************************************

	public enum DmiMode
	{
		Manual = 0,
		Auto = 1
	}

	public class DmiSetup
	{
		// The start and stop is relative the dmi value at the start of the recording.
		public double Start { get; set; }		// in km
		/// <summary>
		/// NaN by default, meaning no stop distance has been set.
		/// </summary>
		public double Stop { get; set; }		// in km

		public DmiMode StartDmiMode { get; set; }

		public DmiMode StopDmiMode { get; set; }

		public DmiSetup()
		{
			Start = 0;
			Stop = Double.NaN;
		}
	}
}
