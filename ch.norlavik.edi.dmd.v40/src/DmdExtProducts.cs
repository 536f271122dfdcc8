/*
 * Turns extension card product codes into names the same way: the native library fills a
 * 512-character buffer, and any nonzero return gives null.
 */
using System.Text;

namespace ch.norlavik.edi.dmd.v40
{
	/**
	 * A class to access metadata information.
	 */
	public class DmdExtProducts
	{
		public const int ACCURET_OPTIONAL_IO_BOARD = 64;
		public const int DSOPRO = 32;
		public static string translate(int code)
		{
			StringBuilder sb = new StringBuilder(512, 512);
			if (DmdCIface.dmd_get_ext_product_name(code, 512, sb) == 0)
			{
				return sb.ToString();
			}
			return null;
		}
	}
}
