using System;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// Sensor setup (SetupParameters): geometry, automatic gain, exposure and white, IMU, safe
    /// speed, longitudinal offset, disk space warning and licence code. ParametersChanged is set
    /// when OK changed a value; the display then writes the configuration and initialises the
    /// sensors again.
    /// </summary>
    public partial class PELTATIASetup : Form
    {
        public bool ParametersChanged = false;

        public PELTATIASetup()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this, toolTip1);
        }

        private void Setup_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
        }

        private void Setup_FormClosing(object sender, FormClosingEventArgs e)
        {
            App.DataBase.SaveForm(this);
            Messages.ReleaseFocus();
        }

        public void Terminate()
        {
        }

        private void Setup_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hiding, so the fields are filled only on showing. Every
            // showing then reflects SetupParameters and drops any edits left from a Cancel.
            if (!Visible) return;
            // Reset on each showing, so an OK from an earlier showing is not reported again.
            ParametersChanged = false;
            SetupParameters p = SetupParameters.I;
            textBoxSensorDistance.Text = p.SensorDistance.UserText;
            labelSensorDistanceUnit.Text = p.SensorDistance.UnitLabel();
            textBoxPixelOverlap.Text = p.PixelOverlap.ToString();
            textBoxSensorAngle.Text = Util.DoubleToString(p.SensorAngle);
            textBoxElevationLeft.Text = Util.DoubleToString(p.SensorElevationLeft);
            textBoxElevationRight.Text = Util.DoubleToString(p.SensorElevationRight);
            textBoxSafeSpeed.Text = p.SafeSpeed.UserText;
            labelSafeSpeedUnit.Text = p.SafeSpeed.UnitLabel();
            textBoxLongitudinalOffset.Text = p.LongitudinalOffset.UserText;
            labelLongitudinalOffsetUnit.Text = p.LongitudinalOffset.UnitLabel();
            textBoxDiskSpaceWarning.Text = p.DiskSpaceWarning.ToString();
            textBoxLicenseCode.Text = p.LicenseCode;
            checkBoxAGC.Checked = p.EnableAGC;
            checkBoxAEC.Checked = p.EnableAEC;
            checkBoxAWC.Checked = p.EnableAWC;
            checkBoxIMU.Checked = p.EnableIMU;
            textBoxImuRange.Text = p.ImuRange.ToString();
            textBoxImuLeftID.Text = p.ImuLeftID;
            textBoxImuRightID.Text = p.ImuRightID;
        }

        /// <summary>
        /// The elevations are the sensor rows where the laser line lies on the road below.
        /// </summary>
        private void buttonDetect_Click(object sender, EventArgs e)
        {
            double left = Util.ToDouble(textBoxElevationLeft.Text);
            double right = Util.ToDouble(textBoxElevationRight.Text);
            // The current text values go in as the starting rows. The detected rows come back in
            // the same two variables and are shown with one decimal.
            PELTATIALcms.DetectProfilePositions(ref left, ref right);
            textBoxElevationLeft.Text = Util.DoubleToString(left, "{0:0.0}");
            textBoxElevationRight.Text = Util.DoubleToString(right, "{0:0.0}");
        }

        /// <summary>
        /// One string holding every setting, used to tell whether OK changed anything. A setting
        /// missing from this string is never saved when it is the only one changed.
        /// </summary>
        private static string Values()
        {
            SetupParameters p = SetupParameters.I;
            return string.Join(";", p.SensorDistance.DefaultText, p.PixelOverlap, p.SensorAngle, p.SensorElevationLeft, p.SensorElevationRight,
                p.EnableAGC, p.EnableAEC, p.EnableAWC, p.EnableIMU, p.ImuRange, p.ImuLeftID, p.ImuRightID,
                p.SafeSpeed.DefaultText, p.LongitudinalOffset.DefaultText, p.DiskSpaceWarning, p.LicenseCode);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            SetupParameters p = SetupParameters.I;
            // Must be taken before any field below is written, or the comparison sees the new
            // values on both sides.
            string before = Values();
            p.SensorDistance.UserText = textBoxSensorDistance.Text;
            p.SensorDistance.Crop();
            p.PixelOverlap = Util.ToI(textBoxPixelOverlap.Text);
            p.SensorAngle = Util.ToDouble(textBoxSensorAngle.Text);
            p.SensorElevationLeft = Util.ToDouble(textBoxElevationLeft.Text);
            p.SensorElevationRight = Util.ToDouble(textBoxElevationRight.Text);
            p.SafeSpeed.UserText = textBoxSafeSpeed.Text;
            p.SafeSpeed.Crop();
            p.LongitudinalOffset.UserText = textBoxLongitudinalOffset.Text;
            p.LongitudinalOffset.Crop();
            p.DiskSpaceWarning = Util.ToI(textBoxDiskSpaceWarning.Text);
            // The IDs and the licence code are trimmed before comparing, so added spaces alone
            // never count as a change.
            p.LicenseCode = textBoxLicenseCode.Text.Trim();
            p.EnableAGC = checkBoxAGC.Checked;
            p.EnableAEC = checkBoxAEC.Checked;
            p.EnableAWC = checkBoxAWC.Checked;
            p.EnableIMU = checkBoxIMU.Checked;
            p.ImuRange = Util.ToI(textBoxImuRange.Text);
            p.ImuLeftID = textBoxImuLeftID.Text.Trim();
            p.ImuRightID = textBoxImuRightID.Text.Trim();
            // Save runs only when the joined values differ, so OK with nothing changed writes
            // nothing and leaves ParametersChanged false.
            ParametersChanged = Values() != before;
            if (ParametersChanged)
            {
                p.Save();
            }
        }
    }
}
