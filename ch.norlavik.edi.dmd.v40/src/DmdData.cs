using System;
using System.Runtime.InteropServices;

namespace ch.norlavik.edi.dmd.v40
{
    using size_t = nuint;

	/**
	 * A data container class to access metadata information.
	 */
	public class DmdData
	{
		/**
		 * Queried text title format
		 */
		public const int TEXT_MNEMONIC = 1;


		/**
		 * Queried text title format
		 */
		public const int TEXT_SHORT = 2;

		/**
		 * Type (e.g., TYP_TRACE or TYP_IMMEDIATE) mask
		 */
		public const int TYP_BASIS_MASK = 31;

		/**
		 * Float 32/64-bit mask
		 */
		public const int TYP_FLOAT_BIT_MASK = 32;


		/**
		 * 64-bit mask
		 */
		public const int TYP_64_BIT_MASK = 64;

		/**
		 * Immediate (IMM) type
		 */
		public const int TYP_IMMEDIATE = 0;

		/**
		 * User (USR) type
		 */
		public const int TYP_USER = 1;

		/**
		 * Persistent PPK (PPK) type
		 */
		public const int TYP_PPK = 2;

		/**
		 * Monitor (MON) type
		 */
		public const int TYP_MONITOR = 3;

		/**
		 * Immediate HD word type
		 */
		public const int TYP_IMMEDIATE_HDWORD = 4;

		/**
		 * Sequence (SEQ) type
		 */
		public const int TYP_SEQUENCE = 5;

		/**
		 * Trace (TR) type
		 */
		public const int TYP_TRACE = 6;

		/**
		 * Address (ADR) type
		 */
		public const int TYP_ADDRESS = 7;

		/**
		 * LKT type
		 */
		public const int TYP_LKT = 8;

		/**
		 * Trigger (TRIG) type
		 */
		public const int TYP_TRIGGER = 9;

		/**
		 * RealTime (RT) type
		 */
		public const int TYP_REALTIME = 10;

		/**
		 * Y (Y) type
		 */
		public const int TYP_Y = 11;

		/**
		 * FLOAT (FLT) type
		 */
		public const int TYP_FLOAT = 12;

		/**
		 * COMMON (COM) type
		 */
		public const int TYP_COMMON = 13;

		/**
		 * Mapping (MAP) type
		 */
		public const int TYP_MAPPING = 14;

		/**
		 * Immediate INT32 type
		 */
		public const int TYP_IMMEDIATE_INT32 = 0;

		/**
		 * Immediate INT64 type
		 */
		public const int TYP_IMMEDIATE_INT64 = 64;

		/**
		 * Immediate FLOAT32 type
		 */
		public const int TYP_IMMEDIATE_FLOAT32 = 32;

		/**
		 * Immediate FLOAT64 type
		 */
		public const int TYP_IMMEDIATE_FLOAT64 = 96;

		/**
		 * Immediate INT64 low double word type
		 */
		public const int TYP_IMMEDIATE_INT64_LDWORD = 64;

		/**
		 * Immediate INT64 high double word type
		 */
		public const int TYP_IMMEDIATE_INT64_HDWORD = 68;

		/**
		 * Immediate FLOAT64 low double word type
		 */
		public const int TYP_IMMEDIATE_FLOAT64_LDWORD = 96;

		/**
		 * Immediate FLOAT64 high double word type
		 */
		public const int TYP_IMMEDIATE_FLOAT64_HDWORD = 100;

		/**
		 * User INT32 type
		 */
		public const int TYP_USER_INT32 = 1;

		/**
		 * User INT64 type
		 */
		public const int TYP_USER_INT64 = 65;

		/**
		 * User FLOAT32 type
		 */
		public const int TYP_USER_FLOAT32 = 33;

		/**
		 * User FLOAT64 type
		 */
		public const int TYP_USER_FLOAT64 = 97;

		/**
		 * Persistent PPK INT32 type
		 */
		public const int TYP_PPK_INT32 = 2;

		/**
		 * Persistent PPK INT64 type
		 */
		public const int TYP_PPK_INT64 = 66;

		/**
		 * Persistent PPK FLOAT32 type
		 */
		public const int TYP_PPK_FLOAT32 = 34;

		/**
		 * Persistent PPK FLOAT64 type
		 */
		public const int TYP_PPK_FLOAT64 = 98;

		/**
		 * Monitor INT32 type
		 */
		public const int TYP_MONITOR_INT32 = 3;

		/**
		 * Monitor INT64 type
		 */
		public const int TYP_MONITOR_INT64 = 67;

		/**
		 * Monitor FLOAT32 type
		 */
		public const int TYP_MONITOR_FLOAT32 = 35;

		/**
		 * Monitor FLOAT64 type
		 */
		public const int TYP_MONITOR_FLOAT64 = 99;

		/**
		 * Trace INT32 type
		 */
		public const int TYP_TRACE_INT32 = 6;

		/**
		 * Trace INT64 type
		 */
		public const int TYP_TRACE_INT64 = 70;

		/**
		 * Trace FLOAT32 type
		 */
		public const int TYP_TRACE_FLOAT32 = 38;

		/**
		 * Trace FLOAT64 type
		 */
		public const int TYP_TRACE_FLOAT64 = 102;

