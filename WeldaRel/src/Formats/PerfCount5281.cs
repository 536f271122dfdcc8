/*
 * Reads and writes a 5281 line holding a station, a timestamp, and CPU, free-memory and
 * paging-file figures parsed as floats.
 */
using System;
using System.Collections.Generic;
using SyvoVio;

namespace WeldaRel.Formats
{
	public class PerfCount5281 : DataLine
	{
		public double Station { get; set; }

		public long Timestamp { get; set; }

		public float CpuPct { get; set; }

		public float FreeRamMB { get; set; }

		public float PagingFileUsagePct { get; set; }

		public override void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 6)
				throw new ArgumentException("5281 needs 6 fields");

			Station = convert.Station(values[1]);
			// long.Parse throws on a non-integer timestamp, which is written back with plain
			// ToString.
			Timestamp = long.Parse(values[2]);
			CpuPct = ToFloat(values[3]);
			FreeRamMB = ToFloat(values[4]);
			PagingFileUsagePct = ToFloat(values[5]);
		}

		/// <summary>
		/// CPU is written with one decimal and paging-file use with two; free memory uses ToS's
		/// default format.
		/// </summary>
		public override List<string> Write(IUnitConverter convert)
		{
			return new List<string>
			{
				"5281",
				convert.Station(Station),
				Timestamp.ToString(),
				ToS(CpuPct, "F1"),
				ToS(FreeRamMB),
				ToS(PagingFileUsagePct, "F2")
			};
		}
	}
}
