/*
 * Reads and writes a 5469 record: two stations followed by leading, trailing and average values,
 * then the normalized forms of those same three.
 */
using System;
using System.Collections.Generic;

namespace Applets
{
	public class DataTeldevia5469OverallIntensity : DataLineObsi
	{
		public NumericStationHighResolution From = new NumericStationHighResolution();
		public NumericStationHighResolution To = new NumericStationHighResolution();

		public double Leading;
		public double Trailing;
		public double Average;

		public double NormalizedLeading;
		public double NormalizedTrailing;
		public double NormalizedAverage;
		/// <summary>
		/// Nine fields, indices 0 to 8, are required. Field 0 is not checked, and any extras are
		/// dropped.
		/// </summary>
		public override void Read( string[] values ) {
			if (values.Length < 9)
				throw new System.ArgumentException( "5469 needs 9 fields" );
			From.FileText = values[1];
			To.FileText = values[2];
			Leading = ToD( values[3] );
			Trailing = ToD( values[4] );
			Average = ToD( values[5] );
			NormalizedLeading = ToD( values[6] );
			NormalizedTrailing = ToD( values[7] );
			NormalizedAverage = ToD( values[8] );
		}
		/// <summary>
		/// All six numbers are written with the "F2" format, so a value read with more decimals
		/// comes back with two.
		/// </summary>
		public override List<string> Write() {
			return new List<string> { 
				"5469", 
				From.FileText, 
				To.FileText, 
				ToS(Leading, "F2"),
				ToS(Trailing, "F2"),
				ToS(Average, "F2"),
				ToS(NormalizedLeading, "F2"),
				ToS(NormalizedTrailing, "F2"),
				ToS(NormalizedAverage, "F2")
			};
		}
	}
}
