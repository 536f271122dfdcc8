namespace System.Windows
{
    public class UIElement
    {
    }
}
