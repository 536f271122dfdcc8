/*
 * Starts the MFV recorder: the main form is built from the command-line arguments, intercepted key
 * events go to that form while its message loop runs, and the hook is removed once the loop ends.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using DrsMainLib;
using SyvoVio;

namespace MfvMain
{
    static class Program
    {
        static MfvForm mfvForm;
        [STAThread]
        static void Main(string[] args)
        {
            UnhandledException.InstallUnhandledExceptionHandler();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                mfvForm = new MfvForm(args);
            }
            catch (SocketException ex)
            {
                // MFV is the message hub of its applets; another hub (Control) holds the port.
                Logger.I.WriteException(1, ex, "MessageServer");
                MessageBox.Show("TCP Port 15959 in use!\nClose the other program and restart", "Evredor");
                // Returning here means the key hook was never installed, so there is nothing to
                // unhook.
                return;
            }
            InterceptKeys.KeyEvent += mfvForm.InterceptKeys_KeyEvent;
            InterceptKeys.Hook();
            Application.Run(mfvForm);
            InterceptKeys.Unhook();
        }
    }
}
