/*
 * Holds static map settings shared by the applet: tile provider and cache mode, the default zoom
 * and its limits, two IRI limits, and colours for idle, bad, medium and good.
 */
namespace Applets
{
    public static class Map
    {
        public static string Provider = "OpenStreetMap";
        public static string Mode = "ServerAndCache";
        public static double Zoom = 10.0;
        public static double ZoomMin = 2.0;
        public static double ZoomMax = 18.0;

        public static NumericIRI IriLimit1 = new NumericIRI(1.5);
        public static NumericIRI IriLimit2 = new NumericIRI(3);

        /// <summary>
        /// Colours are stored as ARGB integers.
        /// </summary>
        public static int ColorIdle = System.Drawing.Color.LightGray.ToArgb();
        public static int ColorBad = System.Drawing.Color.Red.ToArgb();
        public static int ColorMedium = System.Drawing.Color.Yellow.ToArgb();
        public static int ColorGood = System.Drawing.Color.Green.ToArgb();
    };
}
