/*
 * Contract for a record line: Read fills it from split fields, and Write returns its output fields
 * in order.
 */
using System.Collections.Generic;

namespace WeldaRel.Formats
{
	public interface IDataLine
	{
	  void Read(IUnitConverter convert, string[] values);
	  List<string> Write(IUnitConverter convert);
	}
}
