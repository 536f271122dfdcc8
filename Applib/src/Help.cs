using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// Shows the program's help file (rich text).
    /// </summary>
    public partial class Help : Form
    {
        public Help(string rtfPath)
        {
            InitializeComponent();
            richTextBoxHelp.LoadFile(rtfPath);
        }
    }
}
