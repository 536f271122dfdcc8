using System.Runtime.InteropServices;

namespace ch.norlavik.edi.dsa.v40
{
	/// <summary>
	/// One register read or written by a real-time value transfer, with its value.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DsaRTVData
	{
		public int typ;
		public int idx;
		public int sidx;
		public double val;
	}
}