		/**
		 * LKT FLOAT64 type
		 */
		public const int TYP_LKT_FLOAT64 = 104;

		/**
		 * Trigger INT64 type
		 */
		public const int TYP_TRIGGER_INT64 = 73;

		/**
		 * Y INT32 type
		 */
		public const int TYP_Y_INT32 = 11;

		/**
		 * Y INT64 type
		 */
		public const int TYP_Y_INT64 = 75;

		/**
		 * Y FLOAT32 type
		 */
		public const int TYP_Y_FLOAT32 = 43;

		/**
		 * Y FLOAT64 type
		 */
		public const int TYP_Y_FLOAT64 = 107;

		/**
		 * COMMON INT32 type
		 */
		public const int TYP_COMMON_INT32 = 13;

		/**
		 * COMMON INT64 type
		 */
		public const int TYP_COMMON_INT64 = 77;

		/**
		 * COMMON FLOAT32 type
		 */
		public const int TYP_COMMON_FLOAT32 = 45;

		/**
		 * COMMON FLOAT64 type
		 */
		public const int TYP_COMMON_FLOAT64 = 109;

		/**
		 * Mapping INT32 type
		 */
		public const int TYP_MAPPING_INT32 = 14;

		/**
		 * INT32 increment type
		 */
		public const int INCREMENT_INT32 = 0;

		/**
		 * INT64 increment type
		 */
		public const int INCREMENT_INT64 = 64;

		/**
		 * FLOAT32 increment type
		 */
		public const int INCREMENT_FLOAT32 = 32;

		/**
		 * FLOAT64 increment type
		 */
		public const int INCREMENT_FLOAT64 = 96;

		/**
		 * Undefined device family
		 */
		public const int UNDEFINED_FAMILY = 0;

		/**
		 * Accuret device family
		 */
		public const int ACCURET_FAMILY = 2;

		/**
		 * Handle on metadata description
		 */
		private size_t handle;


		/**
		 * Flag to destroy handle at destruction
		 */
		private bool destroy = true;


		/**
		 * Instance whose handle is shared by this copy, kept referenced so it outlives the copy
		 */
		private DmdData source;


		/**
		 * Public constructor for device card
		 *
		 * @param dProd device product code
		 * @param dVer device version number
		 * @param xProd extension card product code
		 * @param xVer extension card version number
		 * @exception DmdException
		 */
		public DmdData(int dProd, uint dVer, int xProd, uint xVer)
		{
			// Any code this call returns is handed to Dmd.checkError, so a failure to create the
			// description is reported there before the object is used; this instance owns the
			// handle and releases it in the finalizer.
			Dmd.checkError(DmdCIface.dmd_create(ref handle, dProd, dVer, xProd, xVer));
		}
		

		/**
		 * Public constructor for simulation
		 *
		 * @param dProd Device product code
		 * @param dVer Device version
		 * @param xProd Secondary device product code
		 * @param xVer Secondary device version
		 * @exception DmdException
		 */
		public DmdData(string simulationPool, int dProd, uint dVer, int xProd, uint xVer)
		{
			// Same as the device constructor, except the library resolves the description from the
			// given simulation pool; the handle is owned by this instance and released in the
			// finalizer.
			Dmd.checkError(DmdCIface.dmd_simulation_create(ref handle, simulationPool, dProd, dVer, xProd, xVer));
		}


		/**
		 * Opportunistic copy constructor 
		 *
		 * @param d meatadata container instance to copy
		 */
		public DmdData(DmdData data)
		{
			// The handle is shared rather than duplicated, so this copy and the source point at
			// the same native description.
			handle = data.getHandle();
			// The copy must not release the shared handle, or the source would be left holding a
			// destroyed handle; the source is kept referenced so it stays alive for as long as the
			// copy is in use.
			destroy = false;
			source = data;
		}
		

		/**
		 * For internal use
		 */
		public DmdData(size_t handle)
		{
			// The handle is borrowed from the caller, who remains responsible for destroying it.
			this.handle = handle;
			// Borrowed handles are never destroyed here, so finalizing this wrapper leaves the
			// native description untouched.
			this.destroy = false;
		}
		

		/**
		 * When the class is destroyed, the library destroyer is called.
		 */
		~DmdData()
		{
			// Only instances created by the two creating constructors own their handle; copies and
			// wrappers over a borrowed handle skip this, which prevents a double release of the
			// same handle.
			if (destroy)
			{
				// Runs on the finalizer thread at a time chosen by the garbage collector, so
				// native memory is freed late and there is no deterministic release.
				DmdCIface.dmd_destroy(ref handle);
			}
		}
		
		/**
		 * For internal use
		 */
		public size_t getHandle()
		{
			// The raw native handle; any DmdData built from it borrows it and is valid only while
			// this instance keeps it alive.
			return handle;
		}
		
		/**
		 * Tells you if the specified device is valid
		 *
		 * @return validity result
		 */
		public bool isValid()
		{
			return DmdCIface.dmd_is_valid(handle);
		}
		
		/**
		 * Tells if the metadata container's current device is a simulation
		 *
		 * @return simulation result
		 */
		bool isSimulation()
		{
			return DmdCIface.dmd_is_simulation(handle);
		}
		
