using System;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// Shows the laser line seen by each sensor in its region of interest (PELTATIALcms.BitmapROILeft and Right).
    /// </summary>
    public partial class PELTATIALaserProfile : Form
    {
        public PELTATIALaserProfile()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this);
        }

        private void LaserProfile_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
        }

        private void LaserProfile_FormClosing(object sender, FormClosingEventArgs e)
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
            pictureBoxLeft.Image = PELTATIALcms.BitmapROILeft;
            pictureBoxRight.Image = PELTATIALcms.BitmapROIRight;
            pictureBoxLeft.Invalidate();
            pictureBoxRight.Invalidate();
        }
    }
}
