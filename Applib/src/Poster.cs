using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// Window that shows the progress of long jobs (start of a device, firmware update) as lines
    /// of text.
    /// </summary>
    public partial class Poster : Form
    {
        public Poster()
        {
            InitializeComponent();
        }

        public void PosterShow()
        {
            Util.InvokeIfRequired(this, () => { Show(); BringToFront(); });
        }

        /// <summary>Adds the text and shows the window</summary>
        public void PosterShow(string text)
        {
            PosterAddString(text);
            PosterShow();
        }

        /// <summary>Adds the text without showing the window</summary>
        public void PosterAddString(string text)
        {
            Util.InvokeIfRequired(this, () => textBoxPoster.AppendText(text.Replace("\r\n", "\n").Replace("\n", "\r\n")));
        }

        /// <summary>Hides the window; clear empties it for the next job</summary>
        public void PosterHide(bool clear)
        {
            Util.InvokeIfRequired(this, () =>
            {
                Hide();
                if (clear) textBoxPoster.Clear();
            });
        }

        private void Poster_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
