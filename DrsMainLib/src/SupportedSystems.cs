using System.Collections.Generic;

namespace DrsMainLib
{
	public static class SupportedSystems
	{
		/// <summary>
		/// DMI, GPS and Network are in both lists. Each call builds a new list, so a caller may
		/// change it without affecting other callers.
		/// </summary>
		public static List<SupportedSystem> SupportedRptSystems()
		{
			return new List<SupportedSystem>
			{
				new SupportedSystem("Gocator", "Gocator"),
				new SupportedSystem("RPT-DAQ", "RPT-DAQ"),
				new SupportedSystem("RPT-DIO", "RPT-DIO"),
				new SupportedSystem("TC-08", "TC-08"),
				new SupportedSystem("CS_DMI.exe", "DMI"),
				new SupportedSystem("CS_GPS.exe", "GPS"),
				new SupportedSystem("CS_Network.exe", "Network"),
			};
		}

		public static List<SupportedSystem> SupportedMfvSystems()
		{
			return new List<SupportedSystem>
			{
				new SupportedSystem("CS_DMI.exe", "DMI"),
				new SupportedSystem("CS_GPS.exe", "GPS"),
				new SupportedSystem("CS_Network.exe", "Network"),
				new SupportedSystem("HCamera.exe", "Camera"),
				new SupportedSystem("Trigger.exe", "Trigger"),
			};
		}
	}
}
