/*
 * Defines two event line types that implement IDataLine directly, 5416 for a key and 5417 for a
 * remark. Each holds a station converted through the unit converter plus one raw text field, which
 * is written back unchanged.
 */
using System;
using System.Collections.Generic;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class KeyEvent5416 : IDataLine
	{
		public double From;
		public string Key;

	  public void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 3)
				throw new ArgumentException("5416 needs 3 fields");

			From = convert.Station(values[1]);
			// Only the third field is kept; any further fields are dropped.
			Key = values[2];
		}

	  public List<string> Write(IUnitConverter convert)
		{
			return new List<string>
			{
				"5416",
				convert.Station(From),
				Key
			};
		}
	}

	/// <summary>
	/// Same shape as KeyEvent5416, under tag 5417.
	/// </summary>
	public class RemarkEvent5417 : IDataLine
	{
		public double From;
		public string Text;

	  public void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 3)
				throw new ArgumentException("5417 needs 3 fields");

			From = convert.Station(values[1]);
			Text = values[2];
		}

	  public List<string> Write(IUnitConverter convert)
		{
			return new List<string>
			{
				"5417",
				convert.Station(From),
				Text
			};
		}
	}
}
