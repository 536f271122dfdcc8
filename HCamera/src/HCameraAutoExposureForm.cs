using System;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// Auto exposure settings: the exposure time and gain limits (held within the camera's ranges
    /// of exposure and gain), the brightness wanted, the horizon above which the image is not
    /// measured, the locks and the gamma table; and the exposure, gain and brightness the auto
    /// exposure last reported. Apply hands the settings to the grab thread.
    /// </summary>
    public partial class HCameraAutoExposureForm : Form
    {
        public HCameraAutoExposureForm()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this);
            CameraAutoExposureParameters p = CameraAutoExposureParameters.I;
            checkBoxActive.Checked = p.AutoExposureActive;
            numericUpDownMinExposure.Value = (decimal)p.MinExposureTime;
            numericUpDownMidExposure.Value = (decimal)p.MidExposureTime;
            numericUpDownMaxExposure.Value = (decimal)p.MaxExposureTime;
            numericUpDownMinGain.Value = (decimal)p.MinGain;
            numericUpDownMaxGain.Value = (decimal)p.MaxGain;
            checkBoxLockExposure.Checked = p.LockExposure;
            checkBoxLockGain.Checked = p.LockGain;
            numericUpDownBrightness.Value = (decimal)p.DesiredBrightness;
            numericUpDownHorizon.Value = (decimal)p.Horizon;
            checkBoxGamma.Checked = p.GammaCorrection;
            numericUpDownGamma.Value = (decimal)p.GammaCorrectionValue;
        }

        private void AutoExposureForm_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
        }

        private void AutoExposureForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            App.DataBase.SaveForm(this);
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            Hide();
            Messages.ReleaseFocus();
        }

        /// <summary>
        /// The camera's range of a parameter key; exposure and video gain bound their limits here.
        /// </summary>
        public void SetRange(string key, double min, double max)
        {
            if (key == "exposure")
            {
                SetRange(numericUpDownMinExposure, min, max);
                SetRange(numericUpDownMidExposure, min, max);
                SetRange(numericUpDownMaxExposure, min, max);
            }
            else if (key == "video_gain")
            {
                SetRange(numericUpDownMinGain, min, max);
                SetRange(numericUpDownMaxGain, min, max);
            }
        }

        private static void SetRange(NumericUpDown control, double min, double max)
        {
            control.Maximum = (decimal)max;
            control.Minimum = (decimal)min;
        }

        public void buttonApply_Click(object sender, EventArgs e)
        {
            CameraAutoExposureParameters p = CameraAutoExposureParameters.I;
            p.AutoExposureActive = checkBoxActive.Checked;
            p.MinExposureTime = (double)numericUpDownMinExposure.Value;
            p.MidExposureTime = (double)numericUpDownMidExposure.Value;
            p.MaxExposureTime = (double)numericUpDownMaxExposure.Value;
            p.MinGain = (double)numericUpDownMinGain.Value;
            p.MaxGain = (double)numericUpDownMaxGain.Value;
            p.LockExposure = checkBoxLockExposure.Checked;
            p.LockGain = checkBoxLockGain.Checked;
            p.DesiredBrightness = (double)numericUpDownBrightness.Value;
            p.Horizon = (double)numericUpDownHorizon.Value;
            p.GammaCorrection = checkBoxGamma.Checked;
            p.GammaCorrectionValue = (double)numericUpDownGamma.Value;
            CameraHalcon camera = HCameraApplet.Display.Camera as CameraHalcon;
            if (camera != null)
                camera.SetFramegrabberAutoExposureParameters(p);
        }

        /// <summary>
        /// Called by the auto exposure on the grab thread after each image it measured.
        /// </summary>
        public void AutoExposureUpdate(bool change, double exposureTime, double gain, double brightness, string text)
        {
            if (!IsHandleCreated)
                return;
            BeginInvoke((MethodInvoker)delegate
            {
                labelExposureNow.Text = exposureTime.ToString("0");
                labelGainNow.Text = gain.ToString("0.0");
                labelBrightnessNow.Text = brightness.ToString("0.0");
                labelText.Text = text;
            });
        }
    }
}
