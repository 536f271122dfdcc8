// Stand-in for HALCON's HalconDotNet.HWindowControl, the display control of a HALCON window: here a
// plain WinForms control.
using System.Windows.Forms;

namespace HalconDotNet
{
    public class HWindowControl : Control
    {
    }
}
