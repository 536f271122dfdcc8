using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using SyvoVio;

namespace DrsClientLib
{
	// *************************************** FieldPlot *********************************************

	// Store last count values in a buffer, and plot the graph.
	public class FieldPlot<T> where T : IConvertible
	{
		/// <summary>
		/// Ring buffer of count values; index is the slot for the next write, so it is also the
		/// oldest value.
		/// </summary>
		List<T> buffer;
		int index = 0;
		DateTime lastRangeChange;

		T lastValue;
		int count;
		double min, max;
		double initialRange;
		Pen blackPen = new Pen(Color.Gray, 1);
		SolidBrush backgroundPen = new SolidBrush(Color.FromArgb(200, SystemColors.Control));

		public FieldPlot(int count, double min, double max)
		{
			this.count = count;
			this.buffer = new List<T>();
			this.lastValue = default(T);
			this.min = min;
			this.max = max;
			this.initialRange = max - min;
			this.lastRangeChange = DateTime.MinValue;
		}

		public void Update(T value)
		{
			lastValue = value;
			// On the first value the whole ring is filled with it, so the plot starts flat instead
			// of with default(T).
			if (buffer.Count == 0)
			{
				buffer.AddRange(new T[count]);
				for (int i = 0; i < buffer.Count; i++)
					buffer[i] = value;
			}

			buffer[index % count] = value;
			index = (index + 1) % count;

			// test if new value out of range
			double dvalue = Convert.ToDouble(value);
			// The range is widened by its own width on the side that overflowed, e.g. 0..10 with
			// value -3 becomes -10..10. One step may not reach the value.
			if (dvalue < min)
			{
				min -= 1.0 * (max - min);
				lastRangeChange = DateTime.Now;
			}

			if (dvalue > max)
			{
				max += 1.0 * (max - min);
				lastRangeChange = DateTime.Now;
			}

		}

		// set min max values to largest range currently stored in buffer
		public void Zoom()
		{
			if (buffer.Count == 0) return;
			max = buffer.Max(p => Convert.ToDouble(p));
			min = buffer.Min(p => Convert.ToDouble(p));
			// If all values are equal, the initial range is centred on that value so the range is
			// never zero.
			if (max - min < 1e-10)
			{
				max = min + initialRange / 2;
				min = min - initialRange / 2;
			}
			lastRangeChange = DateTime.Now;
		}

		/// <summary>
		/// Draws the newest wlen values right-aligned in a wlen-wide area; with fewer values the
		/// line starts c pixels in.
		/// </summary>
		public void PaintChart(Graphics g, int wlen, int offset, int height, Pen pen)
		{
			int tlen = buffer.Count;		// amount of data in buffer
			int a, b, c;					// tlen = amount of data stored in buffer, c = skip
			if (tlen < wlen)		// beginning of recording, buffer not full
			{
				a = tlen;           // total length of line to paint
				b = 0;              // skip from tail of buffer
				c = wlen - tlen;     // 'skip' from head of paint area
			}
			else
			{
				a = wlen;			// total length of line to paint
				b = tlen - wlen;	// skip from tail of buffer
				c = 0;				// skip from head of paint area
			}

			double range = max - min;
			// A zero range would divide by zero below.
			if (range < 1e-100) return;

			height--;
			int history = 0;

			for (int i = 0; i < a; i++)
			{
				int bi = b + i;
				int ci = c + i;

				// Adding index makes the walk start at the oldest value in the ring.
				int buff = (bi + index) % buffer.Count;
				T value = buffer[buff];

				double valueDouble = Convert.ToDouble(value);
				double dif = valueDouble - min;
				int hei = (int)(offset + height * dif / range);
				if (i > 0)
				{
					// Y is flipped so larger values are drawn higher.
					g.DrawLine(pen, ci - 1, height - history, ci, height - hei);
				}
				history = hei;
			}
		}


		// Title with range and current value
		public SizeF PaintTitle(Graphics g, Pen pen, string title, int titleOffsetY, string valueFormat)
		{
			TimeSpan s = DateTime.Now - lastRangeChange;
			string last = "";
			if (!String.IsNullOrEmpty(valueFormat))
			{
				last = "  " + Convert.ToDouble(lastValue).ToString(valueFormat);
			}

			string test = String.Format("{0} {1}  {2}{3}", title, min.ToString(valueFormat), max.ToString(valueFormat), last);

			SizeF sz = g.MeasureString(test, SystemFonts.DefaultFont);
			int offsetX = 10;
			Rectangle r = new Rectangle(0, titleOffsetY, (int)sz.Width + offsetX + 3, (int)sz.Height);
			g.FillRectangle(backgroundPen, r);

			// The border marks a range change within the last 500 ms.
			if (s.TotalMilliseconds < 500)
			{
				g.DrawRectangle(blackPen, r);
			}

			float mid = titleOffsetY + sz.Height / 2;
			g.DrawLine(pen, 3, mid, 7, mid);
			g.DrawString(test, SystemFonts.DefaultFont, SystemBrushes.ControlText, new PointF(offsetX, titleOffsetY));
			return sz;
		}

		public SizeF PaintTitle(Graphics g, string text, int titleOffsetY)
		{
			SizeF sz = g.MeasureString(text, SystemFonts.DefaultFont);
			int offsetX = 10;
			Rectangle r = new Rectangle(0, titleOffsetY, (int)sz.Width + offsetX + 3, (int)sz.Height);
			g.FillRectangle(backgroundPen, r);
			g.DrawString(text, SystemFonts.DefaultFont, SystemBrushes.ControlText, new PointF(offsetX, titleOffsetY));
			return sz;
		}

	}
}
