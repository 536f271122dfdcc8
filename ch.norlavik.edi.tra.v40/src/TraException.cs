using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ch.norlavik.edi.tra.v40
    {
    /// <summary>
    /// This represents the package last known occurring error as an exception.
    /// </summary>
    public class TraException : Exception
        {
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EBADDRVPROD = (-520);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EBADDRVVER = (-518);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EBADEXTPROD = (-521);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EBADEXTVER = (-519);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EBADMESSAGE = (-552);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EBADPARAM = (-515);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EBADREGTYP = (-505);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EBADSEQVERSION = (-571);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EBADSTATE = (-522);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EBADSTREAM = (-553);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EBADSUBSCRIPT = (-503);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EBADVECTORIDX = (-508);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ECONVERT = (-564);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EDEPRECATED = (-558);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EDRV = (-513);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EEMPTY = (-560);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EENUM = (-563);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EGETINFO = (-523);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EGETREC = (-551);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EINCOMPLETEVECTOR = (-502);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EINDIRECTNOTALLOWED = (-507);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EINTERNAL = (-510);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EMULTIREC = (-541);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ENOACK = (-512);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ENOCOMMAND = (-525);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ENODRIVE = (-568);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ENOFLOAT = (-569);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ENOINT = (-570);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ENOISO = (-565);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ENOPARAM = (-566);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ENOREGDOWNLOADED = (-572);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ENOTEXIST = (-540);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EOUTOFRANGE = (-562);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EPUTREC = (-550);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ERDONLY = (-567);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ESYNTAX = (-561);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ESYSTEM = (-511);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ETOOMUCHVALUES = (-504);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ETOOSMALL = (-524);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int ETYPES = (-509);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EVECTORNOTALLOWED = (-506);
        /// <summary>
        /// Translator error
        /// </summary>
        public const int EWRITE = (-559);

        /// <summary>
        /// Always one of the negative native error codes, or whatever nonzero code checkError
        /// received.
        /// </summary>
        int code;

        /// <summary>
        /// Create a new exception, related to an error return code.
        /// </summary>
        /// <param name="code">The negative error code</param>
        public TraException(int code) : base(translateError(code))
            {
            // The base message is fixed at construction from translateError, so Message and
            // getText give the same text.
            this.code = code;
            }

        /// <summary>
        /// Read the error code
        /// </summary>
        /// <returns>the negative error code</returns>
        public int getCode()
            {
            return code;
            }

        /// <summary>
        /// Read the error text
        /// </summary>
        /// <returns>an ascii text string</returns>
        public string getText()
            {
            return translateError(code);
            }

        /// <summary>
        /// Create an error text that corresponds to a given error code.
        /// </summary>
        /// <param name="code">an error code</param>
        /// <returns>an ascii text string</returns>
        public static string translateError(int code)
            {
            // Codes are compared against the constants above; any code not listed, including a
            // positive one, gives "Unknown error".
            switch (code)
                {
                case EBADDRVPROD:
                    return "unknown drive product";

                case EBADDRVVER:
                    return "incompatible drive version";


                case EBADEXTPROD:
                    return "unknown extension card product";


                case EBADEXTVER:
                    return "incompatible extension card version";

                case EBADMESSAGE:
                    return "norlavik bus bad response";

                case EBADPARAM:
                    return "invalid parameter";

                case EBADREGTYP:
                    return "bad register type";

                case EBADSEQVERSION:
                    return "Version syntax error (Syntax: [n]n.nnc)";

                case EBADSTATE:
                    return "operation not allowed";

                case EBADSTREAM:
                    return "bad stream format";

                case EBADSUBSCRIPT:
                    return "bad subscript specified";

                case EBADVECTORIDX:
                    return "bad vector index";

                case ECONVERT:
                    return "iso conversion failed";

                case EDEPRECATED:
                    return "deprecated command or register";

                case EDRV:
                    return "drive in error";

                case EEMPTY:
                    return "empty command";

                case EENUM:
                    return "invalid enumeration";

                case EGETINFO:
                    return "cannot get drive informations";

                case EGETREC:
                    return "norlavik bus port error (get)";

                case EINCOMPLETEVECTOR:
                    return "incomplete vector specified";

                case EINDIRECTNOTALLOWED:
                    return "register address not allowed";


                case EINTERNAL:
                    return "internal error";

                case EMULTIREC:
                    return "bad multiple record command";

                case ENOACK:
                    return "no drive acknowledge";

                case ENOCOMMAND:
                    return "no command available";

                case ENODRIVE:
                    return "drive not present";

                case ENOFLOAT:
                    return "float value not allowed";

                case ENOINT:
                    return "int value not allowed";

                case ENOISO:
                    return "iso value not allowed";

                case ENOPARAM:
                    return "too many parameters";

                case ENOREGDOWNLOADED:
                    return "No register has been downloaded";

                case ENOTEXIST:
                    return "command or register unknown";

                case EOUTOFRANGE:
                    return "parameter range error";

                case EPUTREC:
                    return "norlavik bus port error (put)";

                case ERDONLY:
                    return "read-only register";

                case ESYNTAX:
                    return "command syntax error";

                case ESYSTEM:
                    return "system error";

                case ETOOMUCHVALUES:
                    return "tool much values specified";

                case ETOOSMALL:
                    return "buffer too small";

                case ETYPES:
                    return "type conversion not allowed";

                case EVECTORNOTALLOWED:
                    return "vector not allowed";

                case EWRITE:
                    return "write error";

                default:
                    return "Unknown error";
                }
            }

        /// <summary>
        /// Print diagnostic
        /// </summary>
        public void diag()
            {
            // Frame 1 is the caller of diag, so the reported file and line are where the
            // diagnostic was asked for; they are null and 0 when no debug symbols are available.
            StackFrame sf = new StackFrame(1, true);
            diag(sf.GetFileName(), sf.GetFileLineNumber());
            }

        /// <summary>
        /// Print diagnostic for a dedicated file and line indicated
        /// </summary>
        /// <param name="fileName">A source file name</param>
        /// <param name="line">the corresponding line number</param>
        public void diag(string fileName, int line)
            {
            // 2048 is both capacity and limit and matches the size passed to
            // lib_get_edi_error_text, so the native text cannot overflow the builder.
            StringBuilder buffer = new StringBuilder(2048, 2048); 
            // This message comes from the native library, which may differ from the managed
            // translateError text.
            string s = Marshal.PtrToStringAnsi(TraCIface.lib_translate_edi_error(code));
            // The EDI version is shown in hexadecimal, so its byte fields read directly as major,
            // minor, sub and build.
            Console.WriteLine(fileName + "(" + line + ") : ERROR " + code + " : " + s + " (EDI package " + TraCIface.tra_get_edi_version().ToString("X") + ")");
            // Its return value is ignored; on failure the builder simply stays empty.
            TraCIface.lib_get_edi_error_text(2048, buffer);
            Console.WriteLine(buffer);
            }

        /// <summary>
        /// Create a diagnostic text
        /// </summary>
        /// <returns>A full ascii text</returns>
        public string sdiag()
            {
            // Same caller lookup as diag, but the text is returned instead of printed.
            StackFrame sf = new StackFrame(1, true);
            return sdiag(sf.GetFileName(), sf.GetFileLineNumber());
            }

        /// <summary>
        /// Create a diagnostic text for a dedicated file and line indicated
        /// </summary>
        /// <param name="fileName">A source file name</param>
        /// <param name="line">the corresponding line number</param>
        /// <returns>A full ascii text</returns>
        public string sdiag(string fileName, int line)
            {
            StringBuilder buffer = new StringBuilder(2048, 2048);
            string s = Marshal.PtrToStringAnsi(TraCIface.lib_translate_edi_error(code));
            StringBuilder all = new StringBuilder(fileName + "(" + line + ") : ERROR " + code + " : " + s + " (EDI package " + TraCIface.tra_get_edi_version().ToString("X") + ")");
            TraCIface.lib_get_edi_error_text(2048, buffer);
            // Unlike diag, the native text is appended with no line break between it and the
            // header.
            all.Append(buffer);
            return all.ToString();
            }

        /// <summary>
        /// Dump the diagnostic information in a file at the current source position
        /// </summary>
        /// <param name="outputFileName">the diagnostic text file</param>
        public void fdiag(string outputFileName)
            {
            // Frame 1 again names the caller of fdiag as the source position.
            StackFrame sf = new StackFrame(1, true);
            fdiag(outputFileName, sf.GetFileName(), sf.GetFileLineNumber());
            }

        /// <summary>
        /// Dump the diagnostic information in a file at the specified pos
        /// </summary>
        /// <param name="outputFileName">the diagnostic text file</param>
        /// <param name="fileName">A source file name</param>
        /// <param name="line">the corresponding line number</param>
        public void fdiag(string outputFileName, string fileName, int line)
            {
            StringBuilder buffer = new StringBuilder(2048, 2048);
            string s = Marshal.PtrToStringAnsi(TraCIface.lib_translate_edi_error(code));
            // The file is created or overwritten, not appended to.
            StreamWriter w = new StreamWriter(outputFileName);
            // The native text is fetched before writing, but it is written after the header line.
            TraCIface.lib_get_edi_error_text(2048, buffer);
            w.WriteLine(fileName + "(" + line + ") : ERROR " + code + " : " + s + " (EDI package " + TraCIface.tra_get_edi_version().ToString("X") + ")");
            w.WriteLine(buffer);
            // If a write throws, Close is never reached and the file stays open until the writer
            // is finalized.
            w.Close();
            }

        /// <summary>
        /// The hash is the code, matching Equals, which compares codes only.
        /// </summary>
        public override int GetHashCode()
            {
            return code;
            }

        public override Boolean Equals(object obj)
            {
            // Two exceptions with the same code are equal whatever their stack or message.
            return obj is TraException && this.code == ((TraException)obj).getCode();
            }

        public override String ToString()
            {
            return "TraException [\"" + translateError(code) + "\",code=" + getCode() + "]";
            }
        }
    }
