using System;
using System.Globalization;

namespace Applets
{
    /// <summary>
    /// Station (distance along the road) held in km and shown in the station unit chosen for the
    /// user, written in the one chosen for files and read in Unit.ReadWriteStationUnit. The
    /// station forms put a plus between the hundreds of feet (or thousands of metres, or miles)
    /// and the rest: 12.345 km in station metres is "12+345.0".
    /// </summary>
    public class NumericStation : NumericDual
    {
        /// <summary>
        /// Format of the part after the plus, and of every unit but kilometers and miles, which use
        /// Format.
        /// </summary>
        protected string stationformat = "{0:0.0}";

        /// <summary>
        /// Format, with three decimals, serves only the kilometer and mile forms in ToText.
        /// </summary>
        public NumericStation() : base()
        {
            Format = "{0:0.000}";
            UsFormat = "{0:0.000}";
        }

        public NumericStation(double km, double min = double.MinValue, double max = double.MaxValue, string messageprefix = "") :
            base(km, min, max, messageprefix)
        {
            Format = "{0:0.000}";
            UsFormat = "{0:0.000}";
        }

        /// <summary>km in the given unit; the station forms give feet or metres</summary>
        public static double ToStationUnit(double km, StationUnits unit)
        {
            switch (unit)
            {
                case StationUnits.meters:
                case StationUnits.stationmeters:
                    return km * 1000;
                case StationUnits.miles:
                    return ConvertUnit.KmToMiles(km);
                case StationUnits.milesfeet:
                case StationUnits.feet:
                case StationUnits.stationfeet:
                    return ConvertUnit.MToFeet(km * 1000);
                case StationUnits.inches:
                    return ConvertUnit.MmToInches(km * 1000000);
                case StationUnits.yards:
                    // A yard is three feet.
                    return ConvertUnit.MToFeet(km * 1000) / 3;
                // kilometers and any unlisted unit pass through as km.
                default:
                    return km;
            }
        }

        /// <summary>
        /// The inverse of ToStationUnit. kilometers and any unlisted unit are taken as km.
        /// </summary>
        public static double FromStationUnit(double value, StationUnits unit)
        {
            switch (unit)
            {
                case StationUnits.meters:
                case StationUnits.stationmeters:
                    return value / 1000;
                case StationUnits.miles:
                    return ConvertUnit.MilesToKm(value);
                case StationUnits.milesfeet:
                case StationUnits.feet:
                case StationUnits.stationfeet:
                    return ConvertUnit.FeetToM(value) / 1000;
                case StationUnits.inches:
                    return ConvertUnit.InchesToMm(value) / 1000000;
                case StationUnits.yards:
                    return ConvertUnit.FeetToM(value * 3) / 1000;
                default:
                    return value;
            }
        }

        private string ToText(double km, StationUnits unit, IFormatProvider provider)
        {
            // NaN gives an empty text, and FromText turns empty text back into NaN.
            if (double.IsNaN(km))
                return "";
            double v = ToStationUnit(km, unit);
            double step = 0;
            if (unit == StationUnits.stationfeet) step = 100;
            if (unit == StationUnits.stationmeters) step = 1000;
            // In miles+feet the part after the plus is feet within the mile: 1.7 km is 5577.4 ft,
            // giving "1+0297.4".
            if (unit == StationUnits.milesfeet) step = 5280;
            if (step == 0)
                return String.Format(provider, (unit == StationUnits.kilometers || unit == StationUnits.miles) ? Format : stationformat, v);
            // The sign goes in front, and the split uses the absolute value, so both parts round
            // the same way on either side of zero.
            string sign = v < 0 ? "-" : "";
            v = Math.Abs(v);
            double whole = Math.Floor(v / step);
            string rest = String.Format(provider, stationformat, v - whole * step);
            // the rest gets leading zeros to the width of the step: 45.6 ft is "0+45.6"
            int digits = step == 100 ? 2 : 4;
            if (step == 1000) digits = 3;
            // The current culture may write the decimal point as a comma.
            int point = rest.IndexOfAny(new char[] { '.', ',' });
            // A format without decimals has no point, so the whole text counts as digits.
            if (point < 0) point = rest.Length;
            rest = new string('0', Math.Max(0, digits - point)) + rest;
            return sign + whole.ToString(provider) + "+" + rest;
        }

        private double FromText(string text, StationUnits unit)
        {
            if (string.IsNullOrEmpty(text))
                return double.NaN;
            text = text.Trim();
            // A plus at index 0 does not split, so the whole text goes to Util.ToD.
            int plus = text.IndexOf('+');
            double v;
            if (plus > 0)
            {
                // Any unit other than milesfeet and stationfeet splits by 1000, so "1+200" in feet
                // reads as 1200 ft.
                double step = unit == StationUnits.milesfeet ? 5280 : (unit == StationUnits.stationfeet ? 100 : 1000);
                double whole = Util.ToD(text.Substring(0, plus));
                double rest = Util.ToD(text.Substring(plus + 1));
                // The sign is taken only from a leading minus and applies to both parts: "-1+50"
                // in station feet is -150 ft, not -50.
                v = Math.Abs(whole) * step + rest;
                if (text.StartsWith("-")) v = -v;
            }
            else
                v = Util.ToD(text);
            // The result is km, or NaN for empty text.
            return FromStationUnit(v, unit);
        }

        public override double ToUser(double Value) { return ToStationUnit(Value, Unit.UserStationUnit); }
        public override double ToFile(double Value) { return ToStationUnit(Value, Unit.FileWriteStationUnit); }
        public override double FromUser(double Value) { return FromStationUnit(Value, Unit.UserStationUnit); }
        /// <summary>
        /// Files are written in FileWriteStationUnit but read in ReadWriteStationUnit. These are
        /// separate settings and need not match.
        /// </summary>
        public override double FromFile(double Value) { return FromStationUnit(Value, Unit.ReadWriteStationUnit); }

        public override string ToUserText(double Value) { return ToText(Value, Unit.UserStationUnit, CultureInfo.CurrentCulture); }
        /// <summary>
        /// File text uses the invariant culture, so its decimal point does not follow the machine
        /// settings.
        /// </summary>
        public override string ToFileText(double Value) { return ToText(Value, Unit.FileWriteStationUnit, CultureInfo.InvariantCulture); }
        public override double FromUser(string Value) { return FromText(Value, Unit.UserStationUnit); }
        public override double FromFile(string Value) { return FromText(Value, Unit.ReadWriteStationUnit); }

        public override string UnitLabel() { return Unit.StationUnitLabel(Unit.UserStationUnit); }
        public override string UnitFileLabel() { return Unit.StationUnitLabel(Unit.FileWriteStationUnit); }

        protected override object VirtualClone()
        {
            var clone = new NumericStation();
            CloneElements(clone);
            // stationformat is set apart from CloneElements, so a changed format carries into the
            // clone.
            clone.stationformat = stationformat;
            return clone;
        }

        /// <summary>
        /// Hides the base Clone to return the typed copy.
        /// </summary>
        public new NumericStation Clone()
        {
            return (NumericStation)VirtualClone();
        }
    }
}
