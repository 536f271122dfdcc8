/*
 * Sets the identity and database name, starts the shared framework, then the applet, and runs the
 * message loop on the display window. MainExit stops the applet before the framework.
 */
namespace Applets
{
using System;
using System.Threading;
using System.Windows.Forms;
	public static class Program
		{
		public static NetworkApplet Applet;

		//==============================================================================

		[STAThread]
		static void Main(string[] args)
			{
				App.Identity="Network";
				App.DataBaseName="CS_Network";

				if (!App.MainStart(args,true))
					{
					Application.Exit();
					return;
					}

				Applet=new NetworkApplet();
				if (!Applet.MainStart())
					{
					// A failed applet start stops the framework and runs no message loop.
					App.MainStop();
					return;
					}

				Application.Run(NetworkApplet.Display);
			}

		//==============================================================================

		public static void MainExit()
			{
				Applet.MainStop();
				Thread.Sleep(100);
				App.MainStop();

				Application.Exit();
			}
		}
	}
