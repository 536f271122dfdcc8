using ch.norlavik.edi.dmd.v40;

namespace ch.norlavik.edi.dsa.v40
{
	/// <summary>
	/// Conversions for the convert*ToIso methods, named by the unit they give.
	/// </summary>
	public class DsaUnit
	{
		public const int DSA_UNIT_TORUS_POSITION = DmdConvert.DPI;
		public const int DSA_UNIT_DC_VOLTAGE = DmdConvert.VOLT;
		public const int DSA_UNIT_A_RMS = DmdConvert.CUR;
	}
}
