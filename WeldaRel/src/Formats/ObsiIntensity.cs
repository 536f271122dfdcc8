/*
 * Reads the ten OBSI tags 5451 to 5460 into ObsiDataCode values, together with a station range, a
 * quality figure, an overall value and a list of intensities. Write maps the codes back to the
 * same tags, so any known tag round-trips unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyvoVio;

namespace WeldaRel.Formats
{
	public enum ObsiDataCode
	{
		/// <summary>
		/// Error marks a tag outside 5451 to 5460, and Write turns it into tag 0.
		/// </summary>
		Error = 0,
		Leading = 1,
		Trailing = 2,
		Average = 3,
		NormalizedLeading = 4,
		NormalizedTrailing = 5,
		NormalizedAverage = 6,
		LeadingPiIndex = 7,
		TrailingPiIndex = 8,
		LeadingCoherence = 9,
		TrailingCoherence = 10
	}

	public class Teldevia5451to5460ObsiIntensityLevels : DataLine
	{
		public ObsiDataCode ObsiDataCode;
		public double From;
		public double To;
		public double DataQuality;
		public double OverallValue;
		public List<double> Intensities;

		public override void Read(IUnitConverter convert, string[] values)
		{
			if (values.Length < 5)
			  throw new ArgumentException("545x needs 5 fields");

			// Convert.ToInt32 throws on non-numeric text, while an integer outside the range gives
			// Error instead of failing.
			switch (Convert.ToInt32(values[0]))
			{
				case 5451:
					ObsiDataCode = ObsiDataCode.Leading;
					break;
				case 5452:
					ObsiDataCode = ObsiDataCode.Trailing;
					break;
				case 5453:
					ObsiDataCode = ObsiDataCode.Average;
					break;
				case 5454:
					ObsiDataCode = ObsiDataCode.NormalizedLeading;
					break;
				case 5455:
					ObsiDataCode = ObsiDataCode.NormalizedTrailing;
					break;
				case 5456:
					ObsiDataCode = ObsiDataCode.NormalizedAverage;
					break;
				case 5457:
					ObsiDataCode = ObsiDataCode.LeadingPiIndex;
					break;
				case 5458:
					ObsiDataCode = ObsiDataCode.TrailingPiIndex;
					break;
				case 5459:
					ObsiDataCode = ObsiDataCode.LeadingCoherence;
					break;
				case 5460:
					ObsiDataCode = ObsiDataCode.TrailingCoherence;
					break;
				default:
					ObsiDataCode = ObsiDataCode.Error;
					break;
			}
			From = convert.Station(values[1]);
			To = convert.Station(values[2]);
			DataQuality = ToDouble(values[3]);
			OverallValue = ToDouble(values[4]);
			// Every field from index 5 on is one intensity, so a five-field line gives an empty
			// list.
			Intensities = new List<double>(values.Length - 5);
			for (var i = 5; i < values.Length; i++)
				Intensities.Add(ToDouble(values[i]));
		}

		public override List<string> Write(IUnitConverter convert)
		{
			int code;
			switch (ObsiDataCode)
			{
				case ObsiDataCode.Leading:
					code = 5451;
					break;
				case ObsiDataCode.Trailing:
					code = 5452;
					break;
				case ObsiDataCode.Average:
					code = 5453;
					break;
				case ObsiDataCode.NormalizedLeading:
					code = 5454;
					break;
				case ObsiDataCode.NormalizedTrailing:
					code = 5455;
					break;
				case ObsiDataCode.NormalizedAverage:
					code = 5456;
					break;
				case ObsiDataCode.LeadingPiIndex:
					code = 5457;
					break;
				case ObsiDataCode.TrailingPiIndex:
					code = 5458;
					break;
				case ObsiDataCode.LeadingCoherence:
					code = 5459;
					break;
				case ObsiDataCode.TrailingCoherence:
					code = 5460;
					break;
				case ObsiDataCode.Error:
					code = 0;
					break;
				default:
					code = 0;
					break;
			}
			// Quality is written with two decimals, padded to six. The overall value is written
			// with four significant digits, padded to nine, so 123.456 becomes "    123.5".
			var l = new List<string>
			{
				ToS(code), 
				convert.Station(From),
				convert.Station(To), 
				ToS(DataQuality, "F2").PadLeft(6), 
				ToS(OverallValue, "G4").PadLeft(9)
			};
			// Each intensity gets two decimals, padded to six, so 85.126 becomes " 85.13".
			l.AddRange(Intensities.Select(d => ToS(d, "F2").PadLeft(6)));
			return l;
		}
	}
}
