using System.Runtime.InteropServices;

namespace ch.norlavik.edi.dsa.v40
{
	/// <summary>
	/// A register value for setSeveralRegisters: the forms share one 8-byte slot.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct DsaId
	{
		[FieldOffset(0)] private int iVal;
		[FieldOffset(0)] private long lVal;
		[FieldOffset(0)] private float fVal;
		[FieldOffset(0)] private double dVal;

		public DsaId(int iVal) : this() { this.iVal = iVal; }
		public DsaId(long lVal) : this() { this.lVal = lVal; }
		public DsaId(float fVal) : this() { this.fVal = fVal; }
		public DsaId(double dVal) : this() { this.dVal = dVal; }
	}
}
