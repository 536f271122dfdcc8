/*
 * Mutable value type grouping one positional sample; assignment copies every field.
 */
namespace Applets
{
	public struct GpsStruct
	{
		public double Station;
		public int Direction;
		public double UTC;
		public double Latitude;
		public double Longitude;
		public double Altitude;
	}
}
