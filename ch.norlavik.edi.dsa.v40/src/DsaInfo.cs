using System.Runtime.InteropServices;

namespace ch.norlavik.edi.dsa.v40
{
	/// <summary>
	/// Product and version of a device and of its extension card, filled by dsa_get_info.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class DsaInfo
	{
		private int product;
		private uint version;
		private int extProduct;
		private uint extVersion;

		public int getProductNumber() { return product; }
	}
}
