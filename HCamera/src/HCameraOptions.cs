/*
 * Copies the shared camera options into the controls once, in the constructor, and copies every
 * field back and persists it with Save on each close, whatever the reason. A user close is then
 * cancelled and the form is only hidden, so the next Show reuses the same form and controls with
 * their edits.
 */
using System;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// The camera's options: the trigger number it snaps on, its offset behind the trigger station
    /// (mm) and mounting height, and whether and how images are saved and tagged with their GPS
    /// position. Closing the form takes them over.
    /// </summary>
    public partial class HCameraOptions : Form
    {
        public HCameraOptions()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this);
            // Runs only here and not when the hidden form is shown again, so the controls are not
            // refreshed from the options afterwards.
            LoadOptions();
        }

        private void Options_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
        }

        private void LoadOptions()
        {
            CameraOptionsParameters o = CameraOptionsParameters.I;
            numericUpDownTrigger.Value = o.Trigger;
            // Offset is edited as its Default number, while Height goes through UserText with its
            // unit label shown beside it.
            textBoxOffset.Text = o.Offset.Default.ToString();
            textBoxHeight.Text = o.Height.UserText;
            labelHeightUnit.Text = o.Height.UnitLabel();
            checkBoxSaveImages.Checked = o.SaveImages;
            checkBoxSaveGpsTags.Checked = o.SaveGpsTags;
            checkBoxAddSessionID.Checked = o.AddSessionID;
            textBoxExtension.Text = o.Extension;
            textBoxQuality.Text = o.Quality;
        }

        private void Options_FormClosing(object sender, FormClosingEventArgs e)
        {
            App.DataBase.SaveForm(this);
            CameraOptionsParameters o = CameraOptionsParameters.I;
            o.Trigger = (int)numericUpDownTrigger.Value;
            o.Offset.Default = Util.ToDouble(textBoxOffset.Text);
            o.Height.UserText = textBoxHeight.Text;
            o.SaveImages = checkBoxSaveImages.Checked;
            o.SaveGpsTags = checkBoxSaveGpsTags.Checked;
            o.AddSessionID = checkBoxAddSessionID.Checked;
            o.Extension = textBoxExtension.Text;
            o.Quality = textBoxQuality.Text;
            o.Save();
            // The options have already been written and saved above, so a shutdown close saves
            // them too before the form is allowed to close.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            Hide();
            Messages.ReleaseFocus();
        }

        public void Terminate()
        {
        }
    }
}
