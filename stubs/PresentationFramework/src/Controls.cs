// Stand-in for the few WPF PresentationFramework types the WpfApplet view model builds, which Mono
// lacks; used only by WpfAppletTests.
using System.Collections.Generic;
using System.Windows.Input;

namespace System.Windows
{
    public class FrameworkElement : UIElement
    {
        public double MinWidth { get; set; }
    }
}

namespace System.Windows.Controls
{
    public enum Orientation
    {
        Horizontal,
        Vertical
    }

    public class UIElementCollection : List<UIElement>
    {
        public new int Add(UIElement element)
        {
            // Null is stored here; WPF throws ArgumentNullException.
            base.Add(element);
            return Count - 1;
        }
    }

    public class Panel : FrameworkElement
    {
        public UIElementCollection Children { get; } = new UIElementCollection();
    }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    public class Control : FrameworkElement
    {
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class Label : ContentControl
    {
    }

    public class Button : Primitives.ButtonBase
    {
    }
}

namespace System.Windows.Controls.Primitives
{
    public class ButtonBase : ContentControl
    {
        public ICommand Command { get; set; }
    }
}
