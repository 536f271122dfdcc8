/*
 * Runs the shared base of an applet: MainStart subscribes the message, state, status and encoder
 * trigger events to virtual handlers that subclasses can override. The state and status handlers
 * only raise flags, and WalkingTheDog polls those flags later, clears them and acts on them.
 * Lock_Forms and Unlock_Forms are empty here, so locking has an effect only in a subclass.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DraleTra;

namespace Applets {
	public class AppletBase : IApplet, IDisposable {
		public void Dispose() {

		}
		public virtual bool MainStart() {
			bool Result = true;
			Messages.MessageReceivedEvent += new Messages.MessageReceivedEventHandler(Messages_MessageReceived);
			Messages.StateChangedEvent += new Messages.StateChangedEventHandler(Messages_StateChanged);
			Messages.StatusChangedEvent += new Messages.StatusChangedEventHandler(Messages_StatusChanged);
			EncoderInterface.TriggerFired += new EncoderInterface.TriggerFiredHandler(EncoderInterface_TriggerFired);

			if (SyvoVio.Logger.I.DeveloperMode) HarvestTexts();

			return Result;
		}
		/// <summary>
		/// Returns early unless the user language is English and developer mode is on.
		/// </summary>
		private void HarvestTexts() {
			if (Command.UserLanguage != "English")
				return;
			if (SyvoVio.Logger.I.DeveloperMode == false)
				return;

			var aa = Util.GetForms(null).ToList();
			SyvoVio.Logger.I.Write("--");
			var ss = Util.GetForms(App.ApplicationAssembly).ToList();
		}

		public virtual bool MainStop() {
			bool Result = true;
			return Result;
		}
		public virtual void DragForms(int dX, int dY) {
			DragForms(dX, dY, null);
		}
		public virtual void DragForms(int dX, int dY, Form mainform) {
			// The poster is always dragged; the encoder interface only when it is present.
			Util.DragForm(App.Poster, dX, dY, mainform);
			if (App.EncoderInterface != null) {
				Util.DragForm(App.EncoderInterface, dX, dY, mainform);
			}
		}
		public virtual void Messages_MessageReceived(MessageKeys newMessage) {

		}
		public virtual void Messages_StateChanged(States newState) {
			MainApplication.StateChanged = true;
		}
		public virtual void Messages_StatusChanged(Status newStatus) {
			Equipment.StatusChanged = true;
		}
		public virtual void EncoderInterface_TriggerFired(int trigger) {

		}
		public virtual void Lock_Forms() {

		}
		public virtual void Unlock_Forms() {

		}
		/// <summary>
		/// Restores every open form from the database, passing true for forms whose name ends in
		/// "Display".
		/// </summary>
		public virtual void PositionForms() {
			foreach (Form formloop in System.Windows.Forms.Application.OpenForms) {
				App.DataBase.LoadForm(formloop, formloop.Name.EndsWith("Display"));
			}
		}
		public virtual void WalkingTheDog() {
			// Each flag is cleared before acting, so a change raised meanwhile is handled on the
			// next pass.
			if (Equipment.StatusChanged) {
				Equipment.StatusChanged = false;
				// Idle unlocks; Prepared, Start or Recording lock; any other status leaves the
				// forms as they are.
				if (Equipment.Status == Status.Idle)
					Unlock_Forms();
				else
					if ((Equipment.Status == Status.Prepared) || (Equipment.Status == Status.Start) || (Equipment.Status == Status.Recording))
					Lock_Forms();
			}
			if (MainApplication.StateChanged) {
				MainApplication.StateChanged = false;
			}
			if (MainApplication.OperatorNameChanged) {
				MainApplication.OperatorNameChanged = false;
				PositionForms();
			}
		}
	}
}
