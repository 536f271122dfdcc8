using System;
using System.Threading;
using System.Windows.Forms;

namespace Applets
{
	public static class Program
	{
		public static DMIApplet Applet;

		[STAThread]
		static void Main(string[] args)
		{
			App.Identity = "DMI";
			App.DataBaseName = "DMI";

			if (!App.MainStart(args, true))
			{
				Application.Exit();
				return;
			}

			Applet = new DMIApplet();
			Applet.MainStart();

			// The message loop lasts as long as Display is open.
			Application.Run(DMIApplet.Display);
		}

		public static void MainExit()
		{
			Applet.MainStop();
			// This short pause lets the applet finish stopping before the application stops.
			Thread.Sleep(100);
			App.MainStop();

			Application.Exit();
		}
	}
}
