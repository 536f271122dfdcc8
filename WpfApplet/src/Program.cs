using System;
using System.Windows;

namespace WpfApplet
{
    static class Program
    {
        /// <summary>
        /// The application is made first, so that the view model finds the UI thread's dispatcher.
        /// </summary>
        [STAThread]
        static void Main()
        {
            var application = new Application();
            application.Run(new MainWindow { DataContext = new WpfAppletViewModel() });
        }
    }
}
