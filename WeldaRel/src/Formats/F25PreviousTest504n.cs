/*
 * Accepts any 504n line with at least two fields, keeps nothing, and writes the tag followed by
 * sixteen spaces.
 */
using System;
using System.Collections.Generic;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class F25PreviousTest504n : DataLine
	{
		public override void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 2)
			  throw new ArgumentException("504n needs 2 fields");
		}

		public override List<string> Write(IUnitConverter convert)
		{
			return new List<string>
			{
				"504n",
				"".PadRight(16)
			};
		}
	}
}