		/**
		 * Tells if the specified device has static fields available
		 *
		 * @return availability result
		 */
		bool hasStaticMetadata()
		{
			return DmdCIface.dmd_has_static_metadata(handle);
		}
		
		/**
		 * Tells if the specified device has values fields available
		 *
		 * @return availability result
		 */
		bool hasDynamicMetadata()
		{
			return DmdCIface.dmd_has_dynamic_metadata(handle);
		}
		
		/**
		 * Gets the device product value
		 *
		 * @return read value
		 */
		public int getDrvProduct()
		{
			return DmdCIface.dmd_get_drv_product(handle);
		}
		
		/**
		 * Specifies if the metadata description handles an extension card, and returns its product value when it is the case
		 *
		 * @return read value
		 */
		public int getExtProduct()
		{
			return DmdCIface.dmd_get_ext_product(handle);
		}
		
		/**
		 * Returns the device version number
		 *
		 * @return read value
		 */
		public uint getDrvVersion()
		{
			return DmdCIface.dmd_get_drv_version(handle);
		}
		
		/**
		 * Specifies if the metadata description handles an extension card, and returns its version number when it is the case
		 *
		 * @return read value
		 */
		public uint getExtVersion()
		{
			return DmdCIface.dmd_get_ext_version(handle);
		}
		
		/**
		 * Returns the product device family
		 *
		 * @return read value
		 */
		public int getFamily()
		{
			return DmdCIface.dmd_get_family(handle);
		}
		
		/**
		 * Safely gets the text of a specific device type
		 *
		 * @param text Text title type to return
		 * @param typ Type
		 * @return the type title string
		 */
		public string getTypeText(int text, int typ)
		{
			// The library returns a pointer to an ANSI C string that is copied into a managed
			// string here; a null pointer yields a null string instead of an exception.
			return Marshal.PtrToStringAnsi(DmdCIface.dmd_get_type_text(handle, text, typ));
		}
		
		/**
		 * Safely gets the text of a specific device type component
		 *
		 * @param text Text title type to return
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return the component's title string
		 */
		public string getRegisterText(int text, int typ, int idx, int sidx)
		{
			// A null pointer from the library becomes a null string, so callers must check the
			// result before using it.
			return Marshal.PtrToStringAnsi(DmdCIface.dmd_get_register_text(handle, text, typ, idx, sidx));
		}
		
		/**
		 * Gets the specified RT or LKT type from its alias
		 *
		 * @param alias Component alias
		 * @return register type, negative value if not available or on error
		 */
		public int getRegisterTyp(string alias)
		{
			// The outputs start at zero so they hold defined values even if the library does not
			// set them.
			int typ = 0, idx = 0;
			// One native call returns both the type and the index; getRegisterIdx makes the same
			// call for the other half.
			int ret = DmdCIface.dmd_get_register_type_idx(handle,alias, ref typ, ref idx);
			// Values below -1 are error codes and go to Dmd.checkError; the code itself is
			// returned only if that call does not throw.
			if (ret < -1)
			{
				Dmd.checkError(ret);
				return ret;
			}
			//Undefined
			if (ret == -1)
			{
				// -1 is not an error here: the alias has no register, and the caller gets -1
				// without an exception.
				return ret;
			}
			// Type and index are only meaningful when ret is not negative.
			return typ;
		}
		
		/**
		 * Gets the specified RT or LKT index from its alias
		 *
		 * @param alias Component alias
		 * @return register index, negative value if not available or on error
		 */
		public int getRegisterIdx(string alias)
		{
			int typ = 0, idx = 0;
			// The same lookup as getRegisterTyp, keeping the index instead of the type; calling
			// both performs the lookup twice.
			int ret = DmdCIface.dmd_get_register_type_idx(handle,alias, ref typ, ref idx);
			if (ret < -1)
			{
				// Below -1 is an error code; if checkError does not throw, the negative code is
				// passed back to the caller.
				Dmd.checkError(ret);
				return ret;
			}
			//Undefined
			if (ret == -1)
			{
				// -1 means the alias is unknown and is returned as is, with no exception.
				return ret;
			}
			return idx;
		}
		
		/**
		 * Get the conversion index from its alias
		 *
		 * @param alias Component conversion alias
		 * @return The conversion index, negative value if no conversion or on error
		 */
		public int getConvIdx(string alias)
		{
			int conv = DmdCIface.dmd_get_conv_idx(handle, alias);
			// -1 means "no conversion" and is a valid result, so only lower values go through the
			// error check.
			if (conv < -1)
			{
				Dmd.checkError(conv);
			}
			// The result may be negative: -1 when there is no conversion, or an error code if
			// checkError did not throw.
			return conv;
		}
		
		/**
		 * Gets a register increment type
		 *
		 * @param text Text title type to return
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return increment type
		 */
		public int getRegisterIncrementType(int text, int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_increment_type(handle, text, typ, idx, sidx);
		}
		
		/**
		 * Safely gets a register group text
		 *
		 * @param text Text title type to return
		 * @param typ Type
		 * @param idx Index in type
		 * @return the group title string
		 */
		public string getRegisterGroup(int text, int typ, int idx)
		{
			// A null pointer becomes a null string.
			return Marshal.PtrToStringAnsi(DmdCIface.dmd_get_register_group(handle, text, typ, idx));
		}
		
