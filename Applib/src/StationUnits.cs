/*
 * Distance units for stations with explicit codes 1 to 9 that don't follow declaration order; the
 * capitalized names are aliases holding the same values.
 */
namespace Applets
{
	public enum StationUnits
	{		
		meters = 2,               
		kilometers = 3,		   
		miles = 7,				   
		milesfeet = 9,			   
		inches = 4,			   
		feet = 5,
		yards = 6,
		stationfeet = 8,
		stationmeters = 1,
		Meter = meters,
		Kilometer = kilometers,
		Mile = miles,
		MilesAndFeet = milesfeet,
		Inch = inches,
		Feet = feet,
		Yard = yards,
		StationFeet = stationfeet,
		StationMeter = stationmeters
	}
}
