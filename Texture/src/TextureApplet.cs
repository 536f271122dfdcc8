/*
 * Ties three static forms (display, setup, options) into the AppletBase lifecycle. MainStart
 * creates them, gives Messages the display's window handle and sets the requested message list.
 * MainStop closes them in the reverse order of creation. Status changes are copied into
 * Equipment.Status, and the periodic WalkingTheDog callback reloads setup and options once after
 * the message client first connects.
 */
using System;
using System.Windows.Forms;

namespace Applets
{
	public class TextureApplet : AppletBase, IDisposable
	{
		public static TextureDisplay Display;
		public static TextureSetup Setup;
		public static TextureOptions Options;

		/// <summary>
		/// Cleared in WalkingTheDog on the first tick where the client is connected, so the reload
		/// there runs only once.
		/// </summary>
		private bool InitializeEPU = true;

		public override bool MainStart()
		{
			bool Result = base.MainStart();

			try
			{
				Display = new TextureDisplay();
				Setup = new TextureSetup();
				Options = new TextureOptions();
				Result = true;
			}
			catch (Exception)
			{
				Result = false;
			}

			Messages.DisplayWindowHandle = Display.Handle;
			// Loaded here at startup; WalkingTheDog loads both again once the client connects.
			Setup.LoadItems();
			Options.LoadItems();
			Messages.Requested = "STATUS CTRL DMI SET RSPDATA";

			return Result;
		}

		public override bool MainStop()
		{
			try
			{
				Options.Terminate();
				Options.Close();
				Setup.Terminate();
				Setup.Close();
				Display.Terminate();
				Display.Close();
				base.MainStop();
			}
			catch (Exception MA)
			{
				SyvoVio.Logger.I.WriteDebug("Error occurred in MainStop: {0}", MA.Message);
				return false;
			}
			return true;
		}

		public override void DragForms(int dX, int dY)
		{
			base.DragForms(dX, dY);

			Util.DragForm(Display, dX, dY);
			Util.DragForm(Setup, dX, dY, Display);
			Util.DragForm(Options, dX, dY, Display);
		}

		public override void Messages_MessageReceived(MessageKeys newMessage)
		{
			base.Messages_MessageReceived(newMessage);
		}

		public override void Messages_StateChanged(States newState)
		{
			base.Messages_StateChanged(newState);

			SyvoVio.Logger.I.WriteDebug("State changed to '{0}'", newState);

			switch (newState)
			{
				case States.Cold:
					break;
				case States.AC:
					break;
				case States.DC:
					break;
				case States.Diagnostic:
					break;
				case States.Maintenance:
					break;
				case States.Virtual:
					break;
				case States.Simulate:
					break;
				case States.Local:
					break;
				case States.Tracking:
					break;
			}

			// Every state, including any without a case above, is logged and then copied to
			// MainApplication.State.
			MainApplication.State = newState;
		}

		public override void Messages_StatusChanged(Status newStatus)
		{
			base.Messages_StatusChanged(newStatus);

			SyvoVio.Logger.I.WriteDebug("Status changed to '{0}'", newStatus);

			switch (newStatus)
			{
				case Status.Ready:
					Equipment.Status = Status.Ready;
					break;
				case Status.Running:
					Equipment.Status = Status.Running;
					break;
				case Status.Aborting:
					Equipment.Status = Status.Aborting;
					break;
				case Status.Complete:
					Equipment.Status = Status.Complete;
					break;
				case Status.Idle:
					Equipment.Status = Status.Idle;
					break;
				case Status.Aborted:
				// These three statuses leave Equipment.Status unchanged, as does any status
				// without a case.
				case Status.Failed:
				case Status.Warning:
					break;
			}
		}

		/// <summary>
		/// Setup and Options are hidden while Display stays visible in a locked state; Unlock_Forms
		/// only unlocks Display and does not show the other two again.
		/// </summary>
		public override void Lock_Forms()
		{
			Setup.Hide();
			Options.Hide();
			Display.LockDown();
		}

		public override void Unlock_Forms()
		{
			Display.UnLock();
		}

		public override void WalkingTheDog()
		{
			base.WalkingTheDog();

			if (InitializeEPU && Messages.Client.Connected)
			{
				Setup.LoadItems();
				Options.LoadItems();

				InitializeEPU = false;
			}
		}
	}
}
