using System.Runtime.InteropServices;

namespace ch.norlavik.edi.dsa.v40
{
	/// <summary>
	/// The info of <see cref="DsaInfo"/> with the serial number, filled by dsa_get_x_info.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class DsaXInfo
	{
		private int product;
		private uint version;
		private int extProduct;
		private uint extVersion;
		private uint serialNumber;

		public int getProductNumber() { return product; }
	}
}
