using System;
using System.Windows.Forms;
using SyvoVio;

namespace Applets
{
    /// <summary>
    /// Setup of the camera: Search lists the cameras the acquisition interfaces find; the one
    /// chosen, with its trigger input and image size, is saved and opened in place of the camera
    /// before. The sensor size is filled in by the camera when it opens.
    /// </summary>
    public partial class HCameraSetup : Form
    {
        public HCameraSetup()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this);
            CameraSetupParameters setup = HCameraApplet.PersistedCameraSetupParameters;
            // The list stays empty until Search runs, so the saved camera is shown as text in the
            // same "System  Device" form that comboBoxCamera_Format gives the items.
            comboBoxCamera.Text = setup.System + "  " + setup.Device;
            checkBoxExternalTrigger.Checked = setup.ExternalTrigger == "true";
            numericUpDownLineIn.Value = setup.LineIn;
            textBoxImageWidth.Text = setup.ImageWidth.ToString();
            textBoxImageHeight.Text = setup.ImageHeight.ToString();
        }

        private void Setup_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
        }

        private void Setup_FormClosing(object sender, FormClosingEventArgs e)
        {
            App.DataBase.SaveForm(this);
            // Layout is saved on every close, but only a close by the user is turned into a hide,
            // so the same instance is reused and other close reasons still close it.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            Hide();
            Messages.ReleaseFocus();
        }

        public void Terminate()
        {
        }

        public void buttonSearch_Click(object sender, EventArgs e)
        {
            // The search runs inside the HalconInfo constructor, so the wait cursor covers just
            // that call.
            Cursor = Cursors.WaitCursor;
            HalconInfo info = new HalconInfo();
            Cursor = Cursors.Default;
            foreach (string error in info.Errors)
                Logger.I.Write("Camera search: {0}", error);

            CameraSetupParameters setup = HCameraApplet.PersistedCameraSetupParameters;
            comboBoxCamera.Items.Clear();
            foreach (HalconDevice device in info.Devices)
            {
                comboBoxCamera.Items.Add(device);
                // The camera saved before is reselected when found again; otherwise the first one
                // found is chosen.
                if (device.System == setup.System && device.DeviceName == setup.Device)
                    comboBoxCamera.SelectedItem = device;
            }
            if (comboBoxCamera.SelectedIndex < 0 && comboBoxCamera.Items.Count > 0)
                comboBoxCamera.SelectedIndex = 0;
        }

        private void comboBoxCamera_Format(object sender, ListControlConvertEventArgs e)
        {
            HalconDevice device = e.ListItem as HalconDevice;
            if (device != null)
                e.Value = device.System + "  " + device;
        }

        public void buttonApply_Click(object sender, EventArgs e)
        {
            CameraSetupParameters setup = HCameraApplet.PersistedCameraSetupParameters;
            HalconDevice device = comboBoxCamera.SelectedItem as HalconDevice;
            // With no camera chosen, for example before any Search, the saved engine, system and
            // device stay as they were; only trigger and size change.
            if (device != null)
            {
                setup.Engine = "Halcon";
                setup.System = device.System;
                setup.Device = device.DeviceName;
            }
            // Stored as the string "true" or "false", which is what the constructor compares
            // against.
            setup.ExternalTrigger = checkBoxExternalTrigger.Checked ? "true" : "false";
            setup.LineIn = (int)numericUpDownLineIn.Value;
            setup.ImageWidth = textBoxImageWidth.Text.ToI();
            setup.ImageHeight = textBoxImageHeight.Text.ToI();
            setup.Save();

            // The camera is closed and reopened so that the saved settings take effect.
            HCameraApplet.Display.CloseCamera();
            HCameraApplet.Display.OpenCamera();
        }
    }
}
