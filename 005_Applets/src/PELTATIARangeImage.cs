using System;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// Shows the range image of the last road section, left and right sensor (PELTATIALcms.BitmapRangeLeft and Right).
    /// </summary>
    public partial class PELTATIARangeImage : Form
    {
        public PELTATIARangeImage()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this);
        }

        private void RangeImage_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
        }

        private void RangeImage_FormClosing(object sender, FormClosingEventArgs e)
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
            pictureBoxLeft.Image = PELTATIALcms.BitmapRangeLeft;
            pictureBoxRight.Image = PELTATIALcms.BitmapRangeRight;
            pictureBoxLeft.Invalidate();
            pictureBoxRight.Invalidate();
        }
    }
}
