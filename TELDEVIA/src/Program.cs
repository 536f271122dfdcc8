/*
 * Names the program, starts the framework and then the applet, and runs the applet's display form
 * until exit; MainExit stops the applet before the framework.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Applets
{
	public static class Program
	{
		public static ObsiApplet Applet;

		[STAThread]
		static void Main(string[] args)
		{
			App.Identity = "TELDEVIA";
			App.DataBaseName = "TELDEVIA";

			// If the framework does not start, no applet is created and no form runs.
			if (!App.MainStart(args, true))
			{
				Application.Exit();
				return;
			}

			Applet = new ObsiApplet();
			Applet.MainStart();

			Application.Run(ObsiApplet.Display);
		}

		public static void MainExit()
		{
			Applet.MainStop();
			Thread.Sleep(100);
			App.MainStop();

			Application.Exit();
		}
	}
}
