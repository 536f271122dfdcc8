using System.Drawing;
using System.Windows.Forms;

namespace DrsMainLib.Controls
{
	/// <summary> A button with a border of its own colour; none when BorderColor is transparent </summary>
	public class BorderButton : Button
	{
		public Color BorderColor { get; set; } = Color.Transparent;

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (BorderColor.A == 0) return;
			using (var pen = new Pen(BorderColor, 2))
				e.Graphics.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
		}
	}
}
