/*
 * Carries a native ETNE error code as an exception, with a fixed English message for each known
 * code. Its diagnostic report combines the code, a translation from the native library, the EDI
 * package version in hexadecimal and the native error text. The diag, sdiag and fdiag pairs send
 * that report to the console, a string or a file; their no-argument forms take the caller's file
 * and line and pass them to the explicit overload. Equality and hashing depend only on the code.
 */
using System;
using System.Text;
namespace ch.norlavik.edi.etne.v40
{
    public class EtneException : Exception
    {
        #region Constants

        /// <summary>
        /// These are the codes the native ETNE functions may return; translateError maps exactly
        /// these five, and any other code reads as Unknown error.
        /// </summary>
        public const int EBADPARAM  = -700;    /* bad parameter */
        public const int EINTERNAL  = -702;    /* internal error */
        public const int EPORTMAX   = -704;    /* maximal number of user port exceeded */
        public const int EPRESENT   = -703;    /* etne or custom application present for this url */
        public const int ESYSTEM    = -701;    /* system error */
        #endregion

        #region Attributs
        /*
         * ATTRIBUTS
         */
        private int code;

        #endregion
         
        #region Constructors
	
		/*
		 * CONSTRUCTOR
		 */
        public EtneException(int code) : base(EtneException.translateError(code))
		{
            this.code = code;
		}

        #endregion
        
        #region Methods
	
        /*
         * GET_CODE
         */
        public int getCode() 
        {
            return code;
        }
        
        /*
         * GET_TEXT()
         */
        public string getText()
        {
            return EtneException.translateError(code) ;
        }

        /* 
         * TRANSLATE_ERROR()
         */
        public static string translateError(int code)
		{
			// For example, translateError(-700) returns bad parameter, while 0 or -705 falls to
			// the default.
			switch(code)
			{
				case EBADPARAM: return("bad parameter");
                case EINTERNAL: return("internal error");
                case EPORTMAX: return("maximal number of user port exceeded");
                case EPRESENT: return("etne or custom application present for this url");
                case ESYSTEM: return("system error");
				default		  : return("Unknown error");
			}
        }
        
        /*
         * DIAG()
         */
        public void diag()
        {
            System.Diagnostics.StackFrame frame = new System.Diagnostics.StackFrame(1, true);
            diag(frame.GetFileName(), frame.GetFileLineNumber());
        }

        public void diag(string fileName, int line)
        {
            StringBuilder str = new StringBuilder(2048, 2048);
            string    err;

            err = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(EtneCIface.lib_translate_edi_error(code));
        
            // The header reads file(line) : ERROR code : text (EDI package V), with V in
            // hexadecimal, so a version value of 1024 prints as 400.
            Console.WriteLine(fileName + "(" + line + ") : ERROR " + code + " : " + err + " (EDI package " + EtneCIface.etne_get_edi_version().ToString("X") + ")");
            EtneCIface.lib_get_edi_error_text(2048, str);
            Console.WriteLine(str);
        }

        /*
         * SDIAG()
         * String output
         */
        public string sdiag()
        {
            System.Diagnostics.StackFrame frame = new System.Diagnostics.StackFrame(1, true);
            return sdiag(frame.GetFileName(), frame.GetFileLineNumber());
        }

        public string sdiag(string fileName, int line)
        {
            StringBuilder str = new StringBuilder(2048, 2048);
            string    err;
            StringBuilder  output = new StringBuilder();

            err = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(EtneCIface.lib_translate_edi_error(code));
        
            output.Append(fileName + "(" + line + ") : ERROR " + code + " : " + err + " (EDI package " + EtneCIface.etne_get_edi_version().ToString("X") + ")");
            EtneCIface.lib_get_edi_error_text(2048, str);
            // The native text is appended straight after the header with no separator, whereas
            // diag prints it on its own line.
            output.Append(str);
            
            return output.ToString();
        }

        /*
         * FDIAG
         * File output
         */
        public void fdiag(string outputFileName)
        {
            System.Diagnostics.StackFrame frame = new System.Diagnostics.StackFrame(1, true);
            fdiag(outputFileName, frame.GetFileName(), frame.GetFileLineNumber());
        }
        public void fdiag(string outputFileName, string fileName, int line)
        {
            StringBuilder str = new StringBuilder(2048, 2048);
            string    err;

            err = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(EtneCIface.lib_translate_edi_error(code));
            
            // The StreamWriter creates or overwrites outputFileName, so each call leaves only the
            // latest report in that file.
            System.IO.StreamWriter outputStream = new System.IO.StreamWriter(outputFileName);
            
            EtneCIface.lib_get_edi_error_text(2048, str);
            outputStream.WriteLine( fileName + "(" + line + ") : ERROR " + code + " : " + err + " (EDI package " + EtneCIface.etne_get_edi_version().ToString("X") + ")");
            outputStream.WriteLine(str);
            outputStream.Close();
        }
        #endregion

        #region EXCEPTION METHODS
        
        /// <summary>
        /// Returns the code itself, so instances that are equal under Equals share a hash.
        /// </summary>
        public override int GetHashCode() 
        {
            return code;
        }
        
        public override bool Equals(Object obj)
        {
            // Any object that is not an EtneException, null included, compares unequal; two
            // instances with the same code are equal whatever their messages or stack traces.
            if ( ! (obj is EtneException))
                return false;
            return (code == ((EtneException)obj).getCode());
        }
        
        public override string ToString() 
        {
            // For code -704 this yields EtneException ["maximal number of user port
            // exceeded",code=-704].
            return "EtneException [\"" + EtneException.translateError(code) + "\",code=" + getCode() + "]" ;
        }
        #endregion
    }
}
