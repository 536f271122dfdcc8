/*
 * Requires at least fourteen fields on a 5024 line and discards them all.
 */
using System;
using System.Collections.Generic;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class F25TestSetupOptions5024 : DataLine
	{
		public override void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 14)
			  throw new ArgumentException("5022 needs 14 fields");
		}

		/// <summary>
		/// The output does not depend on Read: it is the tag followed by fourteen fixed zero
		/// values, some of them padded.
		/// </summary>
		public override List<string> Write(IUnitConverter convert)
		{
			return new List<string>
			{
				"5024",
				"0",
				"0",
				"0",
				"0",
				"0",
				"0",
				"0".PadLeft(6),
				"0.0",
				"0".PadLeft(6),
				"0.0",
				"0",
				"0",
				"0",
				"0".PadLeft(4)
			};
		}
	}
}
