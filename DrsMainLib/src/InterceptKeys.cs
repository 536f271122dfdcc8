using System.Windows.Forms;

namespace DrsMainLib
{
	/// <summary>
	/// The program's key presses as events, whichever of its windows has the focus. Keys are
	/// taken from the program's message loop before the window sees them, and passed on.
	/// </summary>
	public static class InterceptKeys
	{
		const int WM_KEYDOWN = 0x0100;
		const int WM_SYSKEYDOWN = 0x0104;

		public static event KeyEventHandler KeyEvent;

		private static KeyFilter filter;

		public static void Hook()
		{
			if (filter != null) return;
			filter = new KeyFilter();
			Application.AddMessageFilter(filter);
		}

		public static void Unhook()
		{
			if (filter == null) return;
			Application.RemoveMessageFilter(filter);
			filter = null;
		}

		/// <summary> A digit of the top row or of the number pad </summary>
		public static bool IsDigitOrNumber(KeyEventArgs args)
		{
			return (args.KeyCode >= Keys.D0 && args.KeyCode <= Keys.D9) ||
				   (args.KeyCode >= Keys.NumPad0 && args.KeyCode <= Keys.NumPad9);
		}

		private class KeyFilter : IMessageFilter
		{
			public bool PreFilterMessage(ref Message m)
			{
				if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
				{
					Keys key = (Keys)(m.WParam.ToInt64() & (long)Keys.KeyCode);
					KeyEvent?.Invoke(null, new KeyEventArgs(key | Control.ModifierKeys));
				}
				return false;
			}
		}
	}
}
