/*
 * Declares the native entry points that every managed wrapper in this package calls, all using the
 * cdecl convention. Most functions take a traductor handle filled in by one of the tra_create_*
 * calls, return an int status, and have that status passed to Tra.checkError, which throws
 * TraException on any nonzero value. The handle is released through tra_destroy in the traductor
 * finalizer. Callback functions receive a delegate and slot index that the caller obtains from its
 * TraPin.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using ch.norlavik.edi.etb.v40;

namespace ch.norlavik.edi.tra.v40
    {
    /// <summary>
    /// Native interface layer. Native interface provided using the etelmcm
    /// C-interface library 4.xx.
    /// </summary>
    internal class TraCIface
        {
        /// <summary>
        /// Library base names for DllImport; the runtime adds the platform-specific file prefix or
        /// extension when resolving them.
        /// </summary>
        private const string traName = "tra40c";
        /// <summary>
        /// This library holds the error-text and trace functions used by TraException and
        /// Tra.checkError.
        /// </summary>
        private const string libName = "lib40c";

        /// <summary>
        /// The three version and build-time queries return their value directly, so their wrappers
        /// have no status check.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern uint tra_get_edi_version();
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern uint tra_get_version();
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern uint tra_get_build_time();

        /// <summary>
        /// The wrapper zeroes val, and the native side writes the progress ratio back through the
        /// ref.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_get_progress(UIntPtr handle, ref double val);
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_set_progress(UIntPtr handle, double val);

        /// <summary>
        /// handler and idx come from traPin.pin, and the delegate is referenced from the TraPin
        /// field, so the garbage collector does not reclaim it while native code can still call it.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_etcom_set_iso_converter(UIntPtr handle, MulticastDelegate handler, int idx);

        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_set_flags(UIntPtr handle, uint flags);
        /// <summary>
        /// Returns the flags themselves rather than a status, so getFlags skips checkError.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern uint tra_get_flags(UIntPtr handle);

        /// <summary>
        /// The product and version getters return values directly. The wrappers document -1 for
        /// "not yet read", which the uint version getters would see as 0xFFFFFFFF.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_get_drv_product(UIntPtr handle, int axis);
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_get_ext_product(UIntPtr handle, int axis);
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern uint tra_get_drv_version(UIntPtr handle, int axis);
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern uint tra_get_ext_version(UIntPtr handle, int axis);

        // ETcom
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_etcom_translate_rqs_to_ascii_ex(UIntPtr handle,
            EtbEtcom tx, EtbEtcom rx,
            ulong mask, StringBuilder str, int strSize);

        /// <summary>
        /// The StringBuilder is marshaled as a writable buffer, and strSize equals its capacity, so
        /// the output length is bounded by max including the terminator.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_etcom_translate_cmd_to_ascii_ex(UIntPtr handle,
            EtbEtcom rec,
            ulong mask, StringBuilder str, int strSize);

        /// <summary>
        /// [In,Out] copies the native writes back into the managed EtbEtcom. The wrapper passes
        /// 255, the same size it encodes in the record header, and does not read should_size.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_etcom_translate_cmd_from_ascii_ex(UIntPtr handle,
            [In,Out]
			EtbEtcom rec, int rec_size, ref int should_size,
            ulong mask, String str);

        // Preferences for uploads
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_etcom_set_preference_axis_mask(UIntPtr handle, ulong axis_mask);
        /// <summary>
        /// Returns the mask directly with no status.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern ulong tra_etcom_get_preference_axis_mask(UIntPtr handle);

        /// <summary>
        /// The handle is passed by reference so the native side can update it when the object is
        /// destroyed.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_destroy(ref UIntPtr handle);

        /// <summary>
        /// Has no status result. versionToString passes 512, the value of Tra.FLAG_RECEIVE_REWRITE,
        /// as both the buffer capacity and the size.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern void tra_version_to_string(StringBuilder buffer, int size, uint version);
        /// <summary>
        /// The buffer holds the version text on input, and the parsed value comes back through
        /// version.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_string_to_version(System.Text.StringBuilder buffer, ref uint version);

        /// <summary>
        /// Called after the base constructor has created traPin. It takes the native handle of the
        /// EtbPort and writes the new traductor handle back.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_create_direct_traductor_e(ref UIntPtr handle, UIntPtr portHandle, uint flags);
        /// <summary>
        /// reply uses the default P/Invoke bool marshaling as a 4-byte value. It reports whether an
        /// acknowledge is expected.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_send_direct_cmd_e(UIntPtr handle, string buffer, uint key, ref Boolean reply);
        /// <summary>
        /// key starts at 0 and comes back as the related send key. strSize is the capacity of the
        /// receiving StringBuilder.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_receive_direct_cmd_e(UIntPtr handle, StringBuilder str, int strSize, out Boolean ack, out Boolean err, out Boolean req, ref uint key, Boolean wait);

        /// <summary>
        /// Lines are pulled through the pinned TraLineReader delegate in slot idx.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_etcom_send_direct_stream_e(UIntPtr handle, ulong amsk, MulticastDelegate handler, int idx);

        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_etcom_get_axis_mask_e(UIntPtr handle, ref ulong mask);
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_etcom_set_axis_mask_e(UIntPtr handle, ulong mask);

        /// <summary>
        /// These open-loop constructors take product and version codes instead of a port. The _o2
        /// form adds a second set for other axes.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_create_direct_traductor_o(ref UIntPtr handle, int prod, uint ver, int xProd, uint xVer, uint flags);
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_create_direct_traductor_o2(ref UIntPtr handle, int prod, uint ver, int xProd, uint xVer, int prod2, uint ver2, int xProd2, uint xVer2, uint flags);


        /// <summary>
        /// These mirror the direct constructors but create register traductors.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_create_register_traductor_o(ref UIntPtr handle, int prod, uint ver, int xProd, uint xVer, uint flags);
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_create_register_traductor_o2(ref UIntPtr handle, int prod, uint ver, int xProd, uint xVer, int prod2, uint ver2, int xProd2, uint xVer2, uint flags);

        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_create_register_traductor_e(ref UIntPtr handle, UIntPtr portHandle, uint flags);

        /// <summary>
        /// typs is copied only toward native code ([In]), and nb_typs gives its element count.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_etcom_download_register_stream_e(UIntPtr handle, ulong amsk,
            int nb_typs, [In] byte[] typs, MulticastDelegate handler, int idx);

        /// <summary>
        /// skip takes the Tra.TRA_SKIP_* values 1 or 2.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_etcom_download_register_stream_e2(UIntPtr handle, ulong amsk,
            int nb_typs, [In] byte[] typs, uint skip, MulticastDelegate handler, int idx);

        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_register_downloaded(UIntPtr handle, ref Boolean downloaded);

        /// <summary>
        /// Unlike the ulong masks elsewhere, both masks here are 32-bit.
        /// </summary>
        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_upload_limited_register_stream_e(UIntPtr handle,
            uint amsk, uint tmsk, int from, int to, int max_sidx,
            MulticastDelegate handler, int idx);

        [DllImport(traName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int tra_etcom_upload_register_stream_e(UIntPtr handle,
            ulong amsk, int nb_typs, [In] byte[] typs,
            int from, int to, int max_sidx,
            MulticastDelegate handler, int idx);

        /// <summary>
        /// Returns a pointer to native text. TraException reads it with Marshal.PtrToStringAnsi and
        /// does not free it.
        /// </summary>
        [DllImport(libName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern IntPtr lib_translate_edi_error(int code);

        /// <summary>
        /// TraException passes a 2048-character buffer together with that same size.
        /// </summary>
        [DllImport(libName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int lib_get_edi_error_text(int size, StringBuilder str);
        /// <summary>
        /// Tra.checkError calls this before throwing. It passes module and type as the file name, 0
        /// as the line, the method signature, and a null comment.
        /// </summary>
        [DllImport(libName, CallingConvention = CallingConvention.Cdecl)]
        protected internal static extern int lib_add_error_trace(string fileName, int line, string fctName, string comment);
        }
    }
