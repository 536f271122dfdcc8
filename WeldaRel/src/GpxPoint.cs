using System;

namespace WeldaRel
{
	/// <summary>
	/// One GPS position: degrees, metres and the time of the fix.
	/// </summary>
	public class GpxPoint
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public double Elevation { get; set; }
		public DateTime Time { get; set; }
	}
}
