/*
 * Shows one sensor's readings in a form whose label text is built once from the given info; the
 * values don't refresh while the form is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace RptMain.Controls
{
    public partial class GocatorControlDetail : Form
    {
        /// <summary>
        /// The info is read only here, so later changes to it never reach the label.
        /// </summary>
        public GocatorControlDetail(global::Gocator.SensorInfo info)
        {
            InitializeComponent();
            // Set after InitializeComponent, so it replaces any icon the designer code assigns.
            Icon = global::RptMain.Properties.Resources.favicon;

            // Distance is 300 minus MiddleValue (120 gives 180). SpotRatio is scaled by 100 to one
            // decimal (0.4567 shows 45.7).
            this.label1.Text =
                $"IP AddressX:       {info.IpAddr.Trim()}\n" +
                $"Temperature [mC]:  {info.Temperature}\n" +
                $"Position [mm]:     {info.PositionMm}\n" +
                $"Distance [mm]:     {300 - info.MiddleValue}\n" +
                $"Middle Value [mm]: {info.MiddleValue}\n" +
                $"Spot Ratio [%]:    {100 * info.SpotRatio:F1}";
        }
    }
}
