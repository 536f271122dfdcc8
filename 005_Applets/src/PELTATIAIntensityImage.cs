using System;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// Shows the intensity image of the last road section, left and right sensor (PELTATIALcms.BitmapIntensityLeft and Right).
    /// </summary>
    public partial class PELTATIAIntensityImage : Form
    {
        public PELTATIAIntensityImage()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this);
        }

        private void IntensityImage_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
        }

        private void IntensityImage_FormClosing(object sender, FormClosingEventArgs e)
        {
            App.DataBase.SaveForm(this);
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
            Messages.ReleaseFocus();
        }

        public void Terminate()
        {
        }

        public void UpdateImages()
        {
            pictureBoxLeft.Image = PELTATIALcms.BitmapIntensityLeft;
            pictureBoxRight.Image = PELTATIALcms.BitmapIntensityRight;
            pictureBoxLeft.Invalidate();
            pictureBoxRight.Invalidate();
        }
    }
}
