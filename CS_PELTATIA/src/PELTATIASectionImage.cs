using System;
using System.Drawing;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// Shows an image of the last road section, left and right sensor, as two bitmaps of PELTATIALcms.
    /// </summary>
    public partial class PELTATIASectionImage : Form
    {
        readonly Func<Bitmap> left, right;

        /// <param name="name">The form's name, under which its texts and place are kept</param>
        protected PELTATIASectionImage(string name, string text, Func<Bitmap> left, Func<Bitmap> right)
        {
            InitializeComponent();
            Name = name;
            Text = text;
            this.left = left;
            this.right = right;
            App.DataBaseText.GetLocalizedForm(this);
        }

        private void SectionImage_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this);
        }

        private void SectionImage_FormClosing(object sender, FormClosingEventArgs e)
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
            pictureBoxLeft.Image = left();
            pictureBoxRight.Image = right();
            pictureBoxLeft.Invalidate();
            pictureBoxRight.Invalidate();
        }
    }
}
