using System.Drawing;
using System.Windows.Forms;

namespace DrsMainLib.Controls
{
	/// <summary>
	/// Asks the operator for a line of text. Typing is true while the question is open, so the
	/// keys typed into it are not taken as events.
	/// </summary>
	public static class Prompt
	{
		public static bool Typing { get; private set; }

		/// <summary> Returns the text entered, or null when cancelled </summary>
		public static string AskTextRpt(string title, string text)
		{
			using (var form = new Form())
			{
				var textBox = new TextBox { Left = 10, Top = 10, Width = 360, Text = text };
				var okButton = new Button { Text = "OK", Left = 214, Top = 40, Width = 75, DialogResult = DialogResult.OK };
				var cancelButton = new Button { Text = "Cancel", Left = 295, Top = 40, Width = 75, DialogResult = DialogResult.Cancel };
				form.Text = title;
				form.ClientSize = new Size(380, 72);
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				form.Controls.AddRange(new Control[] { textBox, okButton, cancelButton });
				form.AcceptButton = okButton;
				form.CancelButton = cancelButton;

				Typing = true;
				try
				{
					return form.ShowDialog() == DialogResult.OK ? textBox.Text : null;
				}
				finally
				{
					Typing = false;
				}
			}
		}
	}
}
