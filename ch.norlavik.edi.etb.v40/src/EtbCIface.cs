using System;
using System.Runtime.InteropServices;

namespace ch.norlavik.edi.etb.v40
{
    /// <summary>
    /// Native entry points of the two C libraries; every call uses the C calling convention.
    /// </summary>
    internal class EtbCIface
    {
        // Name of the library
        private const string etbName = "etb40c";
        private const string libName = "lib40c";

        /// <summary>
        /// [In, Out] copies the info object to the driver and the driver's values back into it.
        /// </summary>
        [DllImport(etbName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int etb_etcom_get_drv_info(nuint handle, int axis, [In, Out] EtbDrvInfo info);

        [DllImport(libName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int lib_add_error_trace(string fileName, int line, string fctName, string comment);

        /// <summary>
        /// Returns a pointer to an ANSI string, which the caller reads into a managed string.
        /// </summary>
        [DllImport(libName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern IntPtr lib_translate_edi_error(int code);
    }
}
