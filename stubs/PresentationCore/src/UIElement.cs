// Stand-in for WPF's PresentationCore (UIElement), which Mono lacks; used only by WpfAppletTests.
namespace System.Windows
{
    public class UIElement
    {
    }
}
