using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DrsMainLib
{
	public static class GuiUtil
	{
		[DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
		private static extern bool User32RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

		[DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
		private static extern bool User32UnregisterHotKey(IntPtr hWnd, int id);

		// Mono has no user32: there the calls do nothing, as where no hot key could be registered.
		private static readonly bool mono = Type.GetType("Mono.Runtime") != null;

		public static bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk)
		{
			return !mono && User32RegisterHotKey(hWnd, id, fsModifiers, vk);
		}

		public static bool UnregisterHotKey(IntPtr hWnd, int id)
		{
			return !mono && User32UnregisterHotKey(hWnd, id);
		}

		/// <summary> Runs action on the control's thread </summary>
		public static void InvokeIfRequired(this Control control, MethodInvoker action)
		{
			if (control.InvokeRequired)
				control.Invoke(action);
			else
				action();
		}

		/// <summary> Shows text in a window where it can be selected and copied </summary>
		public static void ShowFormWithCopyableText(string text)
		{
			var form = new Form { Text = Application.ProductName, Size = new Size(500, 300), StartPosition = FormStartPosition.CenterParent };
			var textBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = text };
			form.Controls.Add(textBox);
			form.Show();
		}

		/// <summary> Icon for an applet whose exe is missing </summary>
		public static Icon CreateRedCrossIcon()
		{
			using (var bmp = new Bitmap(32, 32))
			using (var g = Graphics.FromImage(bmp))
			using (var pen = new Pen(Color.Red, 5))
			{
				g.DrawLine(pen, 4, 4, 27, 27);
				g.DrawLine(pen, 27, 4, 4, 27);
				return ToIcon(bmp);
			}
		}

		/// <summary> Icon showing the first letter of name </summary>
		public static Icon CreateLetterIcon(string name)
		{
			string letter = string.IsNullOrEmpty(name) ? "?" : name.Substring(0, 1).ToUpperInvariant();
			using (var bmp = new Bitmap(32, 32))
			using (var g = Graphics.FromImage(bmp))
			using (var font = new Font(FontFamily.GenericSansSerif, 18, FontStyle.Bold, GraphicsUnit.Pixel))
			using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
			{
				g.Clear(Color.SteelBlue);
				g.DrawString(letter, font, Brushes.White, new RectangleF(0, 0, 32, 32), format);
				return ToIcon(bmp);
			}
		}

		private static Icon ToIcon(Bitmap bmp)
		{
			return Icon.FromHandle(bmp.GetHicon());
		}
	}
}
