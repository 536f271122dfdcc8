namespace Applets
{
    /// <summary>
    /// Conversions between the metric units the programs hold and the US units they can show.
    /// </summary>
    public static class ConvertUnit
    {
        /// <summary>
        /// A foot is exactly 0.3048 m, so this is about 3.2808 feet per metre.
        /// </summary>
        const double FeetPerMeter = 1 / 0.3048;
        const double KmPerMile = 1.609344;
        const double MmPerInch = 25.4;
        const double KpaPerPsi = 6.894757293168;

        /// <summary>
        /// 100 °C is 212 °F; -40 is the same on both scales.
        /// </summary>
        public static double CToF(double c) { return c * 9 / 5 + 32; }
        public static double FToC(double f) { return (f - 32) * 5 / 9; }
        public static double kPaToPsi(double kpa) { return kpa / KpaPerPsi; }
        public static double PsiTokPa(double psi) { return psi * KpaPerPsi; }
        /// <summary>
        /// A mil is 0.001 inch, 25.4 microns, so the mm-per-inch factor serves here: 254 microns is
        /// 10 mils.
        /// </summary>
        public static double MicronsToMils(double microns) { return microns / MmPerInch; }
        public static double MilsToMicrons(double mils) { return mils * MmPerInch; }
        public static double MmToInches(double mm) { return mm / MmPerInch; }
        public static double InchesToMm(double inches) { return inches * MmPerInch; }
        public static double MToFeet(double m) { return m * FeetPerMeter; }
        public static double FeetToM(double feet) { return feet / FeetPerMeter; }
        /// <summary>
        /// Area and volume scale by the square and the cube of the factor: 1 m² is about 10.764
        /// ft².
        /// </summary>
        public static double SquareMToSquareFeet(double m2) { return m2 * FeetPerMeter * FeetPerMeter; }
        public static double SquareFeetToSquareM(double ft2) { return ft2 / (FeetPerMeter * FeetPerMeter); }
        public static double CubicMToCubicFeet(double m3) { return m3 * FeetPerMeter * FeetPerMeter * FeetPerMeter; }
        public static double CubicFeetToCubicM(double ft3) { return ft3 / (FeetPerMeter * FeetPerMeter * FeetPerMeter); }
        /// <summary>1 m/km is 63.36 in/mile</summary>
        public static double MeterPerKmToInPerMile(double mPerKm) { return mPerKm * 1000 / MmPerInch * KmPerMile; }
        /// <summary>
        /// The reverse of the above: 63.36 in/mile is 1 m/km.
        /// </summary>
        public static double InPerMileToMeterPerKm(double inPerMile) { return inPerMile / KmPerMile * MmPerInch / 1000; }
        public static double KphToMph(double kph) { return kph / KmPerMile; }
        public static double MphToKph(double mph) { return mph * KmPerMile; }
        public static double KmToMiles(double km) { return km / KmPerMile; }
        public static double MilesToKm(double miles) { return miles * KmPerMile; }
    }
}
