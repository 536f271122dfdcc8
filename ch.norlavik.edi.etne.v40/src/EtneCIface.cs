// This class contains all interface methods and variables
// from the ETNE package

using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ch.norlavik.edi.etne.v40
{
    /// <summary>
    /// Declares the P/Invoke entry points: the etne_ functions come from the etne40c library and
    /// the lib_ functions from lib40c, all with the C calling convention and ANSI string
    /// marshalling.
    /// </summary>
    internal class EtneCIface
    {
        // Variables --------------------------

        // Name of the librare
        private const string etneName = "etne40c";
        /// <summary>
        /// Library that provides error tracing and error text for the EDI codes, used by
        /// Etne.checkError and by EtneException.
        /// </summary>
        private const string libName = "lib40c";

        // Methods ----------------------------
        // ETNE ----------

        [DllImport(etneName, CharSet=CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int etne_start_custom(nuint handle, int port, string name);

        [DllImport(etneName, CharSet=CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int etne_stop_custom(nuint handle, int port);

        /// <summary>
        /// The native side writes the connection state through the bool reference, and the int
        /// result is the error code that checkError tests.
        /// </summary>
        [DllImport(etneName, CharSet=CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int etne_is_custom_connected(nuint handle, int port, ref bool connected);
        
        /// <summary>
        /// The version and build-time functions return plain unsigned values rather than error
        /// codes, so callers pass them straight through.
        /// </summary>
        [DllImport(etneName, CharSet=CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern uint etne_get_edi_version();
       
        [DllImport(etneName, CharSet=CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern uint etne_get_version();

        [DllImport(etneName, CharSet=CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern uint etne_get_build_time();

        [DllImport(libName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int    lib_add_error_trace(string fileName, int line, string fctName, string comment);
        
        /// <summary>
        /// Returns a pointer to an ANSI string, which callers read with Marshal.PtrToStringAnsi
        /// without freeing it.
        /// </summary>
        [DllImport(libName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern IntPtr lib_translate_edi_error  (int code);
        
        /// <summary>
        /// Callers pass 2048 as size together with a StringBuilder whose capacity is also 2048, so
        /// the declared size and the buffer agree.
        /// </summary>
        [DllImport(libName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int lib_get_edi_error_text (int size, StringBuilder str);


    }
}
