using System;
using System.Drawing;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// A label showing a station in the user's unit: Numeric (a NumericStation when null) gives
    /// the text and the unit label. With AutoFontSize the font is made as large as the label's
    /// height allows.
    /// </summary>
    public class NumericLabel : Label
    {
        public bool AutoFontSize { get; set; }
        public bool HideUnitLabel { get; set; }
        public INumeric Numeric { get; set; }

        public void SetDmiInMeter(double meter)
        {
            INumeric numeric = Numeric ?? new NumericStation();
            numeric.Default = meter / 1000;
            Text = double.IsNaN(meter) ? "" : HideUnitLabel ? numeric.UserText : numeric.UserText + " " + numeric.UnitLabel();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (AutoFontSize)
                FitFont();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (AutoFontSize)
                FitFont();
        }

        private void FitFont()
        {
            if (Text.Length == 0 || Width < 10 || Height < 10)
                return;
            float size = Height * 0.6f;
            using (Graphics g = CreateGraphics())
            {
                while (size > 6)
                {
                    using (Font font = new Font(Font.FontFamily, size, Font.Style, GraphicsUnit.Pixel))
                    {
                        if (g.MeasureString(Text, font).Width <= Width)
                            break;
                    }
                    size -= 1;
                }
            }
            if (Math.Abs(Font.Size - size) > 0.5f || Font.Unit != GraphicsUnit.Pixel)
                Font = new Font(Font.FontFamily, size, Font.Style, GraphicsUnit.Pixel);
        }
    }
}
