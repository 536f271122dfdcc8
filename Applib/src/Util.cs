/*
 * Static helpers shared by the applets: number and date conversion, WinForms font, layout and
 * screen-visibility helpers, LED image selection, a backward parser for delimited numeric lines,
 * network and process checks, reflection-based creation of every form and control, and CSV
 * writing. Number and date text is read and written with the invariant culture. The numeric
 * parsers return NaN or 0 instead of throwing, so callers must test the result rather than catch.
 * The visibility tests built on isPointVisibleOnAScreen feed DragForm, which moves a form and then
 * brings it back on screen. Help and About dialogs are opened beside their caller through
 * CheckFormVicinity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Xml;

namespace Applets
{
    public static class Util
    {
        /// <summary>
        /// Reads a double whatever the current culture. Each comma becomes a dot first, so "3,25"
        /// gives 3.25, while "1,234.5" turns into "1.234.5" and gives NaN. Any parse failure
        /// returns NaN. s must not be null, since Replace runs before the try.
        /// </summary>
        public static double ToD(this string s)
        {
            s = s.Replace(',', '.');
            try
            {
                return Convert.ToDouble(s, CultureInfo.InvariantCulture);
            }
            catch
            {
                return Double.NaN;
            }
        }
        /// <summary>
        /// Station text such as "12+345.6" loses every '+' and is read by ToD as 12345.6.
        /// </summary>
        public static double StnToD(string s)
        {
            if (s.Contains('+'))
                s = s.Replace("+", ""); ;
            return ToD(s);
        }
        /// <summary>
        /// Reduces a number to its integer part by text. Spaces are removed, a comma becomes a dot
        /// and everything from the first dot is cut, so "1 234,7" becomes "1234" and "-3.9" becomes
        /// "-3", truncating toward zero with no rounding.
        /// </summary>
        private static string IntForm(string s)
        {
            string res = s;
            res = res.Replace(" ", "");
            res = res.Replace(',', '.');
            int p = res.IndexOf('.');
            if (p >= 0)
                res = res.Substring(0, p);
            return res;
        }
        /// <summary>
        /// Tries a plain invariant int parse first, then the IntForm text. If both fail, including
        /// on overflow, the result is 0, which cannot be told from a real zero.
        /// </summary>
        public static int ToI(this string s)
        {
            try
            {
                return int.Parse(s, CultureInfo.InvariantCulture);
            }
            catch { }
            // Reached only when the direct parse fails, e.g. on "7.9" or "1 000", which IntForm
            // turns into "7" and "1000".
            string ss = IntForm(s);
            try
            {
                return int.Parse(ss, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Same two-step parse as ToI for 64-bit values; failures and overflow give 0.
        /// </summary>
        public static Int64 ToL(string s)
        {
            try
            {
                return Int64.Parse(s, CultureInfo.InvariantCulture);
            }
            catch { }
            string ss = IntForm(s);
            try
            {
                return Int64.Parse(ss, CultureInfo.InvariantCulture);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Selects the first item whose ToString matches s exactly and case-sensitively, then also
        /// assigns s to Text. Any exception from that assignment is swallowed.
        /// </summary>
        public static void SetComboBox(ComboBox cbx, string s)
        {
            for (int i = 0; i < cbx.Items.Count; i++)
                if (cbx.Items[i].ToString() == s)
                {
                    cbx.SelectedIndex = i;
                    break;
                }
            try
            {
                cbx.Text = s;
            }
            catch { }
        }
        /// <summary>
        /// Scales the control's font so txt fills 99 percent of its width or height, whichever is
        /// tighter. Example: a 200x40 control measuring 100x20 pixels at 10 pt gives ratios 1.98
        /// and 1.98, so the new size is 19.8 pt. A result under 8 pt is ignored and the font stays
        /// unchanged. An empty or null txt is replaced by a fixed sample text.
        /// </summary>
        public static void AutoFontSize(Control ctrl, string txt)
        {
            if (String.IsNullOrEmpty(txt))
                txt = "XXXXXXXXX.XXX";
            ctrl.SuspendLayout();
            string backup = ctrl.Text;
            // The text is swapped in only to be measured; layout is suspended and backup is put
            // back afterwards.
            ctrl.Text = txt;

            float AvailableHeight = ctrl.Height * .99f;
            float AvailableWidth = ctrl.Width * .99f;

            Font font = ctrl.Font;
            Size size = TextRenderer.MeasureText(ctrl.Text, font);
            float HeightRatio = AvailableHeight / size.Height;
            float WidthRatio = AvailableWidth / size.Width;
            float NewFontSize = font.Size * Math.Min(WidthRatio, HeightRatio);
            if (NewFontSize >= 8)
            {
                font = new Font(font.FontFamily, (float)NewFontSize, font.Style);
                ctrl.Font = font;
            }
            ctrl.Text = backup;
            ctrl.ResumeLayout();
        }
        /// <summary>
        /// Sizes ctrl as above, then gives the same point size to every direct child of container
        /// whose type is exactly Label or TextBox. Each child keeps its own family and style.
        /// Subclasses and nested children are not changed.
        /// </summary>
        public static void AutoFontSize(Control ctrl, string txt, Control container)
        {
            Util.AutoFontSize(ctrl, txt);
            foreach (Control item in container.Controls)
            {
                string name = item.Name;
                if (item.GetType() == typeof(Label) || item.GetType() == typeof(TextBox))
                {
                    item.Font = new Font(item.Font.FontFamily, ctrl.Font.Size, item.Font.Style);
                }
            }
        }
        /// <summary>
        /// Same reading as ToD, but an empty string returns NaN before any parsing.
        /// </summary>
        public static double ToDouble(string value)
        {
            if (value == "")
                return Double.NaN;
            value = value.Replace(',', '.');
            try
            {
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            catch
            {
                return Double.NaN;
            }
        }

        // return a shortened version of the inout string for debug and logging
        public static string DebugString(string value, int count)
        {
            // Example: ("abcdefgh", 3) gives "abc...". A string of at most count characters comes
            // back unchanged.
            if (value.Length <= count)
                return value;
            return value.Substring(0, count) + "...";
        }

        // return a shortened version of the inout string for debug and logging, including chars at the end
        public static string DebugString(string value, int count, int tailCount)
        {
            // count is the total kept length, split between head and tail: ("abcdefghij", 6, 2)
            // gives "abcd ... ij". tailCount must not exceed count, or Substring throws.
            if (value.Length <= count)
                return value;
            return value.Substring(0, count - tailCount) + " ... " + value.Substring(value.Length - tailCount);
        }

        /// <summary>
        /// Same effect as StnToD: every '+' is dropped and the rest is read by ToD.
        /// </summary>
        public static double StringStationToDouble(string value)
        {
            if (value.Contains("+"))
            {
                value = value.Replace("+", "");
            }
            return ToD(value);
        }
        /// <summary>
        /// Writes with the invariant culture, so the decimal separator is a dot regardless of the
        /// user's regional settings.
        /// </summary>
        public static string DoubleToString(double value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// format goes to String.Format, so it must be a composite format with a {0} placeholder.
        /// For example, 1.5 with "{0:F2}" gives "1.50".
        /// </summary>
        public static string DoubleToString(double value, string format)
        {
            return String.Format(CultureInfo.InvariantCulture, format, value);
        }
        /// <summary>
        /// The Metric formats use year-month-day order and the Us formats month/day/year. The
        /// Timing variants add milliseconds. Every parse and print helper below uses these strings.
        /// </summary>
        public static string DateFormatMetric
        {
            get { return "yyyy-MM-dd"; }
        }
        public static string DateFormatUs
        {
            get { return "MM/dd/yyyy"; }
        }
        public static string DateTimeFormatMetric
        {
            get { return "yyyy-MM-dd HH:mm:ss"; }
        }
        public static string DateTimeFormatUs
        {
            get { return "MM/dd/yyyy HH:mm:ss"; }
        }
        public static string DateTimingFormatMetric
        {
            get { return "yyyy-MM-dd HH:mm:ss.fff"; }
        }
        public static string DateTimingFormatUs
        {
            get { return "MM/dd/yyyy HH:mm:ss.fff"; }
        }
        /// <summary>
        /// Each of these six wrappers parses with one fixed format through StringToDateTime, so the
        /// input must match that format exactly. For example, StringIsoToDate accepts only a
        /// four-digit year and two-digit month and day joined by hyphens; on mismatch the current
        /// time comes back.
        /// </summary>
        public static DateTime StringIsoToDate(string dt)
        {
            return StringToDateTime(dt, DateFormatMetric);
        }
        public static DateTime StringUsToDate(string dt)
        {
            return StringToDateTime(dt, DateFormatUs);
        }
        public static DateTime StringIsoToDateTime(string dt)
        {
            return StringToDateTime(dt, DateTimeFormatMetric);
        }
        public static DateTime StringUsToDateTime(string dt)
        {
            return StringToDateTime(dt, DateTimeFormatUs);
        }
        public static DateTime StringIsoToDateTiming(string dt)
        {
            return StringToDateTime(dt, DateTimingFormatMetric);
        }
        public static DateTime StringUsToDateTiming(string dt)
        {
            return StringToDateTime(dt, DateTimingFormatUs);
        }
        /// <summary>
        /// Any parse failure, including null, returns the current time instead of throwing, so a
        /// bad date cannot be told from a valid one. The invariant culture keeps "/" and ":" as
        /// they are written, whatever the current culture's separators.
        /// </summary>
        public static DateTime StringToDateTime(string dt, string format)
        {
            try
            {
                DateTime r;
                r = new DateTime();
                r = DateTime.ParseExact(dt, format, CultureInfo.InvariantCulture);
                return r;
            }
            catch { }
            return DateTime.Now;
        }
        /// <summary>
        /// Printing also uses the invariant culture, so text written by each of these round-trips
        /// through the matching parser above.
        /// </summary>
        public static string DateToStringIso(DateTime dt)
        {
            return dt.ToString(DateFormatMetric, CultureInfo.InvariantCulture);
        }
        public static string DateTimeToStringIso(DateTime dt)
        {
            return dt.ToString(DateTimeFormatMetric, CultureInfo.InvariantCulture);
        }
        public static string DateTimingToStringIso(DateTime dt)
        {
            return dt.ToString(DateTimingFormatMetric, CultureInfo.InvariantCulture);
        }
        public static string DateToStringUs(DateTime dt)
        {
            return dt.ToString(DateFormatUs, CultureInfo.InvariantCulture);
        }
        public static string DateTimeToStringUs(DateTime dt)
        {
            return dt.ToString(DateTimeFormatUs, CultureInfo.InvariantCulture);
        }
        public static string DateTimingToStringUs(DateTime dt)
        {
            return dt.ToString(DateTimingFormatUs, CultureInfo.InvariantCulture);
        }

        #region drawing leds
        /// <summary>
        /// Priority is red, then yellow, then green, otherwise gray: (true, true, false) shows red
        /// and (false, false, false) shows gray.
        /// </summary>
        public static Image GetLedImage(bool redcondition, bool yellowcondition, bool greencondition)
        {
            if (redcondition)
            {
                return Applib.Properties.Resources.LedRed;
            }
            else if (yellowcondition)
            {
                return Applib.Properties.Resources.LedYellow;
            }
            else if (greencondition)
            {
                return Applib.Properties.Resources.LedGreen;
            }
            else
                return Applib.Properties.Resources.LedGray;
        }
        /// <summary>
        /// The two-flag form can only give red, yellow or gray; the one-flag form below can only
        /// give red or gray.
        /// </summary>
        public static Image GetLedImage(bool redcondition, bool yellowcondition)
        {
            return Util.GetLedImage(redcondition, yellowcondition, false);
        }
        public static Image GetLedImage(bool redcondition)
        {
            return Util.GetLedImage(redcondition, false, false);
        }
        /// <summary>
        /// Same priority as GetLedImage, using the ...32 resources.
        /// </summary>
        public static Image GetLedImage32(bool redcondition, bool yellowcondition, bool greencondition)
        {
            if (redcondition)
            {
                return Applib.Properties.Resources.LedRed32;
            }
            else if (yellowcondition)
            {
                return Applib.Properties.Resources.LedYellow32;
            }
            else if (greencondition)
            {
                return Applib.Properties.Resources.LedGreen32;
            }
            else
                return Applib.Properties.Resources.LedGray32;
        }
        /// <summary>
        /// Same priority, using the round resources. MakeTransparent changes the chosen bitmap in
        /// place, and that same object is returned.
        /// </summary>
        public static Image GetLedImageRound(bool redcondition, bool yellowcondition, bool greencondition)
        {
            Bitmap image;
            if (redcondition)
            {
                image = Applib.Properties.Resources.LedRedRound;
            }
            else if (yellowcondition)
            {
                image = Applib.Properties.Resources.LedYellowRound;
            }
            else if (greencondition)
            {
                image = Applib.Properties.Resources.LedGreenRound;
            }
            else
                image = Applib.Properties.Resources.LedGrayRound;
            image.MakeTransparent();
            return image;
        }
        #endregion
        #region Dialogbox box in vicinity
        /// <summary>
        /// Uses a 200-pixel distance.
        /// </summary>
        public static void CheckFormVicinity(Form Mother, Form Child)
        {
            Util.CheckFormVicinity(Mother, Child, 200);
        }
        /// <summary>
        /// Each side is tested on its own. A child whose gap from the mother exceeds Distance is
        /// pulled to 5 pixels off that mother edge; a child that overlaps or sits nearer is left
        /// alone. Example: a mother right edge at 500 and a child left edge at 800 make a 300-pixel
        /// gap, so the child's left becomes 505. The two horizontal tests cannot both fire, because
        /// a child far to the right already has its right edge past the mother's left.
        /// </summary>
        public static void CheckFormVicinity(Form Mother, Form Child, int Distance)
        {
            // check if child is far to the right of mother
            if ((Child.Left - Mother.Right) > Distance)
            {
                Child.Left = Mother.Right + 5;
            }
            // check if child is far to the left of mother
            if ((Mother.Left - Child.Right) > Distance)
            {
                Child.Left = Mother.Left - Child.Width - 5;
            }
            // check if child top is below of mother
            if ((Child.Top - Mother.Bottom) > Distance)
            {
                Child.Top = Mother.Bottom + 5;
            }
            // check if child bottom is above of mother
            if ((Mother.Top - Child.Bottom) > Distance)
            {
                Child.Top = Mother.Top - Child.Height - 5;
            }
        }
        #endregion
        #region Window size
        /// <summary>
        /// Resizes the client area around control. Height is control.Bottom plus 12, and width is
        /// twice the control's horizontal center, so the control ends up centered. Example: a
        /// control at left 100, width 80 and bottom 200 gives ClientSize 280 x 212. Nothing changes
        /// when the form height is already within 10 pixels of that height.
        /// </summary>
        public static void CheckFormSize(Form form, Control control)
        {

            int clienty = control.Bottom + 12; // control is supposed to be at an edge of the form (top)
            //5 pixels of empty space above control and 7 pixels at the bottom illusion of border
            if (Math.Abs(form.Height - clienty) < 10)
            {
                return;
            }
            int clientx = (control.Left + control.Width / 2) * 2;  // center of control is semms to be the center of the form
            form.ClientSize = new Size(clientx, clienty);
        }
        #endregion
        #region Parsing XML nodes
        /// <summary>
        /// A missing node makes SelectSingleNode return null, so InnerText throws. That case, like
        /// an invalid XPath, is rethrown as an Exception naming the xpath, with the original as the
        /// inner exception.
        /// </summary>
        public static string GetXpathInnerText(XmlNode node, string xpath)
        {
            try
            {
                return node.SelectSingleNode(xpath).InnerText;
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("Cannot get {0} from XML node", xpath), e);
            }
        }
        #endregion
        // Parsing Samurai CSV lines
        public static double[] ParseSamuraiLine(string line, char separator, ref int fieldcount)
        {
            // Reads the line from its end toward its start, filling values from the last slot
            // down, so the rightmost field lands in the last element. A fieldcount of 0 means
            // unknown: up to 64 fields are kept and fieldcount is set to the number found, so the
            // caller can pass it back for later lines.
            int i = line.Length - 1;
            double[] values;
            if (fieldcount == 0)
            {
                values = new double[64];
            }
            else
            {
                values = new double[fieldcount];
            }
            int k = values.Length - 1;
            char c;
            // A single trailing separator does not add a field.
            if (i >= 0 && line[i] == separator)
                i--;
            // find groups of decimal separator and digits and minus
            while (i >= 0)
            {
                // When there are more fields than slots, only the rightmost ones are kept.
                if (k < 0)
                    break;
                // Two separators in a row form an empty field and store NaN: "1,,3" gives {1, NaN,
                // 3}.
                if (line[i] == separator)
                {
                    i--;
                    values[k] = Double.NaN;
                    k--;
                    continue;
                }
                // The inner loop collects digits, '.', ',', 'E' and a '-' that is either a leading
                // sign or an exponent sign after 'E', so "-2" and "1.5E-3" stay whole. Lowercase
                // 'e' is not accepted. j counts the characters taken. A separator, '+' or ')' ends
                // the number; any other character ends the whole parse.
                int j = 0;
                bool unknown = false;
                while (i >= 0)
                {
                    c = line[i];
                    if (c == separator)
                        break;
                    if (c == '+') // simulated file uses + as sign
                        break;
                    if (c == ')') // xyz files use a closing parenthesis as sign.
                        break;
                    if (Char.IsDigit(c))
                    {
                        i--;
                        j++;
                    }
                    else if ((c == ',') || (c == '.'))
                    {
                        i--;
                        j++;
                    }
                    else if (c == 'E') // parsing exponent. hope not to parse stations as exponent
                    {
                        i--;
                        j++;
                    }
                    else if (c == '-')
                    {
                        i--;
                        j++;
                        if (i < 0)
                            break;
                        if (line[i] == 'E')
                        {
                            i--;
                            j++;
                        }
                        else
                            break;
                    }
                    else
                    {
                        unknown = true;
                        break;
                    }
                }
                // A text field, or one with no number characters at its right end, stops parsing
                // here, and nothing to its left is read: "id7,1,2" yields only {1, 2} with
                // fieldcount 2.
                if (unknown || j == 0)
                    break;
                try
                {
                    // A dot is the decimal separator, whatever the current culture.
                    values[k] = Convert.ToDouble(line.Substring(i + 1, j), CultureInfo.InvariantCulture);
                }
                catch
                {
                    // A run of accepted characters that still is no number, such as "1.2.3", is
                    // stored as NaN and parsing goes on.
                    values[k] = Double.NaN;
                }
                k--;
                // After a number, signs and parentheses to its left are skipped up to the next
                // separator. If the start of the line or any other character comes first, parsing
                // ends.
                string s = "+-()";
                bool next = false;
                // decimal separator/s preceeding the number has been parsed. ignore them
                while (i >= 0)
                {
                    c = line[i];
                    if (c == separator)
                    {
                        i--;
                        next = true;
                        break;
                    }
                    if (!s.Contains(c))
                        break;
                    i--;
                }
                if (!next)
                    break;
            }
            // Example: "1.5,-2,3" with fieldcount 0 fills slots 61 to 63 with 1.5, -2 and 3 and
            // leaves k at 60. fieldcount then becomes 64 - 60 - 1 = 3, and those three slots are
            // copied out in order.
            if (fieldcount == 0)
            {
                // field count cannot be specified. must parse and determine number of data fields
                fieldcount = values.Length - k - 1;
                if (fieldcount == values.Length)
                {
                    // All 64 slots were filled, so the array is returned as is.
                    return values;
                }
                else
                {
                    double[] value2 = new double[fieldcount];
                    k++;
                    for (int z = 0; z < fieldcount; z++)
                    {
                        value2[z] = values[k];
                        k++;
                    }
                    return value2;
                }
            }
            // so they must be padded with NaN
            while (k >= 0)
            {
                values[k] = Double.NaN;
                k--;
            }
            return values;
        }

        /// <summary>
        /// Strict comparisons treat a point on any edge of a screen's bounds as off screen. A point
        /// counts as visible if it lies inside any one screen.
        /// </summary>
        public static bool isPointVisibleOnAScreen(Point p)
        {
            foreach (Screen s in Screen.AllScreens)
                if (p.X > s.Bounds.Left && p.X < s.Bounds.Right &&
                    p.Y > s.Bounds.Top && p.Y < s.Bounds.Bottom)
                    return true;
            return false;
        }

        /// <summary>
        /// Only the corners (x1, y1) and (x2, y2) are tested, and each may sit on a different
        /// screen.
        /// </summary>
        public static bool isRectangleVisibleOnAScreen(int x1, int x2, int y1, int y2)
        {
            Point p;
            p = new Point(x1, y1);
            if (!isPointVisibleOnAScreen(p)) return false;
            p = new Point(x2, y2);
            if (!isPointVisibleOnAScreen(p)) return false;
            return true;
        }

        /// <summary>
        /// All four corners must be on some screen. Right and Bottom lie one pixel past the form,
        /// so a form flush with a screen's right or bottom edge counts as not fully visible.
        /// </summary>
        public static bool isFormFullyVisible(Form f)
        {
            if (f == null)
            {
                return false;
            }
            return
                isPointVisibleOnAScreen(new Point(f.Left, f.Top)) &&
                isPointVisibleOnAScreen(new Point(f.Right, f.Top)) &&
                isPointVisibleOnAScreen(new Point(f.Left, f.Bottom)) &&
                isPointVisibleOnAScreen(new Point(f.Right, f.Bottom));
        }
        /// <summary>
        /// Tests the midpoints of the four edges and needs at least two on screen. For example, a
        /// form pushed less than half off the left side still has its top, bottom and right
        /// midpoints visible.
        /// </summary>
        public static bool isFormHalfVisible(Form f)
        {
            if (f == null)
            {
                return false;
            }
            // midpoints of the form edges
            int h = 0;
            int w = f.Width / 2;
            int y = f.Height / 2;
            if (isPointVisibleOnAScreen(new Point(f.Left, f.Top + y)))
            {
                h++;
            }
            if (isPointVisibleOnAScreen(new Point(f.Right, f.Top + y)))
            {
                h++;
            }
            if (isPointVisibleOnAScreen(new Point(f.Left + w, f.Top)))
            {
                h++;
            }
            if (isPointVisibleOnAScreen(new Point(f.Left + w, f.Bottom)))
            {
                h++;
            }
            return (h >= 2);
        }
        /// <summary>
        /// Counts visible corners and needs two, so a form hanging off one side of the screen
        /// passes while one edge is still fully shown.
        /// </summary>
        public static bool isFormPartlyVisible(Form f)
        {
            if (f == null)
            {
                return false;
            }
            int v = 0;
            if (isPointVisibleOnAScreen(new Point(f.Left, f.Top)))
            {
                v++;
            }
            if (isPointVisibleOnAScreen(new Point(f.Right, f.Top)))
            {
                v++;
            }
            if (isPointVisibleOnAScreen(new Point(f.Left, f.Bottom)))
            {
                v++;
            }
            if (isPointVisibleOnAScreen(new Point(f.Right, f.Bottom)))
            {
                v++;
            }
            return (v >= 2);
        }
        /// <summary>
        /// Moves the form by the deltas. If fewer than two corners remain on a screen, it jumps to
        /// screen position (20, 20).
        /// </summary>
        public static void DragForm(Form form, int dX, int dY)
        {
            if (form == null)
                return;
            form.Left += dX;
            form.Top += dY;
            if (isFormPartlyVisible(form))
            {
                return;
            }
            // out of screen bounds. put it anywhere visible. this is not connected to mainform
            form.Left = 20;
            form.Top = 20;
        }
        /// <summary>
        /// Uses the looser midpoint test. If that fails and mainform is given, the form is placed
        /// next to mainform: below and centered horizontally, right and centered vertically, above,
        /// then left. The first place whose top-left and bottom-right corners are on screen wins,
        /// otherwise (20, 20). A null mainform leaves the form where the drag put it.
        /// </summary>
        public static void DragForm(Form form, int dX, int dY, Form mainform)
        {
            if (form == null)
                return;
            form.Left += dX;
            form.Top += dY;
            if (isFormHalfVisible(form))
            {
                return;
            }
            // out of screen bounds. put it relative to mainform. must find a suitable place
            if (mainform == null)
            {
                return;
            }
            // try below, right of, above and left of mainform
            int jj, w;
            int ii, h;
            // fifthwidth and fifthheight hold half the form size, and widthtag and heighttag half
            // the mainform size, so leftreferenceX and topreferenceY are the mainform's center.
            // Example: mainform left 100 and width 400 with a form 200 wide give jj = 300 - 100 =
            // 200.
            int fifthwidth = form.Width / 2;
            int fifthheight = form.Height / 2;
            int widthtag = mainform.Width / 2;
            int heighttag = mainform.Height / 2;
            int leftreferenceX = (mainform.Left + widthtag);
            int topreferenceY = (mainform.Top + heighttag);
            jj = leftreferenceX - fifthwidth;
            w = jj + form.Width;
            ii = mainform.Bottom;
            h = ii + form.Height;
            if (isRectangleVisibleOnAScreen(jj, w, ii, h))
            {
                form.Left = jj;
                form.Top = ii;
            }
            else
            {
                jj = mainform.Right;
                w = jj + form.Width;
                ii = topreferenceY - fifthheight;
                h = ii + form.Height;
                if (isRectangleVisibleOnAScreen(jj, w, ii, h))
                {
                    form.Left = jj;
                    form.Top = ii;
                }
                else
                {
                    jj = leftreferenceX - fifthwidth;
                    w = jj + form.Width;
                    ii = mainform.Top - form.Height;
                    h = ii + form.Height;
                    if (isRectangleVisibleOnAScreen(jj, w, ii, h))
                    {
                        form.Left = jj;
                        form.Top = ii;
                    }
                    else
                    {
                        jj = mainform.Left - form.Width;
                        w = jj + form.Width;
                        ii = topreferenceY - fifthheight;
                        h = ii + form.Height;
                        if (isRectangleVisibleOnAScreen(jj, w, ii, h))
                        {
                            form.Left = jj;
                            form.Top = ii;
                        }
                        else
                        {
                            // no way counch
                            form.Left = 20;
                            form.Top = 20;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The sender must be a Control. The new Font keeps family and size and only becomes bold.
        /// </summary>
        public static void SetFontBold(object sender)
        {
            Control label = sender as Control;
            label.Font = new Font(label.Font, FontStyle.Bold);
        }
        /// <summary>
        /// Walks down to leaf controls and makes their fonts regular. A control with children keeps
        /// its own font. A control whose runtime type name is "Label" is skipped, together with its
        /// children.
        /// </summary>
        public static void SetFontNormal(object obj)
        {
            Control label = obj as Control;
            if (label.GetType().Name == "Label")
                return;  // do not yet cover labels
            if (label.Controls.Count > 0)
            {
                foreach (Control label2 in label.Controls)
                    SetFontNormal(label2);
                return;
            }
            label.Font = new Font(label.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Sends one ICMP echo with a 32-byte zero buffer and a 1000 ms timeout. Any exception,
        /// such as a host name that cannot be resolved, counts as no connection.
        /// </summary>
        public static bool CheckInternetConnection(string host)
        {
            try
            {
                System.Net.NetworkInformation.Ping myPing = new System.Net.NetworkInformation.Ping();
                byte[] buffer = new byte[32];
                int timeout = 1000;
                System.Net.NetworkInformation.PingOptions pingOptions = new System.Net.NetworkInformation.PingOptions();
                System.Net.NetworkInformation.PingReply reply = myPing.Send(host, timeout, buffer, pingOptions);
                return (reply.Status == System.Net.NetworkInformation.IPStatus.Success);
            }
            catch (Exception)
            {
                return (false);
            }
        }
        /// <summary>
        /// Pings a fixed public host name.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            return Util.CheckInternetConnection("www.microsoft.com");
        }
        /// <summary>
        /// A malformed url throws from the Uri constructor, outside the try. A request that fails
        /// or exceeds 2000 ms returns false. If the final response address equals the requested
        /// one, ignoring case, the url is good. After a redirect it is still good unless the target
        /// names a 404 or 500 page, so a redirect to ".../404.htm" gives false.
        /// </summary>
        public static bool CheckUrl(string url)
        {
            Uri u = new Uri(url);
            System.Net.WebRequest w = System.Net.WebRequest.Create(u);
            w.Timeout = 2000;
            System.Net.WebResponse z;
            try
            {
                z = w.GetResponse();
            }
            catch (Exception)
            {
                return false;
            }
            string responseUri = z.ResponseUri.ToString();
            z.Close();
            if (String.Compare(responseUri, u.ToString(), true) == 0)
                return true;
            return (responseUri.IndexOf("404.php") <= -1 &&
            responseUri.IndexOf("500.php") <= -1 &&
            responseUri.IndexOf("404.htm") <= -1 &&
            responseUri.IndexOf("500.htm") <= -1);
        }

        /// <summary>
        /// COMBO and TEXT prefixes match in any case, but BOX is tested on the remainder as
        /// written. So "TEXTBOXSPEED" gives "SPEED" and "comboBoxSpeed" gives "BoxSpeed".
        /// </summary>
        public static string StripTypeTextFromControlName(string name)
        {
            string result = name;
            string res = result.ToUpper();
            if (res.StartsWith("COMBO"))
            {
                result = result.Remove(0, 5);
            }
            if (res.StartsWith("TEXT"))
            {
                result = result.Remove(0, 4);
            }
            res = result;
            if (res.StartsWith("BOX"))
            {
                result = result.Remove(0, 3);
            }
            return result;
        }

        // find an array which has all elements initialized
        public static T[] InitializeArray<T>(int length) where T : new()
        {
            // Unlike a bare new T[length], every slot gets its own new T(), so reference-type
            // elements are never null. Length 0 gives an empty array.
            T[] array = new T[length];
            for (int i = 0; i < length; i++)
            {
                array[i] = new T();
            }
            return array;
        }
        /// <summary>
        /// The process name, which has no ".exe", is searched as given, in lower and in upper case.
        /// </summary>
        public static bool IsExeRunning(string exename)
        {
            // lower and upper case
            if (System.Diagnostics.Process.GetProcessesByName(exename).Length != 0)
                return true;
            if (System.Diagnostics.Process.GetProcessesByName(exename.ToLower()).Length != 0)
                return true;
            if (System.Diagnostics.Process.GetProcessesByName(exename.ToUpper()).Length != 0)
                return true;
            return false;
        }
        /// <summary>
        /// The list from GetProcessesByName includes this process, so more than one entry means
        /// another process with the same name is running.
        /// </summary>
        public static bool IsApplicationAlreadyRunning()
        {
            string processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            System.Diagnostics.Process[] processes =
            System.Diagnostics.Process.GetProcessesByName(processName);
            return (processes.Length > 1);
        }

        /// <summary>
        /// True when the folder that SyvoVio.Util.LocalPath returns for the fixed install path
        /// exists. Only the directory is checked, nothing inside it.
        /// </summary>
        public static bool HalconAvailable()
        {
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(SyvoVio.Util.LocalPath("C:\\Program Files\\MVTec"));
            return (di.Exists);
        }

        /// <summary>
        /// Same directory-existence test for another fixed install folder.
        /// </summary>
        public static bool PavemetricAvailable()
        {
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(SyvoVio.Util.LocalPath("C:\\Program Files\\Pavemetrics"));
            return (di.Exists);
        }

        /// <summary>
        /// Returns concrete, non-abstract classes assignable to type, including type itself when it
        /// is concrete. The filter runs lazily as the result is enumerated.
        /// </summary>
        public static IEnumerable<Type> GetDescendantsOfType(System.Reflection.Assembly assembly, Type type)
        {
            return assembly.GetTypes().Where(t => type.IsAssignableFrom(t) && t.IsClass && !t.IsAbstract);
        }

        /// <summary>
        /// An iterator: nothing is created until it is enumerated, and each step builds one new
        /// instance through the parameterless constructor. A type that cannot be built, for example
        /// one without such a constructor, is logged and skipped. A null assembly means the
        /// assembly holding this code.
        /// </summary>
        public static IEnumerable<Control> GetControls(System.Reflection.Assembly assembly)
        {
            if (assembly == null) assembly = System.Reflection.Assembly.GetExecutingAssembly();
            foreach (Type type in GetDescendantsOfType(assembly, typeof(Control)))
            {
                Control instance = null;
                try
                {
                    instance = Activator.CreateInstance(type) as Control;
                    // Name is read through reflection only to be logged.
                    object nameInstance = type.GetProperty("Name").GetValue(instance);
                    SyvoVio.Logger.I.WriteDebug("Control {0} Name=\"{1}\" ", type.Name, nameInstance);
                }
                catch (Exception ex)
                {
                    SyvoVio.Logger.I.WriteError("Control {0}: {1}", type.Name, ex.Message);
                }
                if (instance != null)
                    yield return instance;
                instance = null;
            }
        }

        /// <summary>
        /// Same lazy create, log and skip pattern as GetControls, applied to forms.
        /// </summary>
        public static IEnumerable<Form> GetForms(System.Reflection.Assembly assembly)
        {
            if (assembly == null) assembly = System.Reflection.Assembly.GetExecutingAssembly();
            foreach (Type type in GetDescendantsOfType(assembly, typeof(Form)))
            {
                // This form is instantiated only for the PELTATIA, Trigger and DMI identities.
                if (type.Name == "EncoderInterface")
                {
                    if (App.Identity != "PELTATIA" && App.Identity != "Trigger" && App.Identity != "DMI")
                    {
                        continue;   // exclude tachonetic encoder form
                    }
                }
                Form instance = null;
                try
                {
                    instance = Activator.CreateInstance(type) as Form;
                    if (instance != null)
                    {
                        object nameInstance = type.GetProperty("Name").GetValue(instance);
                        SyvoVio.Logger.I.WriteDebug("Form {0} Name=\"{1}\" ", type.Name, nameInstance);
                    }
                }
                catch (Exception ex)
                {
                    SyvoVio.Logger.I.WriteError("Form {0}: {1}", type.Name, ex.Message);
                }
                if (instance != null)
                    yield return instance;
                instance = null;
            }
        }

        /// <summary>
        /// Looks for Help\{Identity}_{UserLanguage}.rtf under the startup path, then for the
        /// English file, and returns "" when neither exists. For example, identity "DMI" with
        /// language "French" tries "DMI_French.rtf", then "DMI_English.rtf".
        /// </summary>
        public static string HelpFileName()
        {
            string filename = App.StartupPath + @"\Help\" + App.Identity + "_" + Command.UserLanguage + ".rtf";
            if (System.IO.File.Exists(filename))
            {
                return filename;
            }
            else
            {
                filename = App.StartupPath + @"\Help\" + App.Identity + "_" + "English" + ".rtf";
                if (System.IO.File.Exists(filename))
                {
                    return filename;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Nothing opens without a help file. Otherwise the help window is shown owned by caller,
        /// moved near it and kept on top.
        /// </summary>
        public static void HelpMenu_Click(Form caller)
        {
            string filename = Applets.Util.HelpFileName();
            if (filename == "")
                return;
            Help o = new Help(filename);
            if (o == null)
                return;
            o.Show(caller);
            Applets.Util.CheckFormVicinity(caller, o);
            o.TopMost = true;
        }

        /// <summary>
        /// Shows the About box owned by caller, moves it near caller, fits its client size around
        /// its buttonClose and keeps it on top.
        /// </summary>
        public static void AboutMenu_Click(Form caller)
        {
            About o = new About();
            if (o == null)
                return;
            o.Show(caller);
            Applets.Util.CheckFormVicinity(caller, o);
            Applets.Util.CheckFormSize(o, o.buttonClose);
            o.TopMost = true;
        }

        /// <summary>
        /// CreateDisabledImage gives the grayed look of disabled tool strip items. The result is
        /// copied into a new Bitmap of the same size.
        /// </summary>
        public static Bitmap ColorToGray(Bitmap bitmap)
        {
            Image disabledicon = ToolStripRenderer.CreateDisabledImage((Bitmap)bitmap);
            return new Bitmap(disabledicon, new System.Drawing.Size(disabledicon.Width, disabledicon.Height));
        }
        /// <summary>
        /// The input is first copied into a Bitmap, so any Image type can be passed.
        /// </summary>
        public static Image ColorToGray(Image image)
        {
            Bitmap imageconv = new Bitmap(image, new System.Drawing.Size(image.Width, image.Height));
            Image disabledicon = ToolStripRenderer.CreateDisabledImage((Bitmap)imageconv);
            return disabledicon;
        }
        /// <summary>
        /// The grayed bitmap becomes a new Icon through its HICON handle.
        /// </summary>
        public static Icon ColorToGray(Icon icon)
        {
            Bitmap iconconv = icon.ToBitmap();
            Image disabledicon = ToolStripRenderer.CreateDisabledImage((Bitmap)iconconv);
            Bitmap graybitmap = new Bitmap(disabledicon, new System.Drawing.Size(disabledicon.Width, disabledicon.Height));
            return System.Drawing.Icon.FromHandle(graybitmap.GetHicon());
        }

        public static void WriteCsvLine(System.IO.StreamWriter stream, List<Object> values)
        {
            // Every value is written as its invariant text; a value with a quote is quoted, its
            // quotes doubled.
            var cellsOfThisLine = values.Select(value => Convert.ToString(value, CultureInfo.InvariantCulture)).Select(value => (value.Contains('"') || QuoteNeeded(value) ? "\"" + value.Replace("\"", "\"\"") + "\"" : value));
            // Cells are joined by commas, and the line ends with the writer's newline.
            stream.WriteLine(String.Join(",", cellsOfThisLine));
        }
        /// <summary>
        /// Decides whether a cell needs quotes. Blank text (line breaks count as blanks), "NaN" and
        /// "Infinity" stay bare, as does text without a comma that starts with a digit, '+' or '-'.
        /// Everything else is quoted. Example: "12.5" and "-3" stay bare, "1,5" and "abc" are
        /// quoted, and a null value, which Convert.ToString turns into "", stays empty.
        /// </summary>
        private static bool QuoteNeeded(string value)
        {
            bool containscomma = value.Contains(',');
            string temp = value.Replace('\n', ' ').Replace('\r', ' ');
            string temo = temp.Trim();
            bool noncontributing = (temp.All(c => c == ' ') || string.IsNullOrEmpty(temp) || temp == "NaN" || temp == "Infinity");
            // convert carriege returns and linefeeds to blanks and check for no printable character
            if (noncontributing == true) // value is empty, none or NaN
                return false;
            if (!containscomma && (temo.Length > 0 && (char.IsNumber(temo[0]) || temo[0] == '+' || temo[0] == '-')))
                return false;
            return true;
        }
        /// <summary>
        /// Handy function from StackOverflow to update UI from a different thread
        /// </summary>
        /// <param name="control"></param>
        /// <param name="action"></param>
        public static void InvokeIfRequired(Control control, MethodInvoker action)
        {
            // Control.Invoke blocks the calling thread until the UI thread has run action. On the
            // UI thread, action runs directly.
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action.Invoke();
            }
        }
        #region Tooltip
        // set tooltip to root control and all controls inside it.
        private static void SetTipRecurse(ToolTip toolTip, Control control, string tip)
        {
            // Sets the same tip on the control and, depth first, on every nested child, so
            // hovering any part of a composite control shows it.
            toolTip.SetToolTip(control, tip);
            foreach (Control childControl in control.Controls)
                SetTipRecurse(toolTip, childControl, tip);
        }
        public static void SetTooltip(this System.Windows.Forms.ToolTip toolTip, UserControl control, string TipText)
        {
            // TipText is first passed through App.DataBaseText.GetLocalizedText.
            SetTipRecurse(toolTip, control, App.DataBaseText.GetLocalizedText(TipText));
        }
        public static void SetTooltip(this System.Windows.Forms.ToolTip toolTip, UserControl control)
        {
            // Reuses the tip already set on the control itself and spreads it to all its children.
            // A control without one is left as is.
            string TipText = toolTip.GetToolTip(control);
            if (String.IsNullOrEmpty(TipText))
                return;
            SetTipRecurse(toolTip, control, TipText);
        }
        #endregion
    }
}
