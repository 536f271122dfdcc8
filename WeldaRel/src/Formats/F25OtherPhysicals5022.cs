/*
 * Checks that a 5022 line has at least six fields but keeps none of them; Write always emits the
 * same seven fixed values.
 */
using System;
using System.Collections.Generic;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class F25OtherPhysicals5022 : DataLine
	{
		public override void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 6)
			  throw new ArgumentException("5022 needs 6 fields");
		}

		public override List<string> Write(IUnitConverter convert)
		{
			return new List<string>
			{
				"5022",
				"0",
				"0",
				"50",
				"100",
				"200",
				"390"
			};
		}
	}
}
