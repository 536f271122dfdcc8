using System;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// The map's zoom level, kept between Map.ZoomMin and Map.ZoomMax and stored with the applet.
    /// </summary>
    public partial class GPSMapSetup : Form
    {
        public GPSMapSetup()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this, toolTip1);
            // Setting Minimum and Maximum may move the control's value and raise ValueChanged,
            // which overwrites Map.Zoom; hence the save and restore.
            double zoom = Map.Zoom;
            numericUpDownZoom.Minimum = (decimal)Map.ZoomMin;
            numericUpDownZoom.Maximum = (decimal)Map.ZoomMax;
            Map.Zoom = zoom;
            App.DataBase.LoadPara(Name, "Zoom", ref Map.Zoom);
            // Value throws outside Minimum..Maximum, so a stored zoom is clamped first.
            Map.Zoom = Math.Min(Math.Max(Map.Zoom, Map.ZoomMin), Map.ZoomMax);
            numericUpDownZoom.Value = (decimal)Map.Zoom;
        }

        private void MapSetup_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
        }

        private void MapSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            App.DataBase.SaveForm(this);
            App.DataBase.SavePara(Name, "Zoom", Map.Zoom);
            if (e.CloseReason != CloseReason.UserClosing) return;
            // A user close only hides the form.
            e.Cancel = true;
            Hide();
            Messages.ReleaseFocus();
        }

        public void Terminate()
        {
        }

        private void numericUpDownZoom_ValueChanged(object sender, EventArgs e)
        {
            Map.Zoom = (double)numericUpDownZoom.Value;
            if (GPSApplet.Map != null) GPSApplet.Map.panelMap.Invalidate();
        }
    }
}
