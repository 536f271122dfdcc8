using System;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// Name and version of the program.
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            Icon = App.Icon;
            // Shows the version of the program that was started, not of this library, when it has
            // one.
            labelProduct.Text = App.Identity + " " + App.ApplicationAssembly.GetName().Version;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
