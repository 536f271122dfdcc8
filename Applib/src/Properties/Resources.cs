using System.Drawing;
using System.Drawing.Drawing2D;

namespace Applib.Properties
{
    /// <summary>
    /// The LED images: a plain disc of the named colour, 16 pixels, 32 pixels, and on a white
    /// ground (the "Round" ones, whose corner colour MakeTransparent takes out). Each property
    /// returns a new bitmap.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// Fills a circle at 1,1 of width size-3, which leaves a margin of one pixel at the top
        /// left and two at the bottom right. At 16 pixels the disc is 13 wide.
        /// </summary>
        private static Bitmap Disc(Color color, int size, Color ground)
        {
            Bitmap bitmap = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(color))
            {
                // The antialiased rim mixes the disc colour with this ground, so the Round images
                // have a white-tinted edge.
                g.Clear(ground);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillEllipse(brush, 1, 1, size - 3, size - 3);
            }
            return bitmap;
        }

        /// <summary>
        /// Each getter draws a new bitmap, which the caller owns and disposes.
        /// </summary>
        public static Bitmap LedRed { get { return Disc(Color.Red, 16, Color.Transparent); } }
        public static Bitmap LedYellow { get { return Disc(Color.Yellow, 16, Color.Transparent); } }
        public static Bitmap LedGreen { get { return Disc(Color.Lime, 16, Color.Transparent); } }
        public static Bitmap LedGray { get { return Disc(Color.Gray, 16, Color.Transparent); } }
        public static Bitmap LedRed32 { get { return Disc(Color.Red, 32, Color.Transparent); } }
        public static Bitmap LedYellow32 { get { return Disc(Color.Yellow, 32, Color.Transparent); } }
        public static Bitmap LedGreen32 { get { return Disc(Color.Lime, 32, Color.Transparent); } }
        public static Bitmap LedGray32 { get { return Disc(Color.Gray, 32, Color.Transparent); } }
        public static Bitmap LedRedRound { get { return Disc(Color.Red, 16, Color.White); } }
        public static Bitmap LedYellowRound { get { return Disc(Color.Yellow, 16, Color.White); } }
        public static Bitmap LedGreenRound { get { return Disc(Color.Lime, 16, Color.White); } }
        public static Bitmap LedGrayRound { get { return Disc(Color.Gray, 16, Color.White); } }
    }
}
