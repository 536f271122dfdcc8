/*
 * Contract each applet implements: MainStart and MainStop report success as a bool, plus form
 * dragging and locking, and handlers for messages, state, status and trigger changes.
 */
using System.Windows.Forms;

namespace Applets
{
	public interface IApplet
	{
		bool MainStart();
		bool MainStop();
		void DragForms(int dX, int dY);
		void DragForms(int dX, int dY, Form mainform);
		void Messages_MessageReceived(MessageKeys newMessage);
		void Messages_StateChanged(States newState);
		void Messages_StatusChanged(Status newStatus);
		void EncoderInterface_TriggerFired(int trigger);
		void Lock_Forms();
		void Unlock_Forms();
		void WalkingTheDog();
	}
}
