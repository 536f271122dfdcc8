using System.Windows;
using System.Windows.Controls;

namespace WpfApplet
{
    /// <summary>
    /// The applet's window, built in code: each control is bound to the property or command of
    /// that name of the view model in DataContext.
    /// </summary>
    class MainWindow : Window
    {
        public MainWindow()
        {
            Width = 900;
            Height = 600;
            // Every binding here uses a path relative to DataContext, so the controls show nothing
            // until a view model is assigned.
            SetBinding(TitleProperty, "Title");
            var top = new StackPanel();
            top.Children.Add(Row(Edit("IpAddress", 100), Edit("Port", 50), Check("Auto connect", "AutoConnect"),
                Command("Connect", "CommandConnect"), Command("Disconnect", "CommandDisconnect"),
                Command("Prepare", "CommandPrepare"), Command("Record", "CommandRecord"), Command("Stop", "CommandStop")));
            top.Children.Add(Row(Edit("SendLine", 300), Command("Send", "CommandSendLine"), new Label { Content = "Filter" }, Edit("FilterMessages", 150)));
            top.Children.Add(Row(new Label { Content = "DMI" }, Show("Dmi"), new Label { Content = "km/h" }, Edit("DmiSpeed", 50), Check("Simulate", "SimulateDmi"),
                Check("Stress test", "StressTest"), Show("StressTestLine"), new Label { Content = "Gyro" }, Show("GyroValue")));
            // The right-hand panel shows whatever the view model puts in its Controls collection.
            var commands = new ItemsControl();
            commands.SetBinding(ItemsControl.ItemsSourceProperty, "Controls");
            var messages = new ListBox();
            messages.SetBinding(ItemsControl.ItemsSourceProperty, "MessageList");
            var dock = new DockPanel();
            // Top and commands are added before messages. The list box, added last, fills the
            // remaining space because LastChildFill is true by default.
            DockPanel.SetDock(top, Dock.Top);
            DockPanel.SetDock(commands, Dock.Right);
            dock.Children.Add(top);
            dock.Children.Add(commands);
            dock.Children.Add(messages);
            Content = dock;
        }

        private static StackPanel Row(params UIElement[] elements)
        {
            var row = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (var element in elements)
                row.Children.Add(element);
            return row;
        }

        /// <summary>
        /// TextBox.Text binds two-way by default and updates the source when focus leaves the box,
        /// not on each keystroke.
        /// </summary>
        private static TextBox Edit(string path, double width)
        {
            var box = new TextBox { Width = width };
            box.SetBinding(TextBox.TextProperty, path);
            return box;
        }

        private static TextBlock Show(string path)
        {
            // MinWidth keeps at least 80 units of space, even while the bound text is empty.
            var block = new TextBlock { MinWidth = 80, VerticalAlignment = VerticalAlignment.Center };
            block.SetBinding(TextBlock.TextProperty, path);
            return block;
        }

        /// <summary>
        /// IsChecked binds two-way by default, so a click writes straight back to the view model
        /// property.
        /// </summary>
        private static CheckBox Check(string text, string path)
        {
            var box = new CheckBox { Content = text, VerticalAlignment = VerticalAlignment.Center };
            box.SetBinding(CheckBox.IsCheckedProperty, path);
            return box;
        }

        /// <summary>
        /// The button's enabled state follows the bound command's CanExecute.
        /// </summary>
        private static Button Command(string text, string path)
        {
            var button = new Button { Content = text };
            button.SetBinding(Button.CommandProperty, path);
            return button;
        }
    }
}
