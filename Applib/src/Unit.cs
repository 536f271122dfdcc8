namespace Applets
{
    /// <summary>
    /// The unit settings of the program: what the user sees, what files are written in and what
    /// they are read in. Control sends its global settings to every applet ("SET UNITS",
    /// "FILE UNITS").
    /// </summary>
    public static class Unit
    {
        public delegate void UnitsChangedEventHandler(object sender);
        public static event UnitsChangedEventHandler UnitsChangedEvent;

        public static bool UserMetric = true;
        public static bool FileWriteMetric = true;
        public static bool FileReadMetric = true;
        public static bool GlobalMetric = true;
        public static bool UseGlobalStationUnits = true;
        public static StationUnits UserStationUnit = StationUnits.kilometers;
        public static StationUnits FileWriteStationUnit = StationUnits.kilometers;
        /// <summary>
        /// The unit files are read in. It is separate from FileWriteStationUnit.
        /// </summary>
        public static StationUnits ReadWriteStationUnit = StationUnits.kilometers;
        public static StationUnits GlobalStationUnit = StationUnits.kilometers;
        public static DegreeUnits GlobalDegreeUnits = DegreeUnits.degrees;
        /// <summary>The converters of a program that keeps its units in its own configuration</summary>
        public static WeldaRel.UnitConverter File = new WeldaRel.UnitConverter();
        public static WeldaRel.UnitConverter Display = new WeldaRel.UnitConverter();

        public static void FireUnitsChangedEvent(object sender)
        {
            if (UnitsChangedEvent != null) UnitsChangedEvent(sender);
        }

        /// <summary>The word the unit messages carry, e.g. "stationfeet"</summary>
        public static string StationUnitsToString(StationUnits unit)
        {
            switch (unit)
            {
                case StationUnits.meters: return "meters";
                case StationUnits.kilometers: return "kilometers";
                case StationUnits.miles: return "miles";
                case StationUnits.milesfeet: return "milesfeet";
                case StationUnits.inches: return "inches";
                case StationUnits.feet: return "feet";
                case StationUnits.yards: return "yards";
                case StationUnits.stationfeet: return "stationfeet";
                // stationmeters and any unlisted value give "stationmeters".
                default: return "stationmeters";
            }
        }

        /// <summary>
        /// Case-insensitive. IsDefined rejects numeric text that TryParse accepts, and null, empty
        /// or unknown text gives fallback. The words of StationUnitsToString read back to the same
        /// unit.
        /// </summary>
        public static StationUnits StringToStationUnits(string text, StationUnits fallback)
        {
            StationUnits unit;
            if (System.Enum.TryParse(text, true, out unit) && System.Enum.IsDefined(typeof(StationUnits), unit))
                return unit;
            return fallback;
        }

        public static string DegreeUnitsToString(DegreeUnits unit)
        {
            // The enum name, which StringToDegreeUnits reads back.
            return unit.ToString();
        }

        public static DegreeUnits StringToDegreeUnits(string text, DegreeUnits fallback)
        {
            DegreeUnits unit;
            if (System.Enum.TryParse(text, true, out unit) && System.Enum.IsDefined(typeof(DegreeUnits), unit))
                return unit;
            return fallback;
        }

        public static string StationUnitLabel(StationUnits unit)
        {
            switch (unit)
            {
                case StationUnits.meters: return "m";
                case StationUnits.kilometers: return "km";
                case StationUnits.miles: return "mi";
                case StationUnits.milesfeet: return "mi+ft";
                case StationUnits.inches: return "in";
                case StationUnits.feet: return "ft";
                case StationUnits.yards: return "yd";
                case StationUnits.stationfeet: return "ft+";
                // stationmeters and any unlisted value give "m+".
                default: return "m+";
            }
        }
    }
}
