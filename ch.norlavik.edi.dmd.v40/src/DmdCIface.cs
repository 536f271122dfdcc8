/*
 * Declares the managed entry points into two native C libraries and holds no logic of its own.
 * Each extern method maps to the exported function of the same name, and callers invoke them
 * directly through the class name and do all checking and conversion themselves. The first group
 * takes plain product, version or type numbers. The second works on a UIntPtr handle that
 * dmd_create or dmd_simulation_create writes back and that dmd_destroy receives by reference, so a
 * create call must come before any handle-based call. The third group goes to a separate library.
 * Text comes back either through a caller-sized StringBuilder or as a raw IntPtr that the caller
 * converts.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ch.norlavik.edi.dmd.v40
{
   /// <summary>
   /// The class has no access modifier, so it is internal to this assembly. It keeps no instance
   /// state: every member is a static extern, reached as DmdCIface.name. Because the members are
   /// protected internal, any code in the assembly can call them, not only derived classes.
   /// </summary>
   class DmdCIface
   {
      #region std stuff
      /// <summary>
      /// Library name for every DllImport in the first two groups. It has to be a const because
      /// attribute arguments must be compile-time constants. The runtime adds the platform's file
      /// prefix and extension when it searches for the library. The library is loaded at the first
      /// call, not when the class loads, so a missing file shows up as DllNotFoundException only at
      /// that first call.
      /// </summary>
      private const string dmdName = "dmd40c";
      /// <summary>
      /// Used only by the third group. The runtime resolves it separately from dmdName, so a
      /// failure to find this library surfaces only when one of those three functions is first
      /// called.
      /// </summary>
      private const string libName = "lib40c";
      #endregion

      
      #region 1*** DRIVER_INFO functions
      /// <summary>
      /// Cdecl means the caller pops the arguments. That matters only in 32-bit x86 processes,
      /// where a mismatch with the native export would unbalance the stack; 64-bit runtimes ignore
      /// the setting. These functions take no handle, so they can be called before any create call.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_version();
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_edi_version();
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_build_time();
      /// <summary>
      /// The prod argument is passed as a plain 32-bit integer. This class does no range check, so
      /// an unknown product number reaches the native side unchanged.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_prod_family(Int32 prod);
      /// <summary>
      /// A bool or Boolean return uses the default P/Invoke marshalling, a 4-byte Win32 BOOL, where
      /// any nonzero value becomes true. Every Boolean return in this class follows that rule.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern bool   dmd_is_master(Int32 prod);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern bool   dmd_is_VHP_hardware(Int32 prod);
      /// <summary>
      /// The StringBuilder is marshalled as a native buffer sized by its Capacity, and the text up
      /// to the first null is copied back after the call. The size argument should not exceed that
      /// Capacity. For example, new StringBuilder(64) goes with size 64. The Int32 result is
      /// returned without any interpretation here.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_drv_product_name(Int32 prod, Int32 size, StringBuilder str);
      /// <summary>
      /// Same buffer contract as the driver product name: Capacity and size must agree.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_ext_product_name(Int32 prod, Int32 size, StringBuilder str);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_double_conv(Int32 conv);
      /// <summary>
      /// An IntPtr return is handed over as a bare address. The marshaller neither copies nor frees
      /// it, and nothing in this class releases it. Callers convert it themselves, for example with
      /// Marshal.PtrToStringAnsi, which returns null for IntPtr.Zero.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern IntPtr dmd_get_conv_units(Int32 conv);
      /// <summary>
      /// Versions travel as UInt32 here and in the other version arguments, so values above
      /// Int32.MaxValue pass through without sign problems.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_metadata_package_created(Int32 prod, UInt32 version);
      /// <summary>
      /// Fills a caller-sized buffer just like the product-name calls. The resulting string is what
      /// the simulation-version functions below take as simulationPool.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_simulation_pool(Int32 size, StringBuilder str);
      /// <summary>
      /// A String argument is marshalled as a temporary null-terminated copy using the default ANSI
      /// character set and is valid only during the call; a null String arrives as a null pointer.
      /// A ref UInt32 passes the caller's current value in and lets the native side overwrite it,
      /// so the variable has to be assigned before the call.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_first_simulation_drv_version(String simulationPool, Int32 product, ref UInt32 version);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_last_simulation_drv_version(String simulationPool, Int32 product, ref UInt32 version);
      /// <summary>
      /// ref_version is passed by value and version by reference, so only version can come back
      /// changed. A loop that walks versions therefore has to copy the output into ref_version
      /// before each next call.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_next_simulation_drv_version(String simulationPool, Int32 product, UInt32 ref_version, ref UInt32 version);
      /// <summary>
      /// Uses the same pool-string and product arguments as the first, last and next simulation
      /// lookups.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_simulation_drv_version_supported(String simulationPool, Int32 product, UInt32 version);
      /// <summary>
      /// The result is declared Int32 while the version arguments of the next and supported calls
      /// are UInt32. Passing one into the other needs a cast, and a value with the top bit set
      /// reads as negative on this side.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_first_defined_drv_version(Int32 prod);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_last_defined_drv_version(Int32 prod);
      /// <summary>
      /// ver is passed by value as UInt32, so the result of the first-defined lookup has to be cast
      /// before it is fed back in here.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_next_defined_drv_version(Int32 prod, UInt32 ver);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_drv_version_supported(Int32 prod, UInt32 ver);
      /// <summary>
      /// Takes two versions, reference then ver, in that order. Swapping them compiles fine because
      /// both are UInt32.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_drv_version_compatible(Int32 prod, UInt32 reference, UInt32 ver);
      /// <summary>
      /// Mirrors the driver-version group for the second product axis, with the same
      /// Int32-versus-UInt32 split between the returned values and the arguments.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_first_defined_ext_version(Int32 prod);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_last_defined_ext_version(Int32 prod);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_next_defined_ext_version(Int32 prod, UInt32 ver);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_ext_version_supported(Int32 prod, UInt32 ver);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_ext_version_compatible(Int32 prod, UInt32 reference, UInt32 ver);
      /// <summary>
      /// Returns a raw text pointer without needing a handle. The IntPtr handling described for
      /// conversion units applies here too.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern IntPtr dmd_get_default_type_text(Int32 typ);
      #endregion

      #region 2*** CORE functions
      /// <summary>
      /// The handle is passed by ref, so its current value goes in and the native side can write
      /// the new handle back into the caller's variable. UIntPtr is pointer-sized, so the process
      /// and the native library must have the same bitness; a library of the other bitness fails to
      /// load with BadImageFormatException.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_create(ref UIntPtr handle, Int32 dProd, UInt32 dver, Int32 xProd, UInt32 xVer);
      /// <summary>
      /// Takes the same product and version arguments as dmd_create, plus a pool string that is
      /// marshalled as a temporary copy, just like simulationPool.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_simulation_create(ref UIntPtr handle, String fwPool, Int32 dProd, UInt32 dver, Int32 xProd, UInt32 xVer);
      /// <summary>
      /// Passing by ref lets the native side write into the caller's variable. Any other copy of
      /// the same handle held elsewhere is not touched by that write.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_destroy(ref UIntPtr handle);
      /// <summary>
      /// Every call from here on takes the handle by value, so none of them can change the caller's
      /// variable.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean dmd_is_valid(UIntPtr handle);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean dmd_is_simulation(UIntPtr handle);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean dmd_has_static_metadata(UIntPtr handle);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean dmd_has_dynamic_metadata(UIntPtr handle);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_drv_product(UIntPtr handle);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_ext_product(UIntPtr handle);
      /// <summary>
      /// Unlike the static first, last and next lookups, this returns the version as UInt32
      /// directly.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern UInt32 dmd_get_drv_version(UIntPtr handle);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern UInt32 dmd_get_ext_version(UIntPtr handle);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_family(UIntPtr handle);
      /// <summary>
      /// Both text and typ are plain integers that select the entry. The returned pointer follows
      /// the same raw IntPtr contract as the other text getters.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern IntPtr dmd_get_type_text(UIntPtr handle, Int32 text, Int32 typ);
      /// <summary>
      /// A register is addressed by three integers, typ, idx and sidx, and the same triple appears
      /// in every register call below. They are passed through unchecked.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern IntPtr dmd_get_register_text(UIntPtr handle, Int32 text, Int32 typ, Int32 idx, Int32 sidx);
      /// <summary>
      /// The alias goes in as a temporary string copy. typ and idx are ref, so their values are
      /// both sent in and possibly overwritten, and both need an assigned value before the call.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_register_type_idx(UIntPtr handle, String alias, ref Int32 typ, ref Int32 idx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern IntPtr dmd_get_register_group(UIntPtr handle, Int32 text, Int32 typ, Int32 idx);
      /// <summary>
      /// The untyped getter and its _int32 sibling have the same declared signature. Only the
      /// native export name tells them apart.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_register_min_value(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_register_default_value(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_register_max_value(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_register_min_value_int32(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_register_max_value_int32(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_register_default_value_int32(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      /// <summary>
      /// A 64-bit return is marshalled whole in both 32-bit and 64-bit processes, with no
      /// truncation on this side.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int64  dmd_get_register_min_value_int64(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int64  dmd_get_register_max_value_int64(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int64  dmd_get_register_default_value_int64(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      /// <summary>
      /// The rawbits variants are declared Int64 and come back as a plain integer with no
      /// conversion. Any reinterpretation of the bits is left to the caller.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int64  dmd_get_register_min_value_rawbits(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int64  dmd_get_register_max_value_rawbits(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int64  dmd_get_register_default_value_rawbits(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      /// <summary>
      /// Single and Double returns are blittable and arrive unchanged.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Single dmd_get_register_min_value_float32(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Single dmd_get_register_max_value_float32(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Single dmd_get_register_default_value_float32(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Double dmd_get_register_min_value_float64(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Double dmd_get_register_max_value_float64(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Double dmd_get_register_default_value_float64(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      /// <summary>
      /// Returns an Int32 selector rather than a value. It is passed through uninterpreted.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_register_convert(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_register_enum_group(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      /// <summary>
      /// Unlike the register-level lookup, this takes no sidx, so it works on typ and idx only.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_subindex_enum_group(UIntPtr handle, Int32 typ, Int32 idx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_double_register(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_system_register(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      /// <summary>
      /// Returns a raw text pointer and follows the same raw IntPtr handling as the conversion
      /// units.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern IntPtr dmd_get_register_units(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      /// <summary>
      /// This register call also takes a leading text selector before the typ, idx and sidx triple.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_register_increment_type(UIntPtr handle, Int32 text, Int32 typ, Int32 idx, Int32 sidx);
      /// <summary>
      /// The type-level predicates take only typ, while the index and register predicates that
      /// follow add idx and then sidx.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_type_available(UIntPtr handle, Int32 typ);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_type_uniform(UIntPtr handle, Int32 typ);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_type_writable(UIntPtr handle, Int32 typ);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_type_restored(UIntPtr handle, Int32 typ);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_type_int32(UIntPtr handle, Int32 typ);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_type_int64(UIntPtr handle, Int32 typ);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_type_float32(UIntPtr handle, Int32 typ);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_type_float64(UIntPtr handle, Int32 typ);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_index_available(UIntPtr handle, Int32 typ, Int32 idx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_register_available(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_register_writable(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_register_restored(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_register_hidden(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_register_deprecated(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_register_int32(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_register_int64(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_register_float32(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_register_float64(UIntPtr handle, Int32 typ, Int32 idx, Int32 sidx);
      /// <summary>
      /// Counts come back as Int32. This class does not check whether any index passed to other
      /// calls lies within them.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_number_of_indexes(UIntPtr handle, Int32 typ);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_number_of_subindexes(UIntPtr handle, Int32 typ, Int32 index);
      /// <summary>
      /// Takes only typ, with no index, unlike the per-index subindex count before it.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_max_number_of_subindexes(UIntPtr handle, Int32 typ);
      /// <summary>
      /// Commands are addressed by idx alone, and their parameters by the pair idx and par.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern IntPtr dmd_get_command_text(UIntPtr handle, Int32 text, Int32 idx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern IntPtr dmd_get_command_group(UIntPtr handle, Int32 text, Int32 idx);
      /// <summary>
      /// The url String is marshalled as a temporary copy and the Int32 result is returned
      /// unchanged.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_command_idx(UIntPtr handle, String url);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern IntPtr dmd_get_parameter_text(UIntPtr handle, Int32 text, Int32 idx, Int32 par);
      /// <summary>
      /// Parameter getters repeat the register value getters with the pair idx and par in place of
      /// the typ, idx and sidx triple.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_parameter_min_value(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_parameter_max_value(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_parameter_default_value(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_parameter_min_value_int32(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_parameter_max_value_int32(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_parameter_default_value_int32(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int64  dmd_get_parameter_min_value_int64(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int64  dmd_get_parameter_max_value_int64(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int64  dmd_get_parameter_default_value_int64(UIntPtr handle, Int32 idx, Int32 par);
      /// <summary>
      /// Same raw Int64 return as the register rawbits getters, again with no conversion here.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int64  dmd_get_parameter_min_value_rawbits(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int64  dmd_get_parameter_max_value_rawbits(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int64  dmd_get_parameter_default_value_rawbits(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Single dmd_get_parameter_min_value_float32(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Single dmd_get_parameter_max_value_float32(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Single dmd_get_parameter_default_value_float32(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Double dmd_get_parameter_min_value_float64(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Double dmd_get_parameter_max_value_float64(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Double dmd_get_parameter_default_value_float64(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_parameter_increment_type(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_parameter_convert(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_double_parameter(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern IntPtr dmd_get_parameter_units(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_parameter_enum_group(UIntPtr handle, Int32 idx, Int32 par);
      /// <summary>
      /// Per-parameter predicate, using the same Boolean marshalling as every other predicate.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_parameter_returned_value(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_first_returned_value_parameter_index(UIntPtr handle, Int32 idx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_number_of_parameters(UIntPtr handle, Int32 idx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_command_available(UIntPtr handle, Int32 idx);
      /// <summary>
      /// Besides idx, this takes two more integer selectors, rec and dst_typ, which are passed
      /// through unchecked.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_command_rec_available(UIntPtr handle, Int32 idx, Int32 rec, Int32 dst_typ);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_command_deprecated(UIntPtr handle, Int32 idx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_command_hidden(UIntPtr handle, Int32 idx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_parameter_jump_target(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_parameter_l_value(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_parameter_int32(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_parameter_int64(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_parameter_float32(UIntPtr handle, Int32 idx, Int32 par);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_parameter_float64(UIntPtr handle, Int32 idx, Int32 par);
      /// <summary>
      /// Enum groups are addressed by enum_g, and the entries inside a group by the pair enum_g and
      /// id.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_enum_group_available(UIntPtr handle, Int32 enum_g);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern IntPtr dmd_get_enum_group_text(UIntPtr handle, Int32 text, Int32 enum_g);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_enum_group_size(UIntPtr handle, Int32 enum_g);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern IntPtr dmd_get_enum_text(UIntPtr handle, Int32 text, Int32 enum_g, Int32 id);
      /// <summary>
      /// The untyped getter and its _int32 sibling share one signature, so only the export name
      /// separates them.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_enum_value(UIntPtr handle, Int32 enum_g, Int32 id);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_enum_value_int32(UIntPtr handle, Int32 enum_g, Int32 id);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int64  dmd_get_enum_value_int64(UIntPtr handle, Int32 enum_g, Int32 id);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Single dmd_get_enum_value_float32(UIntPtr handle, Int32 enum_g, Int32 id);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Double dmd_get_enum_value_float64(UIntPtr handle, Int32 enum_g, Int32 id);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  dmd_get_enum_range(UIntPtr handle, Int32 enum_g, Int32 id);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_enum_mask(UIntPtr handle, Int32 enum_g, Int32 id);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_enum_hidden(UIntPtr handle, Int32 enum_g, Int32 id);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_enum_deprecated(UIntPtr handle, Int32 enum_g, Int32 id);
      /// <summary>
      /// The enum id comes first, followed by the register triple. Argument order matters because
      /// all of them are Int32.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_register_enum_available(UIntPtr handle, Int32 enum_id, Int32 typ, Int32 idx, Int32 sidx);
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_subindex_enum_available(UIntPtr handle, Int32 enum_id, Int32 typ, Int32 idx);
      /// <summary>
      /// This one also puts the enum id first, followed by the parameter pair idx and par.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Boolean  dmd_is_parameter_enum_available(UIntPtr handle, Int32 enum_id, Int32 idx, Int32 par);
      /// <summary>
      /// Looks up by alias string and needs a handle, unlike dmd_is_double_conv and
      /// dmd_get_conv_units, which take a conversion number directly.
      /// </summary>
      [DllImport(dmdName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32 dmd_get_conv_idx(UIntPtr handle, String alias);
      #endregion

      #region 3*** LIB functions
      /// <summary>
      /// All three string arguments are marshalled as temporary copies for this call only, and line
      /// is a plain integer.
      /// </summary>
      [DllImport(libName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  lib_add_error_trace(String fileName, Int32 line, String fctName, String comment);
      /// <summary>
      /// Returns a raw text pointer for an error code. Nothing here frees it.
      /// </summary>
      [DllImport(libName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern IntPtr lib_translate_edi_error(Int32 code);
      /// <summary>
      /// Uses the same caller-sized StringBuilder contract as the product-name calls, so size must
      /// not exceed the builder's Capacity.
      /// </summary>
      [DllImport(libName, CallingConvention=CallingConvention.Cdecl)] protected internal static extern Int32  lib_get_edi_error_text(Int32 size, StringBuilder str);
      #endregion
   }
}
