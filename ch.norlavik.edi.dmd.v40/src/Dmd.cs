/*
 * Wraps native DmdCIface functions as static methods with no state of their own, and most methods
 * simply pass their arguments through and return the native result. Where native data comes back
 * indirectly, the wrapper converts it to managed form: an ANSI string pointer, a caller-sized
 * character buffer, an out-parameter version number, or a marshalled units structure copied into
 * DmdUnits. checkError is the shared path that turns a nonzero native status into a DmdException
 * after logging the calling method to the native error trace. The simulation queries instead turn
 * failure into a null string or a 0 version.
 */
namespace ch.norlavik.edi.dmd.v40
{
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;

    public class Dmd
    {
        public const int MICRO_ALPHA = 0;
        public const int MICRO_BETA = 0x40;
        public const int MICRO_FINAL = 0x80;

        public const int LAB_TRACE_MODE = 210;
        public const int LAB_TRACE_LEVEL = 0xd3;
        public const int LAB_TRACE_ACQUIRE = 0xca;

        public const int USR_ACC = 0xffff;
        public const int VAR_INDIRECT = 0xfffe;

        public const int PRODUCT_ANY = -1;

        public const int ENUMS = 0x100;
        public const int TYPES = 0x80;
        public const int COMMANDS = 0x500;
        public const int CONVS = 0x100;

        /// <summary>
        /// A status of 0 returns silently. Any other value records the method that called
        /// checkError, not checkError itself, then throws DmdException carrying the same code.
        /// </summary>
        internal static void checkError(int err)
        {
            if (err != 0)
            {
                // Frame index 1 skips checkError's own frame, so the module, declaring type and
                // method signature passed to lib_add_error_trace belong to the wrapper that
                // received the failing status.
                StackFrame caller = new StackFrame(1, true);
                DmdCIface.lib_add_error_trace(caller.GetMethod().Module.ToString() + "[" + caller.GetMethod().ReflectedType.ToString() + "]", 0, caller.GetMethod().ToString(), null);
                throw new DmdException(err);
            }
        }

        public static int getVersion()
        {
            return DmdCIface.dmd_get_version();
        }

        public static int getEdiVersion()
        {
            return DmdCIface.dmd_get_edi_version();
        }

        public static int getBuildTime()
        {
            return DmdCIface.dmd_get_build_time();
        }

        public static bool isDoubleConv(int conv)
        {
            return DmdCIface.dmd_is_double_conv(conv);
        }

        /// <summary>
        /// Return the DmdUnits structure associated with the corresponding conversion.
        /// </summary>
        /// <param name="conv">The conversion for which you want to retreive info. This paratmer is of type DMD_CONVENTION.</param>
        /// <returns>The DmdUnits structure associated with the type.</returns>
        public static DmdUnits getConvUnits(int conv)
        {
            DmdUnits result = new DmdUnits();
            // The native call returns a pointer to a structure. PtrToStructure copies it into a
            // DmdLocalUnits, and its seven exponents are then copied into a new DmdUnits in the
            // order second, position, volt, ampere, period, force, temperature.
            DmdLocalUnits structure = (DmdLocalUnits)Marshal.PtrToStructure(DmdCIface.dmd_get_conv_units(conv), typeof(DmdLocalUnits));
            result.set(structure.getSecondExp(), structure.getPositionExp(), structure.getVoltExp(), structure.getAmpereExp(), structure.getPeriodExp(), structure.getForceExp(), structure.getTempExp());
            return result;
        }

        /// <summary>
        /// Return the default text of a type as defined in the DMD
        /// </summary>
        /// <param name="type">type to retrieve.</param>
        /// <returns>the default text of a type as defined in the dmd.</returns>
        public static string getDefaultTypeText(int type)
        {
            IntPtr ptr = DmdCIface.dmd_get_default_type_text(type);
            // PtrToStringAnsi copies the native characters into a managed string and yields null
            // when the pointer is IntPtr.Zero.
            return Marshal.PtrToStringAnsi(ptr);
        }

        public static int getProdFamily(int prod)
        {
            return DmdCIface.dmd_get_prod_family(prod);
        }

        public static bool isMetadataPackageCreated(int prod, uint version)
        {
            return DmdCIface.dmd_is_metadata_package_created(prod, version);
        }

