using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ch.norlavik.edi.dmd.v40
{
	/**
	 * A dedicated exception with a code and an optional description
	 */
	public class DmdException : Exception
	{
		public const int EBADCOMPRESSTOOL = -423;
		
		public const int EBADDRVPROD = -416;
		public const int EBADDRVVER = -418;
		public const int EBADEXTPROD = -417;
		public const int EBADEXTVER = -419;
		public const int EBADPARAM = -415;
		public const int EINTERNAL = -400;
		public const int EMETAHEADER = -420;
		public const int EMETAHEADERVER = -421;
		public const int EMETAPARSER = -424;
		public const int ENOFWINPOOL = -425;
		public const int EOBSOLETE = -402;
		public const int ESYSTEM = -414;
		
		public const int EUNZIP = -422;
		
		/**
		 * The exception error code.
		 */
		private int code;

		/**
		 * Base DmdException constructor, taking only a code in parameter
		 * 
		 * @param code the exception code
		 */
		public DmdException(int code) : base(translateError(code))
		{
			this.code = code;
		}

		/**
		 * Gets the exception code
		 * 
		 * @return the exception code
		 */
		public int getCode()
		{
			return code;
		}

		/**
		 * Gets the exception description
		 * 
		 * @return the exception description
		 */
		public string getText()
		{
			return translateError(code);
		}

		/**
		 * Translate DMD error code to human readable string
		 *
		 * @param code DMD error code
		 * @return human readable string
		 */
		public static string translateError(int code)
		{
			switch (code)
			{
				case EBADCOMPRESSTOOL:
					return "Unhandled compress tool";
				case EBADDRVPROD:
					return "bad drive product";
				case EBADDRVVER:
					return "bad drive version";
				case EBADEXTPROD:
					return "bad extension card product";
				case EBADEXTVER:
					return "bad extension card version";
				case EBADPARAM:
					return "bad parameter";
				case EINTERNAL:
					return "internal error";
				case EMETAHEADER:
					return "bad metadata header";
				case EMETAHEADERVER:
					return "bad metadata header version";
				case EMETAPARSER:
					return "Metadata parsing error";
				case ENOFWINPOOL:
					return "Firmware not found in FW pool";
				case EOBSOLETE:
					return "function is obsolete";
				case ESYSTEM:
					return "system error";
				case EUNZIP:
					return "Unable to unzip metadata buffer";
			}
			// Codes without a case here, including positive ones, get this generic message; the
			// library text from diag may give more detail.
			return "Unknown error";
		}
		
		/**
		 * Print to the standard output an exception description
		 */
		public void diag() 
		{
			// Frame 1 is the method that called diag, so the location printed is the caller's;
			// file and line are only known when debug symbols are available, otherwise null and 0.
			StackFrame sf = new StackFrame(1, true);
			diag(sf.GetFileName(), sf.GetFileLineNumber());
		}

		/**
		 * Print to the standard output an exception description
		 *
		 * @param fileName the origin file name
		 * @param line the origin line number
		 */
		public void diag(string fileName, int line) 
		{
			// The 2048 capacity limit must match the size passed to lib_get_edi_error_text below.
			StringBuilder sb = new StringBuilder(2048, 2048);
			string s = Marshal.PtrToStringAnsi(DmdCIface.lib_translate_edi_error(code));
			// The EDI version is printed in hexadecimal.
			Console.WriteLine(fileName + "("+line+") : ERROR " + code + " : " + s + " (EDI package " + DmdCIface.dmd_get_edi_version().ToString("X")+")");
			DmdCIface.lib_get_edi_error_text(2048, sb);
			Console.WriteLine(sb);
		}

		/**
		 * Return an exception description
		 * 
		 * @return the string containing exception description
		 */
		public string sdiag() 
		{
			// Frame 1 is the method that called sdiag, not sdiag itself.
			StackFrame sf = new StackFrame(1, true);
			return sdiag(sf.GetFileName(), sf.GetFileLineNumber());
		}

		/**
		 * Return an exception description
		 * 
		 * @param fileName the origin file name
		 * @param line the origin line number
		 * @return the string containing exception description
		 */
		public string sdiag(string fileName, int line) 
		{
			StringBuilder sb2 = new StringBuilder(2048, 2048);
			string s = Marshal.PtrToStringAnsi(DmdCIface.lib_translate_edi_error(code));
			StringBuilder sb = new StringBuilder(fileName + "("+line+") : ERROR " + code + " : " + s + " (EDI package " + DmdCIface.dmd_get_edi_version().ToString("X")+")");
			DmdCIface.lib_get_edi_error_text(2048, sb2);
			// The extra library text is appended without a separator after the closing
			// parenthesis.
			sb.Append(sb2);
			return sb.ToString();
		}

		/**
		 * Write to a file an exception description
		 * 
		 * @param the file name to write in
		 */
		public void fdiag(string outputFileName) 
		{
			// Frame 1 is the method that called fdiag.
			StackFrame sf = new StackFrame(1, true);
			fdiag(outputFileName, sf.GetFileName(), sf.GetFileLineNumber());
		}

		/**
		 * Write to a file an exception description
		 * 
		 * @param the file name to write in
		 * @param fileName the origin file name
		 * @param line the origin line number
		 */
		public void fdiag(string outputFileName, string fileName, int line) 
		{
			StringBuilder sb = new StringBuilder(2048, 2048);
			string s = Marshal.PtrToStringAnsi(DmdCIface.lib_translate_edi_error(code));
			
			// StreamWriter replaces any existing file with the same name rather than appending to
			// it.
			StreamWriter sw = new StreamWriter(outputFileName);
				
			DmdCIface.lib_get_edi_error_text(2048, sb);
			sw.WriteLine(fileName + "("+line+") : ERROR " + code + " : " + s + " (EDI package " + DmdCIface.dmd_get_edi_version().ToString("X")+")");
			sw.WriteLine(sb);
			// If a write throws before this line, the file stays open until the writer is
			// finalized.
			sw.Close();
		}
		
		/// <summary>
		/// Equality and hashing depend only on the code, so two exceptions with the same code are
		/// equal and hash the same.
		/// </summary>
		public override int GetHashCode() {
			return code;
		}
	
		public override bool Equals(object obj)
		{
			return obj is DmdException && code == ((DmdException)obj).getCode();
		}

		public override string ToString()
		{
			return "DmdException [\"" + translateError(code) + "\",code=" + getCode() + "]";
		}
	}
}
