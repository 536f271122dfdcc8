/*
 * Converts in both directions between the short text codes for station and degree units and the
 * StationUnit and DegreeUnit enums. The text-to-enum and enum-to-text switches list the same
 * pairs, so a listed enum value converted to text and back is unchanged.
 */
using SyvoVio;
using System;

namespace WeldaRel
{
    public class UnitTypes
    {
        public static StationUnit StationUnitFromString(string unit)
        {
            // Matching is case-sensitive, so "km" throws while "KM" maps to Kilometer.
            switch (unit)
            {
                case "STNM":
                    return StationUnit.StationMeter;
                case "M":
                    return StationUnit.Meter;
                case "KM":
                    return StationUnit.Kilometer;
                case "INCH":
                    return StationUnit.Inch;
                case "FEET":
                    return StationUnit.Feet;
                case "YARDS":
                    return StationUnit.Yard;
                case "ML":
                    return StationUnit.Miles;
                case "STNFEET":
                    return StationUnit.StationFeet;
                case "MFLT":
                    return StationUnit.MilesFeet;
                default:
                    // The message includes the rejected text, for example "StationUnit FOO".
                    throw new System.ArgumentException("StationUnit " + unit);
            }

        }

        public static DegreeUnit DegreeUnitFromToString(string unit)
        {
            // Input is upper-cased first, so "degmin" and "DegMin" both give DegMin; a null unit
            // throws before the switch.
            switch (unit.ToUpperInvariant())
            {
                case "DEG":
                    return DegreeUnit.Deg;
                case "DEGMIN":
                    return DegreeUnit.DegMin;
                case "DEGMINSEC":
                    return DegreeUnit.DegMinSec;
                default:
                    throw new System.ArgumentException("DegreeUnit " + unit);

            }

        }

        public static string StationUnitToString(StationUnit unit)
        {
            // Any value outside the nine listed, such as one from an unchecked integer cast,
            // reaches the default and throws.
            switch (unit)
            {
                case StationUnit.StationMeter:
                    return "STNM";
                case StationUnit.Meter:
                    return "M";
                case StationUnit.Kilometer:
                    return "KM";
                case StationUnit.Inch:
                    return "INCH";
                case StationUnit.Feet:
                    return "FEET";
                case StationUnit.Yard:
                    return "YARDS";
                case StationUnit.Miles:
                    return "ML";
                case StationUnit.StationFeet:
                    return "STNFEET";
                case StationUnit.MilesFeet:
                    return "MFLT";
                default:
                    throw new System.ArgumentException("StationUnit");
            }

        }

        public static string DegreeUnitToString(DegreeUnit unit)
        {
            // Follows the same pattern: only the three listed members have text, and anything else
            // throws.
            switch (unit)
            {
                case DegreeUnit.Deg:
                    return "DEG";
                case DegreeUnit.DegMin:
                    return "DEGMIN";
                case DegreeUnit.DegMinSec:
                    return "DEGMINSEC";
                default:
                    throw new System.ArgumentException("DegreeUnit");

            }

        }
    }
}
