using System;
using System.Threading;
using System.Windows.Forms;
using SyvoVio;

namespace DrsMainLib
{
	/// <summary>
	/// Logs every exception the program does not handle itself. One on the window thread is also
	/// shown and the program goes on.
	/// </summary>
	public static class UnhandledException
	{
		public static void InstallUnhandledExceptionHandler()
		{
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += Application_ThreadException;
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
		}

		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			Logger.I.WriteException(1, e.Exception, "Unhandled exception on the window thread");
			MessageBox.Show(e.Exception.ToString(), "Unhandled exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			Logger.I.WriteException(1, e.ExceptionObject as Exception, "Unhandled exception (terminating={0})", e.IsTerminating);
		}
	}
}
