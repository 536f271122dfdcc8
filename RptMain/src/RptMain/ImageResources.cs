using System;
using System.Drawing;
using System.Windows.Forms;

namespace RptMain
{
    /// <summary>
    /// The status LEDs of the panels: small discs, one per colour name, in one image list.
    /// </summary>
    public class ImageResources
    {
        static readonly string[] names = { "green", "grey", "blue", "orange", "red" };
        static readonly Color[] colors = { Color.LimeGreen, Color.Gray, Color.RoyalBlue, Color.Orange, Color.Red };

        ImageList smallCircleImageList;

        public ImageResources()
        {
            smallCircleImageList = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
            foreach (var color in colors)
            {
                var bmp = new Bitmap(16, 16);
                using (var g = Graphics.FromImage(bmp))
                using (var brush = new SolidBrush(color))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.FillEllipse(brush, 2, 2, 12, 12);
                }
                smallCircleImageList.Images.Add(bmp);
            }
        }

        /// <summary> Index of the named colour in the image list; an unknown name gives grey </summary>
        public int getCircleImageColorIndex(string color)
        {
            int index = Array.IndexOf(names, color);
            return index < 0 ? 1 : index;
        }

        public ImageList getSmallCircleImageList()
        {
            return smallCircleImageList;
        }
    }
}
