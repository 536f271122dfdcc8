using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Applets;
using DrsMainLib;

namespace RptMain
{
    static class Program
    {
        static RptForm rptForm;
        [STAThread]
        static void Main(string[] args)
        {
            // handle our unhandled exceptions, lets us log our unique information
            // top level exception handler
            UnhandledException.InstallUnhandledExceptionHandler();
            // Reads the version info of the assembly holding the exception handler.
            var info = FileVersionInfo.GetVersionInfo(Assembly.GetAssembly(typeof(UnhandledException)).Location);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            rptForm = new RptForm(args);
            // The handler is attached before hooking so no key events are missed, and unhooked
            // only after the form's message loop ends.
            DrsMainLib.InterceptKeys.KeyEvent += rptForm.InterceptKeys_KeyEvent;
            DrsMainLib.InterceptKeys.Hook();
            Application.Run(rptForm);
            DrsMainLib.InterceptKeys.Unhook();
        }
    }
}
