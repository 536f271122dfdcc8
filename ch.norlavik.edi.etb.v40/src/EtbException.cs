using System;
using System.Runtime.InteropServices;

namespace ch.norlavik.edi.etb.v40
{
    public class EtbException : Exception
    {
        private int code;

        /// <summary>
        /// The message is the library's text for the code; getCode keeps the raw number.
        /// </summary>
        public EtbException(int code) : base(Marshal.PtrToStringAnsi(EtbCIface.lib_translate_edi_error(code)))
        {
            this.code = code;
        }

        public int getCode()
        {
            return code;
        }

        public override string ToString()
        {
            return "EtbException [\"" + Message + "\",code=" + getCode() + "]";
        }
    }
}
