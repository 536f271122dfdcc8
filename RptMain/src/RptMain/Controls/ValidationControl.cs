using System.Windows.Forms;

namespace RptMain.Controls
{
    /// <summary>
    /// The Validation tab's page.
    /// </summary>
    public partial class ValidationControl : UserControl
    {
        public ValidationControl()
        {
            InitializeComponent();
        }
    }
}
