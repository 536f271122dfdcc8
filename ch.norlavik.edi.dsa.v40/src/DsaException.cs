using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace ch.norlavik.edi.dsa.v40
{
	/**
	 * A dedicated exception with a code and an optional description
	 */
	public class DsaException : Exception
	{
		/**
		 * The device of the bus could not be read
		 */
		public const int EETB = -313;
		/**
		 * The time and trace arrays of an upload differ in length
		 */
		public const int ETRACESIZE = -322;

		/// <summary>
		/// The code is the only state. Equality, hashing and both text forms are derived from it.
		/// </summary>
		private int code;

		/// <summary>
		/// The message comes from translateError, so any code other than the two constants gets the
		/// generic text.
		/// </summary>
		public DsaException(int code) : base(translateError(code))
		{
			this.code = code;
		}

		public int getCode()
		{
			return code;
		}

		public string getText()
		{
			return translateError(code);
		}

		public static string translateError(int code)
		{
			switch (code)
			{
				case EETB:
					return "bus error";
				case ETRACESIZE:
					return "time and trace arrays differ in size";
			}
			// Every code without a case above ends here, including codes that come from the native
			// library.
			return "Unknown error";
		}

		public string sdiag()
		{
			// Frame 1 is the caller of sdiag(), so that caller's location is reported. Without
			// debug symbols the name is null and the line is 0.
			StackFrame sf = new StackFrame(1, true);
			return sdiag(sf.GetFileName(), sf.GetFileLineNumber());
		}

		public string sdiag(string fileName, int line)
		{
			// Capacity and maximum capacity are both 2048, which matches the length given to
			// lib_get_edi_error_text below.
			StringBuilder sb2 = new StringBuilder(2048, 2048);
			string s = Marshal.PtrToStringAnsi(DsaCIface.lib_translate_edi_error(code));
			StringBuilder sb = new StringBuilder(fileName + "("+line+") : ERROR " + code + " : " + s + " (EDI package " + DsaCIface.dsa_get_edi_version().ToString("X")+")");
			DsaCIface.lib_get_edi_error_text(2048, sb2);
			sb.Append(sb2);
			return sb.ToString();
		}

		/// <summary>
		/// Hashing matches Equals. Two exceptions with the same code are equal whatever their stack
		/// traces.
		/// </summary>
		public override int GetHashCode() {
			return code;
		}

		public override bool Equals(object obj)
		{
			return obj is DsaException && code == ((DsaException)obj).getCode();
		}

		public override string ToString()
		{
			return "DsaException [\"" + translateError(code) + "\",code=" + getCode() + "]";
		}
	}
}
