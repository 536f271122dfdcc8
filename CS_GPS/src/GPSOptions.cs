using System;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// What a run leaves beside its data: a GPX track with a point every GpxInterval, and for a
    /// roughness run the GPS altitudes (ALT) every AltitudeInterval and the elevation-corrected
    /// profiles (EWP). The values are read by the applet on the message thread, so they are kept
    /// in fields and the controls only edit them.
    /// </summary>
    public partial class GPSOptions : Form
    {
        public bool SaveGpx = true;
        public bool SaveAltitude = false;
        public bool SaveEwp = false;
        public NumericMeter GpxInterval = new NumericMeter(10.0);
        public NumericMeter AltitudeInterval = new NumericMeter(1.0);

        public GPSOptions()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this, toolTip1);
        }

        public void LoadControls()
        {
            SaveGpx = App.DataBase.LoadBool(Name, "SaveGpx", SaveGpx);
            SaveAltitude = App.DataBase.LoadBool(Name, "SaveAltitude", SaveAltitude);
            SaveEwp = App.DataBase.LoadBool(Name, "SaveEwp", SaveEwp);
            App.DataBase.LoadPara(Name, "GpxInterval", GpxInterval);
            App.DataBase.LoadPara(Name, "AltitudeInterval", AltitudeInterval);
            checkBoxGpx.Checked = SaveGpx;
            checkBoxAltitude.Checked = SaveAltitude;
            checkBoxEwp.Checked = SaveEwp;
            textBoxGpxInterval.Text = GpxInterval.UserText;
            textBoxAltitudeInterval.Text = AltitudeInterval.UserText;
            labelGpxUnit.Text = GpxInterval.UnitLabel();
            labelAltitudeUnit.Text = AltitudeInterval.UnitLabel();
        }

        private void Options_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
        }

        private void Options_FormClosing(object sender, FormClosingEventArgs e)
        {
            App.DataBase.SaveForm(this);
            SaveGpx = checkBoxGpx.Checked;
            SaveAltitude = checkBoxAltitude.Checked;
            SaveEwp = checkBoxEwp.Checked;
            GpxInterval.UserText = textBoxGpxInterval.Text;
            AltitudeInterval.UserText = textBoxAltitudeInterval.Text;
            App.DataBase.SavePara(Name, "SaveGpx", SaveGpx);
            App.DataBase.SavePara(Name, "SaveAltitude", SaveAltitude);
            App.DataBase.SavePara(Name, "SaveEwp", SaveEwp);
            App.DataBase.SavePara(Name, "GpxInterval", GpxInterval);
            App.DataBase.SavePara(Name, "AltitudeInterval", AltitudeInterval);

            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
            Messages.ReleaseFocus();
        }

        public void Terminate()
        {
        }
    }
}