        public static string getSimulationPool()
        {
            // Capacity and maximum capacity are both 0x200 (512), matching the size passed to the
            // native call, so the buffer cannot grow beyond the limit the native side is told.
            System.Text.StringBuilder outSimulationPool = new System.Text.StringBuilder(0x200, 0x200);

            // Only a status of 0 counts as success. Any other status gives null instead of
            // throwing through checkError.
            if (DmdCIface.dmd_get_simulation_pool(0x200, outSimulationPool) == 0)
            {
                return outSimulationPool.ToString();
            }
            return null;
        }

        public static uint getFirstSimulationDrvVersion(string simulationPool, int product)
        {
            // retVal stays 0 unless the native call fills it, and a nonzero status also returns 0.
            // A caller therefore cannot tell a failure apart from a reported version of 0.
            uint retVal = 0;

            if (0 != DmdCIface.dmd_get_first_simulation_drv_version(simulationPool, product, ref retVal))
            {
                return 0;
            }
            return retVal;
        }

        public static uint getLastSimulationDrvVersion(string simulationPool, int product)
        {
            uint retVal = 0;

            if (0 != DmdCIface.dmd_get_last_simulation_drv_version(simulationPool, product, ref retVal))
            {
                return 0;
            }
            return retVal;
        }

        /// <summary>
        /// Takes ref_version as the reference point for the native lookup and returns what the call
        /// writes to retVal. A nonzero status gives the same 0 result as the first and last
        /// queries.
        /// </summary>
        public static uint getNextSimulationDrvVersion(string simulationPool, int product, uint ref_version)
        {
            uint retVal = 0;

            if (0 != DmdCIface.dmd_get_next_simulation_drv_version(simulationPool, product, ref_version, ref retVal))
            {
                return 0;
            }
            return retVal;
        }

        public static bool isSimulationDrvVersionSupported(string simulationPool, int product, uint version)
        {
            return DmdCIface.dmd_is_simulation_drv_version_supported(simulationPool, product, version);
        }

        /// <summary>
        /// Unlike the simulation queries, the defined driver version calls return the native int
        /// directly, with no status check or 0 substitution. The next query takes its reference
        /// version as a uint.
        /// </summary>
        public static int getFirstDefinedDrvVersion(int prod)
        {
            return DmdCIface.dmd_get_first_defined_drv_version(prod);
        }

        public static int getLastDefinedDrvVersion(int prod)
        {
            return DmdCIface.dmd_get_last_defined_drv_version(prod);
        }

        public static int getNextDefinedDrvVersion(int prod, uint ver)
        {
            return DmdCIface.dmd_get_next_defined_drv_version(prod, ver);
        }

        public static bool isDrvVersionSupported(int prod, uint ver)
        {
            return DmdCIface.dmd_is_drv_version_supported(prod, ver);
        }

        public static bool isDrvVersionCompatible(int prod, uint reference, uint ver)
        {
            return DmdCIface.dmd_is_drv_version_compatible(prod, reference, ver);
        }

        /// <summary>
        /// The extension version queries follow the same pattern as the driver version ones,
        /// forwarding prod and ver unchanged and returning the native result as is.
        /// </summary>
        public static int getFirstDefinedExtVersion(int prod)
        {
            return DmdCIface.dmd_get_first_defined_ext_version(prod);
        }

        public static int getLastDefinedExtVersion(int prod)
        {
            return DmdCIface.dmd_get_last_defined_ext_version(prod);
        }

        public static int getNextDefinedExtVersion(int prod, uint ver)
        {
            return DmdCIface.dmd_get_next_defined_ext_version(prod, ver);
        }

        public static bool isExtVersionSupported(int prod, uint ver)
        {
            return DmdCIface.dmd_is_ext_version_supported(prod, ver);
        }

        public static bool isExtVersionCompatible(int prod, uint reference, uint ver)
        {
            return DmdCIface.dmd_is_ext_version_compatible(prod, reference, ver);
        }

        /// <summary>
        /// The boolean product checks return the native answer without any error handling.
        /// </summary>
        public static bool isMaster(int prod)
        {
            return DmdCIface.dmd_is_master(prod);
        }

        public static bool isVHPHardware(int prod)
        {
            return DmdCIface.dmd_is_VHP_hardware(prod);
        }
    }
}