		/**
		 * Gets a register minimum value. Although and for internal reason, the function returns a 32-bit value, the returned value must be casted in a 64-bit value when the type is a 64-bit type (variable types containing DmdCIface.TYP_64_BIT_MASK value).
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return minimum value
		 */
		public int getRegisterMinValue(int typ, int idx, int sidx)
		{
			// For types with the 64-bit bit (64) set, only 32 bits come back from this call; the
			// Int64 or Rawbits variants return the full value.
			return DmdCIface.dmd_get_register_min_value(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register maximum value. Although and for internal reason, the function returns a 32-bit value, the returned value must be casted in a 64-bit value when the type is a 64-bit type (variable types containing DmdCIface.TYP_64_BIT_MASK value).
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return maximum value
		 */
		public int getRegisterMaxValue(int typ, int idx, int sidx)
		{
			// Truncated to 32 bits for 64-bit types, the same as the minimum.
			return DmdCIface.dmd_get_register_max_value(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register default value. Although and for internal reason, the function returns a 32-bit value, the returned value must be casted in a 64-bit value when the type is a 64-bit type (variable types containing DmdCIface.TYP_64_BIT_MASK value).
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return default value
		 */
		public int getRegisterDefaultValue(int typ, int idx, int sidx)
		{
			// Truncated to 32 bits for 64-bit types, the same as the minimum.
			return DmdCIface.dmd_get_register_default_value(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register minimum value when it is available as Int32.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return Int32 minimum value
		 */
		public int getRegisterMinValueInt32(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_min_value_int32(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register maximum value when it is available as Int32.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return Int32 maximum value
		 */
		public int getRegisterMaxValueInt32(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_max_value_int32(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register default value when it is available as Int32.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return Int32 default value
		 */
		public int getRegisterDefaultValueInt32(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_default_value_int32(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register minimum value when it is available as Int64.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return Int64 minimum value
		 */
		public long getRegisterMinValueInt64(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_min_value_int64(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register maximum value when it is available as Int64.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return Int64 maximum value
		 */
		public long getRegisterMaxValueInt64(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_max_value_int64(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register default value when it is available as Int64.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return Int64 default value
		 */
		public long getRegisterDefaultValueInt64(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_default_value_int64(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register minimum value as a rawbits.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return rawbits minimum value as a long
		 */
		public long getRegisterMinValueRawbits(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_min_value_rawbits(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register maximum value as a rawbits.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return rawbits maximum value as a long
		 */
		public long getRegisterMaxValueRawbits(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_max_value_rawbits(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register default value as a rawbits.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return rawbits default value as a long
		 */
		public long getRegisterDefaultValueRawbits(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_default_value_rawbits(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register minimum value when it is available as Float32.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return Float32 minimum value
		 */
		public float getRegisterMinValueFloat32(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_min_value_float32(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register maximum value when it is available as Float32.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return Float32 maximum value
		 */
		public float getRegisterMaxValueFloat32(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_max_value_float32(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register default value when it is available as Float32.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return Float32 default value
		 */
		public float getRegisterDefaultValueFloat32(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_default_value_float32(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register minimum value when it is available as Float64.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return Float64 minimum value
		 */
		public double getRegisterMinValueFloat64(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_min_value_float64(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register maximum value when it is available as Float64.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return Float64 maximum value
		 */
		public double getRegisterMaxValueFloat64(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_max_value_float64(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register default value when it is available as Float64.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return Float64 default value
		 */
		public double getRegisterDefaultValueFloat64(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_default_value_float64(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register conversion index
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return conversion index
		 */
		public int getRegisterConvert(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_convert(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a register enumeration group
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return enumeration group
		 */
		public int getRegisterEnumGroup(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_get_register_enum_group(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets a subindex components' enumeration group
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @return enumeration group
		 */
		public int getSubindexEnumGroup(int typ, int idx)
		{
			return DmdCIface.dmd_get_subindex_enum_group(handle, typ, idx);
		}
		
		/**
		 * Specifies if register needs chaining
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return result
		 */
		public bool isDoubleRegister(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_is_double_register(handle, typ, idx, sidx);
		}
		
		/**
		 * Specifies whether the register is user-visible or not
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return user visibility result
		 */
		public bool isSystemRegister(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_is_system_register(handle, typ, idx, sidx);
		}
		
		/**
		 * Returns a copy of the register units informations
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return a copy of the unit information
		 */
		public DmdUnits getRegisterUnits(int typ, int idx, int sidx)
		{
			DmdUnits u = new DmdUnits();
			// PtrToStructure copies the native struct into a managed one, so the result does not
			// depend on the native memory afterwards; a null pointer from the library will make
			// this call throw.
			DmdLocalUnits du = (DmdLocalUnits)Marshal.PtrToStructure(DmdCIface.dmd_get_register_units(handle, typ, idx, sidx), typeof(DmdLocalUnits));
			// The exponents are copied into a new DmdUnits so the caller gets an independent
			// object; the argument order must match the parameter order of DmdUnits.set.
			u.set(du.getSecondExp(), du.getPositionExp(), du.getVoltExp(), du.getAmpereExp(), du.getPeriodExp(), du.getForceExp(), du.getTempExp());
			// Each call builds a fresh DmdUnits, so changing it does not affect later queries.
			return u;
		}
		
		/**
		 * Specifies if the type is available on the device.
		 *
		 * @param typ Type
		 * @return type availability
		 */
		public bool isTypeAvailable(int typ)
		{
			return DmdCIface.dmd_is_type_available(handle, typ);
		}
		
		/**
		 * Specifies if the type is uniform
		 *
		 * @param typ Type
		 * @return type uniformity
		 */
		public bool isTypeUniform(int typ)
		{
			return DmdCIface.dmd_is_type_uniform(handle, typ);
		}
		
		/**
		 * Specifies if the type is writable
		 *
		 * @param typ Type
		 * @return Type writability
		 */
		public bool isTypeWritable(int typ)
		{
			return DmdCIface.dmd_is_type_writable(handle, typ);
		}
		
		/**
		 * Specifies if the type is restored
		 *
		 * @param typ Type
		 * @return Type restoring
		 */
		public bool isTypeRestored(int typ)
		{
			return DmdCIface.dmd_is_type_restored(handle, typ);
		}
		
		/**
		 * Specifies if the type is available as Int32.
		 *
		 * @param typ type
		 * @return result
		 */
		public bool isTypeInt32(int typ)
		{
			return DmdCIface.dmd_is_type_int32(handle, typ);
		}
		
		/**
		 * Specifies if the type is available as Int64 or Rawbits.
		 *
		 * @param typ type
		 * @return result
		 */
		public bool isTypeInt64(int typ)
		{
			return DmdCIface.dmd_is_type_int64(handle, typ);
		}
		
		/**
		 * Specifies if the type is available as Float32.
		 *
		 * @param typ type
		 * @return result
		 */
		public bool isTypeFloat32(int typ)
		{
			return DmdCIface.dmd_is_type_float32(handle, typ);
		}

		/**
		 * Specifies if the type is available as Float64.
		 *
		 * @param typ type
		 * @return result
		 */
		public bool isTypeFloat64(int typ)
		{
			return DmdCIface.dmd_is_type_float64(handle, typ);
		}

		/**
		 * Specifies if an index is available on the device.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @return Index availability
		 */
		public bool isIndexAvailable(int typ, int idx)
		{
			return DmdCIface.dmd_is_index_available(handle, typ, idx);
		}
		
		/**
		 * Specifies if the register is available
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return Register availability
		 */
		public bool isRegisterAvailable(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_is_register_available(handle, typ, idx, sidx);
		}
		
		/**
		 * Specifies if the register is writable
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return register writability
		 */
		public bool isRegisterWritable(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_is_register_writable(handle, typ, idx, sidx);
		}
		
		/**
		 * Specifies if the register is restored
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return register restoring
		 */
		public bool isRegisterRestored(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_is_register_restored(handle, typ, idx, sidx);
		}
		
		/**
		 * Specifies if the register is hidden
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return register visibility
		 */
		public bool isRegisterHidden(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_is_register_hidden(handle, typ, idx, sidx);
		}
		
		/**
		 * Specifies if the register is deprecated
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return register stability
		 */
		public bool isRegisterDeprecated(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_is_register_deprecated(handle, typ, idx, sidx);
		}
		
		/**
		 * Specifies if the register is available as Int32.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return result
		 */
		public bool isRegisterInt32(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_is_register_int32(handle, typ, idx, sidx);
		}
		
		/**
		 * Specifies if the register is available as Int64 or Rawbits.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return result
		 */
		public bool isRegisterInt64(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_is_register_int64(handle, typ, idx, sidx);
		}
		
		/**
		 * Specifies if the register is available as Float32.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return result
		 */
		public bool isRegisterFloat32(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_is_register_float32(handle, typ, idx, sidx);
		}
		
		/**
		 * Specifies if the register is available as Float64.
		 *
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return result
		 */
		public bool isRegisterFloat64(int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_is_register_float64(handle, typ, idx, sidx);
		}
		
		/**
		 * Gets the number of indexes
		 *
		 * @param typ Type
		 * @return number of indexes, negative value on error
		 */
		public int getNumberOfIndexes(int typ)
		{
			return DmdCIface.dmd_get_number_of_indexes(handle, typ);
		}
		
		/**
		 * Gets the number of subindexes
		 *
		 * @param typ Type
		 * @param index Index
		 * @return number of subindexes, negative value on error
		 */
		public int getNumberOfSubindexes(int typ, int index)
		{
			return DmdCIface.dmd_get_number_of_subindexes(handle, typ, index);
		}
		
		/**
		 * Gets the maximum number of subindexes
		 *
		 * @param typ Type
		 * @return number of subindexes, negative value on error
		 */
		public int getMaxNumberOfSubindexes(int typ)
		{
			return DmdCIface.dmd_get_max_number_of_subindexes(handle, typ);
		}
		
		/**
		 * Safely gets a command text
		 *
		 * @param text Text title type to return
		 * @param idx Command index
		 * @return the title string
		 */
		public string getCommandText(int text, int idx)
		{
			// A null pointer becomes a null string.
			return Marshal.PtrToStringAnsi(DmdCIface.dmd_get_command_text(handle, text, idx));
		}
		
		/**
		 * Safely gets a command group text
		 *
		 * @param text Text title type to return
		 * @param idx Command index
		 * @return the group title string
		 */
		public string getCommandGroup(int text, int idx)
		{
			return Marshal.PtrToStringAnsi(DmdCIface.dmd_get_command_group(handle, text, idx));
		}
		
		/**
		 * Gets the specified command from its alias
		 *
		 * @param alias command's alias
		 * @return command index, negative value if not available or on error
		 */
		public int getCommandIdx(string alias)
		{
			// Same convention as getConvIdx: -1 means the alias is unknown and is returned without
			// an exception.
			int ret = DmdCIface.dmd_get_command_idx(handle,alias);
			// Only codes below -1 are errors.
			if (ret < -1)
			{
				Dmd.checkError(ret);
			}
			// A negative result means either an unknown alias (-1) or an error code that
			// checkError did not turn into an exception.
			return ret;
		}
		
		/**
		 * Safely gets the text of a command parameter.
		 *
		 * @param text the text title type to return
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return the title string
		 */
		public string getParameterText(int text, int idx, int par)
		{
			return Marshal.PtrToStringAnsi(DmdCIface.dmd_get_parameter_text(handle, text, idx, par));
		}
		
		/**
		 * Gets the parameter minimum value
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return minimum value
		 */
		public int getParameterMinValue(int idx, int par)
		{
			// A single 32-bit value; for 64-bit parameters use the Int64 or Rawbits variants to
			// get the full value.
			return DmdCIface.dmd_get_parameter_min_value(handle, idx, par);
		}
		
		/**
		 * Gets the parameter maximum value
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return maximum value
		 */
		public int getParameterMaxValue(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_max_value(handle, idx, par);
		}
		
		/**
		 * Gets the parameter default value
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return default value
		 */
		public int getParameterDefaultValue(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_default_value(handle, idx, par);
		}
		
		/**
		 * Gets the parameter minimum value when it is available as Int32.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return Int32 minimum value
		 */
		public int getParameterMinValueInt32(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_min_value_int32(handle, idx, par);
		}
		
		/**
		 * Gets the parameter maximum value when it is available as Int32.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return Int32 maximum value
		 */
		public int getParameterMaxValueInt32(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_max_value_int32(handle, idx, par);
		}
		
		/**
		 * Gets the parameter default value when it is available as Int32.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return Int32 default value
		 */
		public int getParameterDefaultValueInt32(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_default_value_int32(handle, idx, par);
		}
		
		/**
		 * Gets the parameter minimum value when it is available as Int64.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return Int64 minimum value
		 */
		public long getParameterMinValueInt64(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_min_value_int64(handle, idx, par);
		}
		
		/**
		 * Gets the parameter maximum value when it is available as Int64.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return Int64 maximum value
		 */
		public long getParameterMaxValueInt64(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_max_value_int64(handle, idx, par);
		}
		
		/**
		 * Gets the parameter default value when it is available as Int64.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return Int64 default value
		 */
		public long getParameterDefaultValueInt64(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_default_value_int64(handle, idx, par);
		}
		
		/**
		 * Gets the parameter minimum value as a rawbits.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return rawbits minimum value as a long
		 */
		public long getParameterMinValueRawbits(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_min_value_rawbits(handle, idx, par);
		}
		
		/**
		 * Gets the parameter maximum value as a rawbits.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return rawbits maximum value as a long
		 */
		public long getParameterMaxValueRawbits(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_max_value_rawbits(handle, idx, par);
		}
		
		/**
		 * Gets the parameter default value as a rawbits.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return rawbits default value as a long
		 */
		public long getParameterDefaultValueRawbits(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_default_value_rawbits(handle, idx, par);
		}
		
		/**
		 * Gets the parameter minimum value when it is available as Float32.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return Float32 minimum value
		 */
		public float getParameterMinValueFloat32(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_min_value_float32(handle, idx, par);
		}
		
		/**
		 * Gets the parameter maximum value when it is available as Float32.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return Float32 maximum value
		 */
		public float getParameterMaxValueFloat32(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_max_value_float32(handle, idx, par);
		}
		
		/**
		 * Gets the parameter default value when it is available as Float32.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return Float32 default value
		 */
		public float getParameterDefaultValueFloat32(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_default_value_float32(handle, idx, par);
		}
		
		/**
		 * Gets the parameter minimum value when it is available as Float64.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return Float64 minimum value
		 */
		public double getParameterMinValueFloat64(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_min_value_float64(handle, idx, par);
		}
		
		/**
		 * Gets the parameter maximum value when it is available as Float64.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return Float64 maximum value
		 */
		public double getParameterMaxValueFloat64(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_max_value_float64(handle, idx, par);
		}
		
		/**
		 * Gets the parameter default value when it is available as Float64.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return Float64 default value
		 */
		public double getParameterDefaultValueFloat64(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_default_value_float64(handle, idx, par);
		}
		
		/**
		 * Gets the parameter increment when it is available
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return parameter increment, negative value on wrong index
		 */
		public int getParameterIncrementType(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_increment_type(handle, idx, par);
		}
		
		/**
		 * Gets the parameter conversion index
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return conversion index
		 */
		public int getParameterConvert(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_convert(handle, idx, par);
		}
		
		/**
		 * Specifies if the parameter is a return value
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return result
		 */
		public bool isParameterReturnedValue(int idx, int par)
		{
			return DmdCIface.dmd_is_parameter_returned_value(handle, idx, par);
		}
		
		/**
		 * Gets the index of the first parameter that is a return value
		 *
		 * @param idx Command index
		 * @return result
		 */
		public int getFirstReturnedValueParameterIndex(int idx)
		{
			return DmdCIface.dmd_get_first_returned_value_parameter_index(handle, idx);
		}
		
		/**
		 * Specifies if the parameter needs chaining
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return result
		 */
		public bool isDoubleParameter(int idx, int par)
		{
			return DmdCIface.dmd_is_double_parameter(handle, idx, par);
		}
		
		/**
		 * Returns a copy of the parameter units information
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return a copy of the unit information
		 */
		public DmdUnits getParameterUnits(int idx, int par)
		{
			DmdUnits u = new DmdUnits();
			// As with register units, the native struct is copied; a null pointer makes
			// PtrToStructure throw.
			DmdLocalUnits du = (DmdLocalUnits)Marshal.PtrToStructure(DmdCIface.dmd_get_parameter_units(handle, idx, par), typeof(DmdLocalUnits));
			// The argument order must match the parameter order of DmdUnits.set.
			u.set(du.getSecondExp(), du.getPositionExp(), du.getVoltExp(), du.getAmpereExp(), du.getPeriodExp(), du.getForceExp(), du.getTempExp());
			return u;
		}
		
		/**
		 * Gets a parameter enumeration group
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return enumeration group
		 */
		public int getParameterEnumGroup(int idx, int par)
		{
			return DmdCIface.dmd_get_parameter_enum_group(handle, idx, par);
		}
		
		/**
		 * Gets the number of parameters per command.
		 *
		 * @param idx Command index
		 * @return parameters number, negative value on wrong index
		 */
		public int getNumberOfParameters(int idx)
		{
			return DmdCIface.dmd_get_number_of_parameters(handle, idx);
		}
		
		/**
		 * Specifies if the command is available on the specified device.
		 *
		 * @param idx Command index
		 * @return result
		 */
		public bool isCommandAvailable(int idx)
		{
			return DmdCIface.dmd_is_command_available(handle, idx);
		}
		
		/**
		 * Specifies if a command loop is available on the specified device.
		 *
		 * @param idx Command index
		 * @param rec Command loop's index
		 * @param dst_typ Loop's destination register type
		 * @return result
		 */
		public bool isCommandRecAvailable(int idx, int rec, int dst_typ)
		{
			return DmdCIface.dmd_is_command_rec_available(handle, idx, rec, dst_typ);
		}
		
		/**
		 * Specifies if the command is deprecated
		 *
		 * @param idx Command index
		 * @return result
		 */
		public bool isCommandDeprecated(int idx)
		{
			return DmdCIface.dmd_is_command_deprecated(handle, idx);
		}
		
		/**
		 * Specifies if the command is hidden
		 *
		 * @param idx Command index
		 * @return result
		 */
		public bool isCommandHidden(int idx)
		{
			return DmdCIface.dmd_is_command_hidden(handle, idx);
		}
		
		/**
		 * Specifies if the parameter is a valid loop destination
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return result
		 */
		public bool isParameterJumpTarget(int idx, int par)
		{
			return DmdCIface.dmd_is_parameter_jump_target(handle, idx, par);
		}
		
		/**
		 * Specifies if the parameter is a system variable
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return result
		 */
		public bool isParameterLValue(int idx, int par)
		{
			return DmdCIface.dmd_is_parameter_l_value(handle, idx, par);
		}
		
		/**
		 * Specifies if the parameter is available as Int32.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return result
		 */
		public bool isParameterInt32(int idx, int par)
		{
			return DmdCIface.dmd_is_parameter_int32(handle, idx, par);
		}
		
		/**
		 * Specifies if the parameter is available as Int64 or Rawbits.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return result
		 */
		public bool isParameterInt64(int idx, int par)
		{
			return DmdCIface.dmd_is_parameter_int64(handle, idx, par);
		}
		
		/**
		 * Specifies if the parameter is available as Float32.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return result
		 */
		public bool isParameterFloat32(int idx, int par)
		{
			return DmdCIface.dmd_is_parameter_float32(handle, idx, par);
		}
		
		/**
		 * Specifies if the parameter is available as Float64.
		 *
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return result
		 */
		public bool isParameterFloat64(int idx, int par)
		{
			return DmdCIface.dmd_is_parameter_float64(handle, idx, par);
		}
		
		/**
		 * Specifies if the value corresponding to an enumeration is available
		 *
		 * @param enum_g Enumeration group
		 * @return result of availability
		 */
		public bool isEnumGroupAvailable(int enum_g)
		{
			return DmdCIface.dmd_is_enum_group_available(handle, enum_g);
		}
		
		/**
		 * Safely gets the text of a specific entry to an enumeration group
		 *
		 * @param text Text title type to return
		 * @param enum_g enumeration group index
		 * @return the entry title string
		 */
		public string getEnumGroupText(int text, int enum_g)
		{
			// A null pointer becomes a null string.
			return Marshal.PtrToStringAnsi(DmdCIface.dmd_get_enum_group_text(handle, text, enum_g));
		}
		
		/**
		 * Gets the size of an enumeration group
		 *
		 * @param enum_g Enumeration group
		 * @return number of entries in the enumeration
		 */
		public int getEnumGroupSize(int enum_g)
		{
			return DmdCIface.dmd_get_enum_group_size(handle, enum_g);
		}
		
		/**
		 * Safely gets the text corresponding to an enumeration value
		 *
		 * @param text Text title type to return
		 * @param enum_g Enumeration group
		 * @param id Element identifier
		 * @return corresponding label
		 */
		public string getEnumText(int text, int enum_g, int id)
		{
			// A null pointer becomes a null string.
			return Marshal.PtrToStringAnsi(DmdCIface.dmd_get_enum_text(handle, text, enum_g, id));
		}
		
		/**
		 * Safely gets the value corresponding to an enumeration
		 *
		 * @param enum_g Enumeration group
		 * @param id Element identifier
		 * @return corresponding value
		 */
		public int getEnumValue(int enum_g, int id)
		{
			return DmdCIface.dmd_get_enum_value(handle, enum_g, id);
		}
		
		/**
		 * Safely gets the Int32 value corresponding to an enumeration
		 *
		 * @param enum_g Enumeration group
		 * @param id Element identifier
		 * @return corresponding Int32 value
		 */
		public int getEnumValueInt32(int enum_g, int id)
		{
			return DmdCIface.dmd_get_enum_value_int32(handle, enum_g, id);
		}
		
		/**
		 * Safely gets the Int64 value corresponding to an enumeration
		 *
		 * @param enum_g Enumeration group
		 * @param id Element identifier
		 * @return corresponding Int64 value
		 */
		public long getEnumValueInt64(int enum_g, int id)
		{
			return DmdCIface.dmd_get_enum_value_int64(handle, enum_g, id);
		}
		
		/**
		 * Safely gets the Float32 value corresponding to an enumeration
		 *
		 * @param enum_g Enumeration group
		 * @param id Element identifier
		 * @return corresponding Float32 value
		 */
		public float getEnumValueFloat32(int enum_g, int id)
		{
			return DmdCIface.dmd_get_enum_value_float32(handle, enum_g, id);
		}
		
		/**
		 * Safely gets the Float64 value corresponding to an enumeration
		 *
		 * @param enum_g Enumeration group
		 * @param id Element identifier
		 * @return corresponding Float64 value
		 */
		public double getEnumValueFloat64(int enum_g, int id)
		{
			return DmdCIface.dmd_get_enum_value_float64(handle, enum_g, id);
		}
		
		/**
		 * Safely gets a value corresponding range to know how many values belongs to the label
		 *
		 * @param enum_g Enumeration group
		 * @param id Element identifier
		 * @return Corresponding enumeration range
		 */
		public int getEnumRange(int enum_g, int id)
		{
			return DmdCIface.dmd_get_enum_range(handle, enum_g, id);
		}
		
		/**
		 * Specifies if the element indentifier is a mask
		 *
		 * @param enum_g Enumeration group
		 * @param id Element identifier
		 * @return result of availability
		 */
		public bool isEnumMask(int enum_g, int id)
		{
			return DmdCIface.dmd_is_enum_mask(handle, enum_g, id);
		}
		
		/**
		 * Specifies if the element indentifier is hidden
		 *
		 * @param enum_g Enumeration group
		 * @param id Element identifier
		 * @return result of availability
		 */
		public bool isEnumHidden(int enum_g, int id)
		{
			return DmdCIface.dmd_is_enum_hidden(handle, enum_g, id);
		}
		
		/**
		 * Specifies if the element indentifier is deprecated
		 *
		 * @param enum_g Enumeration group
		 * @param id Element identifier
		 * @return result of availability
		 */
		public bool isEnumDeprecated(int enum_g, int id)
		{
			return DmdCIface.dmd_is_enum_deprecated(handle, enum_g, id);
		}
		
		/**
		 * Specifies if the register is linked to an enumeration.
		 *
		 * @param enum_id Enumeration identifier
		 * @param typ Type
		 * @param idx Index in type
		 * @param sidx Subindex in index
		 * @return result
		 */
		public bool isRegisterEnumAvailable(int enum_id, int typ, int idx, int sidx)
		{
			return DmdCIface.dmd_is_register_enum_available(handle, enum_id, typ, idx, sidx);
		}
		
		/**
		 * Specifies if the subindex's components are linked to an enumeration.
		 *
		 * @param enum_id Enumeration identifier
		 * @param typ Type
		 * @param idx Index in type
		 * @return result
		 */
		public bool isSubindexEnumAvailable(int enum_id, int typ, int idx)
		{
			return DmdCIface.dmd_is_subindex_enum_available(handle, enum_id, typ, idx);
		}
		
		/**
		 * Specifies if the parameter is linked to an enumeration.
		 *
		 * @param enum_id Enumeration identifier
		 * @param idx Command index
		 * @param par Parameter index in command
		 * @return result
		 */
		public bool isParameterEnumAvailable(int enum_id, int idx, int par)
		{
			return DmdCIface.dmd_is_parameter_enum_available(handle, enum_id, idx, par);
		}
	}
}
