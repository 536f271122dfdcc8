using System.Windows.Forms;

namespace RptMain.Controls
{
    /// <summary>
    /// A Euclid sensor's address: with "Set IP address" ticked, OK asks for the address and mask
    /// typed.
    /// </summary>
    public partial class EucludEdit : Form
    {
        public EucludEdit(EuclidUdp.DiscoverResponse discover)
        {
            InitializeComponent();
            Text = discover.Serial;
            ipAddressTextBox.Text = discover.IpAddr.ToString();
        }

        public bool SetIpAddress => setIpAddressCheckBox.Checked;
        public string IpAddress => ipAddressTextBox.Text.Trim();
        public string SubnetMask => subnetMaskTextBox.Text.Trim();
    }
}
