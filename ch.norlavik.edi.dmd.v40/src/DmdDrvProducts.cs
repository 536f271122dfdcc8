/*
 * Holds drive product codes and turns a code into its name through the native library. The library
 * fills a fixed 512-character buffer, and any nonzero return gives null instead of a name.
 */
using System.Text;

namespace ch.norlavik.edi.dmd.v40
{
	/**
	 * A class to access metadata information.
	 */
	public class DmdDrvProducts
	{
		public const int ACCURET_300V = 34;
		public const int ACCURET = 32;
		public const int ACCURET_48V = 33;
		public const int ACCURET_4AUX = 40;
		public const int ACCURET_DFC = 35;
		public const int ACCURET_MAGLEV = 37;
		public const int ACCURET_VHP100 = 39;
		public const int ACCURET_VHP100_QUIET = 41;
		public const int ACCURET_VHP = 36;
		public const int ACCURET_VHP48_QUIET = 38;
		public const int ACCURET_VHP48_ZXT = 42;
		public const int MISCON = 25;
		public const int ULTIMET = 48;
		public const int ULTIMET_ADVANCED = 51;
		public const int ULTIMET_PCIE = 50;
		public const int ULTIMET_TCPIP = 49;
		
		public static string translate(int code)
		{
			// Capacity and maximum capacity are both 512, the same length passed to the native
			// call below.
			StringBuilder sb = new StringBuilder(512, 512);
			// The buffer is read only when the call returns 0; any other result gives null rather
			// than an exception.
			if (DmdCIface.dmd_get_drv_product_name(code, 512, sb) == 0)
			{
				return sb.ToString();
			}
			return null;
		}
	}
}
