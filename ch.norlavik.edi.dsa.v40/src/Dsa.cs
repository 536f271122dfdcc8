using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;

using ch.norlavik.edi.etb.v40;


/// <summary>
/// The dsa library is the major library to access DSA axes. This library is based on the etb library for all hardware communication matters.<br/><br/>
/// Before writing low level or high level application program it is necessary to configure correctly the axes system with the project files using the configurator software. <br/>
/// The configurator software allows the automatic generation of the pair of files 'drives.conf' and 'motions.param' that suits to your hardware capacity. The topic [Set up a DSA system] details the use of this software.<br/><br/>
/// Asynchronous transaction mechanism must be called to send into the same time a packet of write orders
/// to different drives.
/// </summary>
/// <seealso cref="ch.norlavik.edi.dsa.v40.Dsa"/>
/// <remarks>All methods publish DsaException if the return code is different from zero.</remarks>
namespace ch.norlavik.edi.dsa.v40
{

    public class Dsa
    {
        /// <summary>
        /// Sentinel timeout values, not durations. DEF_TIMEOUT (-2) asks the native layer for its
        /// default timeout, and INFINITE (-1) asks it to wait without limit. Any other value is
        /// taken as milliseconds.
        /// </summary>
        public const int DEF_TIMEOUT = -2;
        public const int INFINITE = -1;
        /// <summary>
        /// Negative, like the timeout sentinels, so it cannot clash with an explicit conversion
        /// index of zero or above.
        /// </summary>
        public const int CONV_AUTO = -1;
        /// <summary>
        /// GET_CURRENT (0) selects the live value. Codes 10 to 13 select metadata about the
        /// register instead of its value.
        /// </summary>
        public const int GET_CURRENT = 0;
        public const int GET_CONV_FACTOR = 10;
        public const int GET_MIN_VALUE = 11;
        public const int GET_MAX_VALUE = 12;
        public const int GET_DEF_VALUE = 13;
        public const int DEFAULT_ALL = 0;
        public const int DEFAULT_SEQ_LKT = 1;
        public const int DEFAULT_K_C_PARAMS = 2;
        public const int DEFAULT_K_RESET_E_PARAMS = 3;
        public const int DEFAULT_C_PARAMS = 4;
        public const int DEFAULT_X_PARAMS = 5;
        public const int DEFAULT_L_PARAMS = 6;
        public const int DEFAULT_SEQUENCES = 7;
        public const int DEFAULT_E_PARAMS = 8;
        public const int DEFAULT_P_PARAMS = 9;
        public const int PROFILE_S_CURVE_MVT = 1;
        public const int PROFILE_SLOW_LKT_MVT = 10;
        public const int PROFILE_ROTARY_S_CURVE_MVT = 17;
        public const int PROFILE_INFINITE_ROTARY_MVT = 24;
        public const int PROFILE_ROTARY_LKT_MVT = 26;
        /// <summary>
        /// LOAD_, SAVE_ and the plain *_PARAMS codes use the same numbers for the same parameter
        /// groups, for example 3 for K and 4 for C. Code 2 and code 8 name different combined
        /// groups across the three sets, so check the exact name rather than reusing a number from
        /// another set.
        /// </summary>
        public const int LOAD_ALL = 0;
        public const int LOAD_SEQ_LKT = 1;
        public const int LOAD_K_C_E_X_PARAMS = 2;
        public const int LOAD_K_PARAMS = 3;
        public const int LOAD_C_PARAMS = 4;
        public const int LOAD_X_PARAMS = 5;
        public const int LOAD_L_PARAMS = 6;
        public const int LOAD_SEQUENCES = 7;
        public const int LOAD_E_PARAMS = 8;
        public const int LOAD_P_PARAMS = 9;
        public const int QS_STOP_SEQUENCE = 1;
        public const int QS_BYPASS = 2;
        public const int QS_BYPASS_AND_STOP_SEQUENCE = 3;
        public const int DSA_QS_BYPASS_AND_NO_STOP_SEQUENCE = 4;
        /// <summary>
        /// The quick-stop deceleration modes are numbered 0 to 2 independently of the
        /// QS_STOP_SEQUENCE / QS_BYPASS group above, so equal numbers in the two groups mean
        /// different things.
        /// </summary>
        public const int QS_INFINITE_DEC = 1;
        public const int QS_POWER_OFF = 0;
        public const int QS_PROGRAMMED_DEC = 2;
        public const int SAVE_ALL = 0;
        public const int SAVE_SEQ_LKT = 1;
        public const int SAVE_K_C_E_X_PARAMS = 2;
        public const int SAVE_K_PARAMS = 3;
        public const int SAVE_C_PARAMS = 4;
        public const int SAVE_X_PARAMS = 5;
        public const int SAVE_L_PARAMS = 6;
        public const int SAVE_SEQUENCES = 7;
        public const int SAVE_K_E_PARAMS = 8;
        public const int SAVE_P_PARAMS = 9;
        public const int K_PARAMS = 3;
        public const int C_PARAMS = 4;
        public const int X_PARAMS = 5;
        public const int L_PARAMS = 6;
        public const int SEQUENCES = 7;
        public const int K_E_PARAMS = 8;
        public const int P_PARAMS = 9;
        public const int ROTATION_PLAN_XY = 0;
        public const int ROTATION_PLAN_XZ = 1;
        public const int ROTATION_PLAN_XT = 2;
        public const int ROTATION_PLAN_YZ = 3;
        public const int ROTATION_PLAN_YT = 4;
        public const int ROTATION_PLAN_ZT = 5;
        public const int TRANSFER_READ_MODE = 1;
        public const int TRANSFER_WRITE_MODE = 2;
        public const int TRANSFER_READ_WRITE_MODE = 3;
        /// <summary>
        /// SPI settings are passed as small integer codes, not as physical values. The frequency
        /// codes start at 2, each step halving the named clock from 25.0 down to 0.78125.
        /// </summary>
        public const int SPI_MODE_MASTER = 0;
        public const int SPI_MODE_SLAVE = 1;
        public const int SPI_CLOCK_FREQUENCE_25_0 = 2;
        public const int SPI_CLOCK_FREQUENCE_12_5 = 3;
        public const int SPI_CLOCK_FREQUENCE_6_25 = 4;
        public const int SPI_CLOCK_FREQUENCE_3_125 = 5;
        public const int SPI_CLOCK_FREQUENCE_1_5625 = 6;
        public const int SPI_CLOCK_FREQUENCE_0_78125 = 7;
        public const int SPI_CLOCK_MODE_CPOL0_CPHA0 = 0;
        public const int SPI_CLOCK_MODE_CPOL0_CPHA1 = 1;
        public const int SPI_CLOCK_MODE_CPOL1_CPHA0 = 2;
        public const int SPI_CLOCK_MODE_CPOL1_CPHA1 = 3;
        public const int SPI_CRC_NONE = 0;
        public const int SPI_CRC_8 = 1;
        public const int SPI_CRC_16 = 2;
        public const int SPI_CRC_32 = 3;
        public const int SPI_BIT_ORDER_MSB = 0;
        public const int SPI_BIT_ORDER_LSB = 1;
        /// <summary>
        /// SPI_MAX_RW_DWORD is this byte limit in 32-bit words: 16 bytes / 4 = 4 dwords. Change
        /// both together.
        /// </summary>
        public const int SPI_MAX_RW_BYTES = 16;
        public const int SPI_MAX_RW_DWORD = 4;
        /// <summary>
        /// STA_ values are single-bit masks meant to be OR-ed together. For example, STA_POS |
        /// STA_SPD | STA_ACC = 7. Bits 16 and 32 are not assigned here, so a new flag must keep to
        /// one free bit.
        /// </summary>
        public const uint STA_POS = 1u;
        public const uint STA_SPD = 2u;
        public const uint STA_ACC = 4u;
        public const uint STA_JRK = 8u;
        public const uint STA_PROFILE_TYPE = 64u;
        public const uint STA_LKT_NUMBER_AND_MODE = 128u;
        public const uint STA_LKT_TIME = 256u;
        public const uint STA_LKT_AMPLITUDE = 512u;
        public const uint STA_ROTARY_MVT_TYPE = 1024u;
        public const uint STA_CALCULATED_MVT_PROFILE = 2048u;
        public const uint STA_CALCULATED_MVT_TIME = 4096u;
        public const uint GATE_COMET_ID = 0u;
        public const uint GATE_USER_ID_1 = 1u;
        public const uint GATE_USER_ID_2 = 2u;
        public const uint GATE_USER_ID_3 = 3u;
        public const uint GATE_TYPE_NORMAL = 0u;
        public const uint GATE_TYPE_SEQUENTIAL = 1u;
        public const uint SCALE_MAPPING_MODE_ZERO_EDGE = 1u;
        public const uint SCALE_MAPPING_MODE_SPLINE = 2u;
        public const uint SCALE_MAPPING_LINEAR_ACTIVATION = 0u;
        public const uint SCALE_MAPPING_CYCLIC_ACTIVATION = 1u;
        public const uint SYSTEM_CONFIGURATION_BINARY = 0u;
        public const uint SYSTEM_CONFIGURATION_TXT = 1u;
        /// <summary>
        /// These download flags are bit masks. Both can be set at once: 1 | 2 = 3.
        /// </summary>
        public const uint FLAG_AVOID_DOWNLOAD_SRCCODE = 1u;
        public const uint FLAG_AVOID_DOWNLOAD_DBGINFO = 2u;
        public const int TRIGGER_TYPE_REAL_POSITION = 0;
        public const int TRIGGER_TYPE_THEORETICAL_POSITION = 1;
        public const int TRIGGER_TYPE_REGISTER_POSITION = 2;
        public const int TRIGGER_TYPE_PUBLISH_REAL_POSITION = 3;
        public const int TRIGGER_TYPE_PUBLISH_THEORETICAL_POSITION = 4;
        /// <summary>
        /// TRIGGER_PG_ and TRIGGER_TYPE_ reuse the values 0 to 3 with different meanings, so the
        /// constant name decides which argument a value belongs to.
        /// </summary>
        public const int TRIGGER_PG_1 = 0;
        public const int TRIGGER_PG_2 = 1;
        public const int TRIGGER_REGISTER_POSITION = 2;
        public const int TRIGGER_MISSED_EVENT_POSITION = 3;
        public const int TRIGGER_COMBI_0 = 0;
        public const int TRIGGER_COMBI_1 = 1;
        public const int TRIGGER_COMBI_2 = 2;
        public const int TRIGGER_COMBI_3 = 3;
        public const int TRIGGER_COMBI_4 = 4;
        public const int TRIGGER_COMBI_5 = 5;
        public const int TRIGGER_COMBI_6 = 6;
        public const int TRIGGER_COMBI_7 = 7;
        public const int TRIGGER_COMBI_8 = 8;
        public const int TRIGGER_COMBI_9 = 9;
        public const int TRIGGER_COMBI_10 = 10;
        public const int TRIGGER_COMBI_11 = 11;
        public const int TRIGGER_COMBI_12 = 12;
        public const int TRIGGER_COMBI_13 = 13;
        public const int TRIGGER_COMBI_14 = 14;
        public const int TRIGGER_COMBI_15 = 15;
        public const int TRIGGER_POSITIVE = 1;
        public const int TRIGGER_NEGATIVE = 2;
        public const int TRIGGER_ACTION_NO_PULSE = 0;
        public const int TRIGGER_ACTION_START_PG1 = 1;
        public const int TRIGGER_ACTION_STOP_PG1 = 2;
        public const int TRIGGER_ACTION_START_PG2 = 3;
        public const int TRIGGER_ACTION_STOP_PG2 = 4;
        /// <summary>
        /// The boolean is inverted from what the names might suggest: "moving" is false and "not
        /// moving" is true.
        /// </summary>
        public const bool TRIGGER_MOVING = false;
        public const bool TRIGGER_NOT_MOVING = true;
        public const int SUB_AXIS_RX = 0;
        public const int SUB_AXIS_RY = 1;

        /// <summary>
        /// Turns a non-zero native return code into a DsaException. A zero code returns silently,
        /// so every wrapper can pass its native result straight through this method.
        /// </summary>
        internal static void checkError(int err)
        {
            if (err != 0)
            {
                // Frame 1 is the method that called checkError, not checkError itself. The trace
                // therefore names the public wrapper whose native call failed. Calling this
                // through another helper would shift the frame and record that helper instead.
                StackFrame stackframe = new StackFrame(1,true); 
                // The trace is recorded in the native library before the throw, so the call site
                // is logged even if the caller catches the exception and discards it.
                DsaCIface.lib_add_error_trace(stackframe.GetMethod().Module.ToString()+"["+stackframe.GetMethod().ReflectedType.ToString()+"]",0,stackframe.GetMethod().ToString(),null);
                // The native error code is carried unchanged in the exception.
                throw new DsaException(err);
            }
        }
        /// <summary>
        /// To compute an absolute register identifier of the DSA.
        /// </summary>
        /// <param name="typ">Type of register in DSA system, type range values are from 0 to 5 : <br/>
        /// 0 - flag register, <br/>
        /// 1 - input register, <br/>
        /// 2 - output register,<br/>
        /// 3 - shared register. 
        /// <br />
        /// <br />
        /// For further information about these registers check <a href="DSA_UM.htm#reg_system_overview_sect">Registers in DSA system</a> section from the user manual.</param>
        /// <param name="idx">index value of the register. 1 - 128 are user registers, from 129 to 256 register are system registers. </param>
        /// <param name="sidx">sub index value of the register. For the SRD-1 and the system registers 251 and 252 (sub) index values can be between 0 and 1023, index which is lower or equals to 3 ( 0 - 3) represent the board register values see <a href="DSA_UM.htm#reg_system_overview_sect">Section: Registers in DSA system</a> of the user manual. For master numbered 11 in a MD-1 filter, the index value is between 0 and 9, see master board sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. For E-DRIVE in a MD-1 filter the index value is between 0 and 91, see E-DRIVE sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. </param>
        /// <returns>Returns the register identifier</returns>
        /// <seealso cref="RegRead(int handle, int id, DsaStatus status)"/>
        public static int RegConv(int typ, int idx, int sidx)
        {
            // Packs the identifier as base 0x10000000, with typ shifted to bit 20, sidx to bit 16
            // and idx in the low 16 bits. Example: typ=1, idx=5, sidx=2 gives 0x10000000 +
            // 0x100000 + 0x20000 + 5 = 0x10120005. The fields are added, not masked, so an sidx of
            // 16 or more adds into the bits typ uses, and an idx of 65536 or more adds into the
            // bits sidx uses.
            return (0x10000000 + (typ << 20) + (sidx << 16) + idx);
        }
        /// <summary>To compute an absolute register identifier of the program parameter (PPK) of the DSA system.</summary>
        /// <param name="idx">index value of the register. 1 - 128 are user registers, from 129 to 256 register are system registers. </param>
        /// <param name="sidx">sub index value of the register. For the SRD-1 and the system registers 251 and 252 (sub) index values can be between 0 and 1023, index which is lower or equals to 3 ( 0 - 3) represent the board register values see <a href="DSA_UM.htm#reg_system_overview_sect">Section: Registers in DSA system</a> of the user manual. For master numbered 11 in a MD-1 filter, the index value is between 0 and 9, see master board sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. For E-DRIVE in a MD-1 filter the index value is between 0 and 91, see E-DRIVE sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. </param>
        /// <returns>Returns the register identifier (PPK) </returns>
        /// <seealso cref="WriteDouble(int handle, int id, DsaStatus status, double data, int conversion)"/>
        /// <seealso cref="WriteDoubleAsync(int handle, int id, double data, int conversion)"/>
        public static int PpkConv(int idx, int sidx)
        {
            // Same layout as RegConv with typ fixed at 2, because 2 << 20 = 0x200000. Example:
            // idx=10, sidx=0 gives 0x1020000A, the same as RegConv(2, 10, 0).
            return (0x10200000 + (sidx << 16) + idx);
        }
        /// <summary>
        /// Computes an absolute register identifier of the data exchange register (KL) of the DSA system.
        /// </summary>
        /// <param name="idx">Index value of the register. 1 - 128 are user registers, from 129 to 256 register are system registers.</param>
        /// <param name="sidx">Sub index value of the register. For the SRD-1 and the system registers 251 and 252 (sub) index values can be between 0 and 1023, index which is lower or equals to 3 ( 0 - 3) represent the board register values see <a href="DSA_UM.htm#reg_system_overview_sect">Section: Registers in DSA system</a> of the user manual. For master numbered 11 in a MD-1 filter, the index value is between 0 and 9, see master board sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. For E-DRIVE in a MD-1 filter the index value is between 0 and 91, see E-DRIVE sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. </param>
        /// <returns>Returns the register identifier (KL).</returns>
        /// <seealso cref="WriteDouble(int handle, int id, DsaStatus status, double data, int conversion)"/>
        /// <seealso cref="WriteDoubleAsync(int handle, int id, double data, int conversion)"/>
        public static int KLConv(int idx, int sidx)
        {
            // Same layout as PpkConv with bit 26 also set (0x04000000). Example: idx=1, sidx=1
            // gives 0x14210001.
            return (0x14200000 + (sidx << 16) + idx);
        }
        /// <summary>To compute an absolute register identifier of the data exchange flag (KF) of the DSA system.</summary>
        /// <param name="idx">index value of the register. 1 - 128 are user registers, from 129 to 256 register are system registers. </param>
        /// <param name="sidx">sub index value of the register. For the SRD-1 and the system registers 251 and 252 (sub) index values can be between 0 and 1023, index which is lower or equals to 3 ( 0 - 3) represent the board register values see <a href="DSA_UM.htm#reg_system_overview_sect">Section: Registers in DSA system</a> of the user manual. For master numbered 11 in a MD-1 filter, the index value is between 0 and 9, see master board sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. For E-DRIVE in a MD-1 filter the index value is between 0 and 91, see E-DRIVE sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. </param>
        /// <returns>Returns the register identifier (KF). </returns>
        /// <seealso cref="WriteDouble(int handle, int id, DsaStatus status, double data, int conversion)"/>
        /// <seealso cref="WriteDoubleAsync(int handle, int id, double data, int conversion)"/>
        public static int KFConv(int idx, int sidx)
        {
            // Same layout as PpkConv with bit 25 also set (0x02000000). KF, KL and KD differ only
            // in bits 25 and 26.
            return (0x12200000 + (sidx << 16) + idx);
        }
        /// <summary>To compute an absolute register identifier of the data exchange unrtoggle flag (KD) of the DSA system.</summary>
        /// <param name="idx">index value of the register. 1 - 128 are user registers, from 129 to 256 register are system registers. </param>
        /// <param name="sidx">sub index value of the register. For the SRD-1 and the system registers 251 and 252 (sub) index values can be between 0 and 1023, index which is lower or equals to 3 ( 0 - 3) represent the board register values see <a href="DSA_UM.htm#reg_system_overview_sect">Section: Registers in DSA system</a> of the user manual. For master numbered 11 in a MD-1 filter, the index value is between 0 and 9, see master board sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. For E-DRIVE in a MD-1 filter the index value is between 0 and 91, see E-DRIVE sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. </param>
        /// <returns>Returns the register identifier (KD). </returns>
        /// <seealso cref="WriteDouble(int handle, int id, DsaStatus status, double data, int conversion)"/>
        /// <seealso cref="WriteDoubleAsync(int handle, int id, double data, int conversion)"/>
        public static int KDConv(int idx, int sidx)
        {
            // Bits 25 and 26 are both set (0x06000000), which is the KL bit plus the KF bit on the
            // PPK base. Example: idx=3, sidx=0 gives 0x16200003.
            return (0x16200000 + (sidx << 16) + idx);
        }
        /// <summary>To compute an absolute register identifier of the monitoring register (MON) of the DSA system. </summary>
        /// <param name="idx">index value of the register. 1 - 128 are user registers, from 129 to 256 register are system registers. </param>
        /// <param name="sidx">sub index value of the register. For the SRD-1 and the system registers 251 and 252 (sub) index values can be between 0 and 1023, index which is lower or equals to 3 ( 0 - 3) represent the board register values see <a href="DSA_UM.htm#reg_system_overview_sect">Section: Registers in DSA system</a> of the user manual. For master numbered 11 in a MD-1 filter, the index value is between 0 and 9, see master board sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. For E-DRIVE in a MD-1 filter the index value is between 0 and 91, see E-DRIVE sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. </param>
        /// <returns>Returns the register identifier (MON), read operation only. </returns>
        /// <seealso cref="ReadDouble(int handle, int id, DsaStatus status, int conversion)"/>
        /// <seealso cref="ReadDoubleAsync(int handle, int id, int conversion)"/>
        public static int MonConv(int idx, int sidx)
        {
            // Same as RegConv with typ 3, because 3 << 20 = 0x300000. Example: idx=2, sidx=1 gives
            // 0x10310002.
            return (0x10300000 + (sidx << 16) + idx);
        }
        /// <summary>To compute an absolute register identifier of the monitoring data exchange register (MLxx) of the DSA system.</summary>
        /// <param name="idx">index value of the register. 1 - 128 are user registers, from 129 to 256 register are system registers. </param>
        /// <param name="sidx">sub index value of the register. For the SRD-1 and the system registers 251 and 252 (sub) index values can be between 0 and 1023, index which is lower or equals to 3 ( 0 - 3) represent the board register values see <a href="DSA_UM.htm#reg_system_overview_sect">Section: Registers in DSA system</a> of the user manual. For master numbered 11 in a MD-1 filter, the index value is between 0 and 9, see master board sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. For E-DRIVE in a MD-1 filter the index value is between 0 and 91, see E-DRIVE sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. </param>
        /// <returns>Returns the register identifier (MLxx), read operation only.</returns>
        /// <seealso cref="ReadDouble(int handle, int id, DsaStatus status, int conversion)"/>
        /// <seealso cref="ReadDoubleAsync(int handle, int id, int conversion)"/>
        public static int MLConv(int idx, int sidx)
        {
            // The monitoring base with bit 26 set, mirroring how KLConv relates to PpkConv.
            return (0x14300000 + (sidx << 16) + idx);
        }
        /// <summary>To compute an absolute register identifier of the monitoring data exchange flag ('MF' toggle, 'MH' untoggle).</summary>
        /// <param name="idx">index value of the register. 1 - 128 are user registers, from 129 to 256 register are system registers. </param>
        /// <param name="sidx">sub index value of the register. For the SRD-1 and the system registers 251 and 252 (sub) index values can be between 0 and 1023, index which is lower or equals to 3 ( 0 - 3) represent the board register values see <a href="DSA_UM.htm#reg_system_overview_sect">Section: Registers in DSA system</a> of the user manual. For master numbered 11 in a MD-1 filter, the index value is between 0 and 9, see master board sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. For E-DRIVE in a MD-1 filter the index value is between 0 and 91, see E-DRIVE sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. </param>
        /// <returns>Returns the register identifier ('MF'), read operation only.</returns>
        /// <seealso cref="ReadDouble(int handle, int id, DsaStatus status, int conversion)"/>
        /// <seealso cref="ReadDoubleAsync(int handle, int id, int conversion)"/>
        public static int MFConv(int idx, int sidx)
        {
            // The monitoring base with bit 25 set, mirroring KFConv.
            return (0x12300000 + (sidx << 16) + idx);
        }
        /// <summary>To compute an absolute register identifier of the monitoring data exchange untoggle flag (MD) of the DSA system. </summary>
        /// <param name="idx">index value of the register. 1 - 128 are user registers, from 129 to 256 register are system registers. </param>
        /// <param name="sidx">sub index value of the register. For the SRD-1 and the system registers 251 and 252 (sub) index values can be between 0 and 1023, index which is lower or equals to 3 ( 0 - 3) represent the board register values see <a href="DSA_UM.htm#reg_system_overview_sect">Section: Registers in DSA system</a> of the user manual. For master numbered 11 in a MD-1 filter, the index value is between 0 and 9, see master board sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. For E-DRIVE in a MD-1 filter the index value is between 0 and 91, see E-DRIVE sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. </param>
        /// <returns>Returns the "MD" RTV identifier, read operation only.</returns>
        /// <seealso cref="ReadDouble(int handle, int id, DsaStatus status, int conversion)"/>
        /// <seealso cref="ReadDoubleAsync(int handle, int id, int conversion)"/>
        public static int MDConv(int idx, int sidx)
        {
            // The monitoring base with bits 25 and 26 set, mirroring KDConv.
            return (0x16300000 + (sidx << 16) + idx);
        }
        /// <summary>To compute an absolute register identifier of the parameter comparator (C) of the DSA system.</summary>
        /// <param name="idx">index value of the register. 1 - 128 are user registers, from 129 to 256 register are system registers. </param>
        /// <param name="sidx">sub index value of the register. For the SRD-1 and the system registers 251 and 252 (sub) index values can be between 0 and 1023, index which is lower or equals to 3 ( 0 - 3) represent the board register values see <a href="DSA_UM.htm#reg_system_overview_sect">Section: Registers in DSA system</a> of the user manual. For master numbered 11 in a MD-1 filter, the index value is between 0 and 9, see master board sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. For E-DRIVE in a MD-1 filter the index value is between 0 and 91, see E-DRIVE sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. </param>
        /// <returns>Returns the register identifier (C). </returns>
        /// <seealso cref="WriteDouble(int handle, int id, DsaStatus status, double data, int conversion)"/>
        /// <seealso cref="WriteDoubleAsync(int handle, int id, double data, int conversion)"/>
        public static int CConv(int idx, int sidx)
        {
            // Type field 13 (0xD << 20 = 0xD00000) on the register base. Example: idx=1, sidx=0
            // gives 0x10D00001.
            return (0x10d00000 + (sidx << 16) + idx);
        }
        /// <summary>To compute an absolute register identifier of the parameter comparator data exchange register (CLxx) of the DSA system.</summary>
        /// <param name="idx">index value of the register. 1 - 128 are user registers, from 129 to 256 register are system registers. </param>
        /// <param name="sidx">sub index value of the register. For the SRD-1 and the system registers 251 and 252 (sub) index values can be between 0 and 1023, index which is lower or equals to 3 ( 0 - 3) represent the board register values see <a href="DSA_UM.htm#reg_system_overview_sect">Section: Registers in DSA system</a> of the user manual. For master numbered 11 in a MD-1 filter, the index value is between 0 and 9, see master board sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. For E-DRIVE in a MD-1 filter the index value is between 0 and 91, see E-DRIVE sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. </param>
        /// <returns>Returns the register identifier (CLxx). </returns>
        /// <seealso cref="WriteDouble(int handle, int id, DsaStatus status, double data, int conversion)"/>
        /// <seealso cref="WriteDoubleAsync(int handle, int id, double data, int conversion)"/>
        public static int CLConv(int idx, int sidx)
        {
            // The type-13 base with bit 26 set, following the same pattern as KL and ML.
            return (0x14d00000 + (sidx << 16) + idx);
        }
        /// <summary>To compute an absolute register identifier of the parameter comparator flag ('CF' toggle, 'CH' untoggle).</summary>
        /// <param name="idx">index value of the register. 1 - 128 are user registers, from 129 to 256 register are system registers. </param>
        /// <param name="sidx">sub index value of the register. For the SRD-1 and the system registers 251 and 252 (sub) index values can be between 0 and 1023, index which is lower or equals to 3 ( 0 - 3) represent the board register values see <a href="DSA_UM.htm#reg_system_overview_sect">Section: Registers in DSA system</a> of the user manual. For master numbered 11 in a MD-1 filter, the index value is between 0 and 9, see master board sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. For E-DRIVE in a MD-1 filter the index value is between 0 and 91, see E-DRIVE sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. </param>
        /// <returns>Returns the register identifier ('CF'). </returns>
        /// <seealso cref="WriteDouble(int handle, int id, DsaStatus status, double data, int conversion)"/>
        /// <seealso cref="WriteDoubleAsync(int handle, int id, double data, int conversion)"/>
        public static int CFConv(int idx, int sidx)
        {
            // The type-13 base with bit 25 set, following the same pattern as KF and MF.
            return (0x12d00000 + (sidx << 16) + idx);
        }
        /// <summary>To compute an absolute register identifier of the parameter comparator flag ("CD" untoggle) of the DSA system. </summary>
        /// <param name="idx">index value of the register. 1 - 128 are user registers, from 129 to 256 register are system registers. </param>
        /// <param name="sidx">sub index value of the register. For the SRD-1 and the system registers 251 and 252 (sub) index values can be between 0 and 1023, index which is lower or equals to 3 ( 0 - 3) represent the board register values see <a href="DSA_UM.htm#reg_system_overview_sect">Section: Registers in DSA system</a> of the user manual. For master numbered 11 in a MD-1 filter, the index value is between 0 and 9, see master board sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. For E-DRIVE in a MD-1 filter the index value is between 0 and 91, see E-DRIVE sub index value definition in <a href="DSA_UM.htm#priv_reg_sect">Section: private registers</a> of the user manual. </param>
        /// <returns>Returns the RTV identifier ("CD"). </returns>
        /// <seealso cref="WriteDouble(int handle, int id, DsaStatus status, double data, int conversion)"/>
        /// <seealso cref="WriteDoubleAsync(int handle, int id, double data, int conversion)"/>
        public static int CDConv(int idx, int sidx)
        {
            // The type-13 base with bits 25 and 26 set, following the same pattern as KD and MD.
            return (0x16d00000 + (sidx << 16) + idx);
        }
        /// <summary>To compute an absolute command identifier from 0 to 511.</summary>
        /// <param name="typ">Type (1 or 2) of command. Type 1 and Type 2. 
        /// <br/>For further information about these commands check <a href="DSA_UM.htm#cmd_sect">this section of the user manual regarding commands</a>. </param>
        /// <param name="idx">Command number, 0 to 15. Set to 0 if not used. </param>
        /// <param name="par">Index of the preconfigured parameters, 0 to 15, set to 0 if not used. </param>
        /// <returns> Returns the command identifier</returns>
        /// <seealso cref="ExecCommandSync(int handle, int id, DsaStatus status)"/>
        /// <seealso cref="ExecCommandAsync(int handle, int id)"/>
        public static int CmdConv(int typ, int idx, int par)
        {
            // Command identifiers use base 0x20000000 instead of 0x10000000, so they never equal a
            // register identifier built by the methods above. The parameter index goes in bits 16
            // to 19 and the command number in the low bits. Example: typ=1, idx=3, par=2 gives
            // 0x20000000 + 0x100000 + 0x20000 + 3 = 0x20120003. As with registers, par of 16 or
            // more adds into the type bits.
            return (0x20000000 + (typ << 20) + (par << 16) + idx);
        }
        /// <summary>To get the release edi version number of the current aps86k firmware in the device.</summary>
        /// <returns>Version in the encoded 4 bytes format below  <br/>
        ///     	0       Major Version       "," Major Revision<br/>
        ///      	1       Revision Number     "." Revision Number with letter <br/>
        ///      	2 	   Detail Version.     <br/>
        ///      	3 	   Edi Dsa version.<br/><br/>     
        ///      The edi version is encoded as follow:<br/>
        ///    0 = tested version.<br/>
        ///    1 = un-tested version.<br/>
        ///    2 = older version, compatible.<br/>
        ///    3 = older version, not compatible.<br/>
        ///    > 3 = !NOT DEFINED!<br/></returns>
        public static uint GetEdiVersion()
        {
            // The four version fields come back packed into one uint, and unpacking is left to the
            // caller.
            return DsaCIface.dsa_get_edi_version ();
        }
        /// <summary>To get the version of this <em>DSA40NET.DLL</em> library.</summary>
        /// <returns>Returns the version number encoded in the format below<br />
        ///     	0       actual version major number<br />
        ///      	1       actual version minor number<br />
        ///     	2       master version major release number<br />
        ///     	3       master version minor release number</returns>
        public static uint GetVersion()
        {
            // Returns the native library's packed version, not the version of this managed
            // assembly.
            return DsaCIface.dsa_get_version();
        }
        /// <summary> To get the date and time when this particular library version was built.</summary>
        /// <returns>Returns the build time in seconds elapsed since January 1, 1970 UTC</returns>
        /// <remarks>Use C run-time library time functions to print time in human-readable form or convert it to the structure tm</remarks>
        public static uint GetBuildTime()
        {
            // Seconds since the Unix epoch in a uint. It reflects the native library build.
            return DsaCIface.dsa_get_build_time();
        }
        /// <summary> Factory method which reads the product type from the board and returns a DsaDrive object if it is not a master board.</summary>
        /// <param name="etb">ETB40NET library which must be allocated previously.</param>
        /// <param name="axis">Axis number.</param>
        /// <returns>Returns the newly created DSA object.</returns>
        /// <seealso cref="NewDrive()"/>
        /// <seealso cref="NewMaster()"/>
        public static DsaDevice EtcomCreateAuto(EtbBus etb, int axis)
        {
            // The product number is read from the bus for this axis, so the board must be
            // reachable when this is called.
            try {
            int prod=etb.etcomGetDrvInfo(axis).getProductNumber();
            // Only products 48 and 49 give a master object. Any other number, including ones this
            // code does not know, gives a drive object. This choice must stay in step with
            // CreateAuto.
            if(prod==48 || prod==49)
                return new DsaMaster();
            else
                return new DsaDrive();
            } catch(EtbException e) {
                // The EtbException's own code is not carried on; every bus failure here surfaces
                // as DsaException -313.
                e.getCode();
                throw new DsaException(-313);
            }
        }
        /// <summary> Factory method which return a DsaDrive object from a product number.</summary>
        /// <param name="prod">Product number.</param>
        /// <returns>Returns the newly created DSA object.</returns>
        public static DsaDevice CreateAuto(int prod)
        {
            // Same product rule as EtcomCreateAuto (48 or 49 means master, anything else means
            // drive), but no bus access is needed, so no exception mapping is done.
            if(prod==48 || prod==49) 
                return new DsaMaster();
            else
                return new DsaDrive();
        }
        /// <summary> Start a transaction mechanism.<br/>Note: This method needs a dsa library installed.</summary>
        public static void beginSyncTrans()
        {
            // Every transaction call goes through checkError, so a non-zero native result throws
            // and the transaction level is left to the native layer.
            checkError(DsaCIface.dsa_begin_sync_trans());
        }
        /// <summary>This method aborts the transaction mechanism and sets the tansaction level to 0 disarming the actions (see <see cref="beginSyncTrans()"/>).</summary>
        public static void rollbackSyncTrans()
        {
            // Per the summary, this resets the transaction level to 0 instead of undoing one
            // level, so nested begin calls are all discarded together.
            checkError(DsaCIface.dsa_rollback_sync_trans ());
        }
        /// <summary>Validate and finish a synchronous transaction mechanism. This methods must follow the transaction setting (see <see cref="beginSyncTrans()"/>).</summary>
        /// <param name="timeout">Timeout in milliseconds ( <see cref="DEF_TIMEOUT"/>, <see cref="INFINITE"/> or other value).
        /// <br/><br/><see cref="DEF_TIMEOUT"/> uses the default timeout (10 sec.), <see cref="INFINITE"/> - means endless timeout.</param>
        public static void commitSyncTrans(int timeout)
        {
            // The timeout follows the DEF_TIMEOUT / INFINITE convention defined at the top of this
            // class.
            checkError(DsaCIface.dsa_commit_sync_trans (timeout));
        }
        /// <summary>Asynchronous transaction mechanism must be called to send into the same time a grp of write orders 
        /// to different drives, otherwise this method can be ignore to send a normal command which comes back when finished.<br/> Note: this method needs a dsa library installed.</summary>
        public static void beginAsyncTrans()
        {
            checkError(DsaCIface.dsa_begin_async_trans ());
        }
        /// <summary>Asynchronous transaction mechanism must be called to send into the same time a grp of write orders
        /// to different drives, otherwise this method can be ignore to send a normal command which comes back when finished.</summary>
        public static void rollbackAsyncTrans()
        {
            checkError(DsaCIface.dsa_rollback_async_trans ());
        }
        /// <summary>To get the number of transaction level</summary>
        /// <returns>Returns the number of transaction level</returns>
        /// <seealso cref="beginAsyncTrans()"/>
        /// <seealso cref="rollbackAsyncTrans()"/>
        /// <seealso cref="beginSyncTrans()"/>
        /// <seealso cref="rollbackSyncTrans()"/>
        /// <seealso cref="commitSyncTrans(int timeout)"/>
        public static int getTransLevel()
        {
            int level;
            // The level is filled by the native call. On a non-zero return checkError throws
            // before the value is returned.
            checkError(DsaCIface.dsa_get_trans_level (out level));
            return level;
        }
        /// <summary>To backup system configuration.</summary>
        /// <param name="zipFileName">Zipped configuration file to store backup on the computer hard disk.</param>
        /// <param name="urls">Array of URL, each defining a different drive. Fomrat of each array item is "etb40:://<<i>host_alias</i>>/<<i>device</i>>?axis=<<i>axis_number</i>>&baudrate=<<i>baud_rate</i>>&format=<<i>format_number</i>"</param>
        /// <param name="flags">dsa_system_configuration_backup() accepts the following bit mask flags values:<br/><br/>FLAG_AVOID_DOWNLOAD_SRCCODE - do not back up E-Script sources. Just back up downloadblock.<br/>FLAG_AVOID_DOWNLOAD_DBGINFO - do not back up E-Script debug information. Just back up downloadblock, optionally including sources, depending on other flags.</param>
        /// <param name="optionalBlockTypeMask"><code>dsa_system_configuration_backup() accepts the following bit mask  optionalBlockTypeMask values</code><br/><br/>	<code>1 - Local Mapping</code><br/><code>2 - Global Mapping</code><br/><code>4 - System Limits</code><br/><code>8 - Axis Interrupt Defaults</code><br/><code>9 - System Limits Timings</code><br/><br/>All other bits  must be 0. If you specify 0, then all possible blocks will be writen to zipfile</param>
        /// <param name="progress">Delegate called when transfering data.</param>
        /// <param name="pParam">User parameter passed to progress as param</param>
        /// <seealso cref="systemConfigurationDownload(string zipFileName, string[] urls, uint flags, DsaProgress progress, object pParam)"/>
        public static void systemConfigurationBackup(
            string zipFileName /* in      */,
            string[] urls /* in      */,
            uint flags /* in      */,
            uint optionalBlockTypeMask/* in      */,
            DsaProgress progress /* in      */,
            object pParam        /* in      */)
        {
            int localid;
            // Every configuration method sets up progress reporting the same way. A DsaPin is
            // built, the delegate and user parameter are pinned to get a local id, and the native
            // call receives the pin's callback plus that id in place of the managed objects.
            DsaPin pind0 = new DsaPin(0);
            localid = pind0.pin(progress, pParam);
            checkError(DsaCIface.dsa_system_configuration_backup(
                zipFileName,
                (urls != null) ? urls.Length : 0,
                urls,
                flags,
                optionalBlockTypeMask,
                pind0.localDsaProgress,
                localid));
        }
                /// <summary>
                /// Same as systemConfigurationBackup, with a firmware pool path passed first.
                /// </summary>
                public static void systemConfigurationBackupFWPool(
            string fwPool /* in in.    */,
            string zipFileName /* in      */,
            string[] urls /* in      */,
            uint flags /* in      */,
            uint optionalBlockTypeMask/* in      */,
            DsaProgress progress /* in      */,
            object pParam        /* in      */)
        {
            int localid;
            // Progress is set up as in systemConfigurationBackup, with the id from pin passed
            // alongside the pin's callback.
            DsaPin pind0 = new DsaPin(0);
            localid = pind0.pin(progress, pParam);
            checkError(DsaCIface.dsa_system_configuration_backup_fw_pool(
                fwPool,
                zipFileName,
                (urls != null) ? urls.Length : 0,
                urls,
                flags,
                optionalBlockTypeMask,
                pind0.localDsaProgress,
                localid));
        }
        /// <summary>To backup device configuration.</summary>
        /// <param name="zipFileName">Zipped configuration file to store backup on the computer hard disk.</param>
        /// <param name="url">Format of url is "etb40:://<<i>host_alias</i>>/<<i>device</i>>?axis=<<i>axis_number</i>>&baudrate=<<i>baud_rate</i>>&format=<<i>format_number</i>"</param>
        /// <param name="axesMask">Every bit corresponds to one axis on particular url. In most cases axesMask is 1 (backup primary axis configuration ).</param>
        /// <param name="flags">dsa_device_configuration_backup() accepts the following bit mask flags values: <br/><br/>FLAG_AVOID_DOWNLOAD_SRCCODE - do not back up E-Script sources. Just back up downloadblock.<br/>FLAG_AVOID_DOWNLOAD_DBGINFO - do not back up E-Script debug information. Just back up downloadblock, optionally including sources, depending on other flags.</param>
        /// <param name="optionalBlockTypeMask"><code>dsa_device_configuration_backup() accepts the following bit mask optionalBlockTypeMask values </code><br/><br/>	<code>1 - Local Mapping</code><br/><code>2 - Global Mapping</code><br/><code>4 - System Limits</code><br/><code>8 - Axis Interrupt Defaults</code><br/><code>9 - System Limits Timings</code><br/><br/>All other bits  must be 0. If you specify 0, then all possible blocks will be writen to zipfile</param>
        /// <param name="progress">Delegate called when transfering data.</param>
        /// <param name="pParam">User parameter passed to progress as param</param>
        /// <seealso cref="deviceConfigurationDownload(string zipFileName, string url, uint flags, DsaProgress progress, object pParam)"/>
        public static void deviceConfigurationBackup(
            string zipFileName /* in      */,
            string url /* in      */,
            ulong axesMask /* in      */,
            uint flags /* in      */,
            uint optionalBlockTypeMask/* in      */,
            DsaProgress progress /* in      */,
            object pParam        /* in      */)
        {
            int localid;
            DsaPin pind0 = new DsaPin(0);
            localid = pind0.pin(progress, pParam);
            // A single url with an axis bit mask replaces the url array. Bit n selects axis n on
            // that url, so a mask of 1 selects only the primary axis.
            checkError(DsaCIface.dsa_device_configuration_backup(
                zipFileName,
                url,
                axesMask,
                flags,
                optionalBlockTypeMask,
                pind0.localDsaProgress,
                localid));
        }
                /// <summary>
                /// Device counterpart of systemConfigurationBackupFWPool, with the firmware pool
                /// path first and the arguments otherwise as in deviceConfigurationBackup.
                /// </summary>
                public static void deviceConfigurationBackupFWPool(
            string fwPool /* in.       */,
            string zipFileName /* in      */,
            string url /* in      */,
            ulong axesMask /* in      */,
            uint flags /* in      */,
            uint optionalBlockTypeMask/* in      */,
            DsaProgress progress /* in      */,
            object pParam        /* in      */)
        {
            int localid;
            DsaPin pind0 = new DsaPin(0);
            localid = pind0.pin(progress, pParam);
            checkError(DsaCIface.dsa_device_configuration_backup_fw_pool(
                fwPool,
                zipFileName,
                url,
                axesMask,
                flags,
                optionalBlockTypeMask,
                pind0.localDsaProgress,
                localid));
        }
        /// <summary>To check hardware configuration. Configuration services support only axes attached to master boards of SRD-1, SRD-2 or MD-X</summary>
        /// <param name="zipFileName">Configurarion data (zip archive) to used in this call</param>
        /// <param name="urls">Array of URL, each defining a different drive. Fomrat of each array item is "etb40:://<<i>host_alias</i>>/<<i>device</i>>?axis=<<i>axis_number</i>>&baudrate=<<i>baud_rate</i>>&format=<<i>format_number</i>"</param>
        /// <param name="progress">Delegate called when transfering data.</param>
        /// <param name="pParam">User parameter passed to progress as param</param>
        /// <seealso cref="systemConfigurationDownload(string zipFileName, string[] urls, uint flags, DsaProgress progress, object pParam)"/>
        public static void systemConfigurationCheckHardware(
            string zipFileName /* in      */,
            string[] urls /* in      */,
            DsaProgress progress /* in      */,
            object pParam        /* in      */)
        {
            int localid;
            DsaPin pind0 = new DsaPin(0);
            localid = pind0.pin(progress, pParam);
           
            // A null url array becomes a count of 0, as in the backup methods. Any mismatch
            // reported by the native side surfaces as a DsaException through checkError.
            checkError(DsaCIface.dsa_system_configuration_check_hardware(zipFileName, (urls != null) ? urls.Length : 0, urls,
                pind0.localDsaProgress,
                localid));
        }
        /// <summary>To check hardware configuration. Configuration services support only axes attached to master boards of SRD-1, SRD-2 or MD-X</summary>
        /// <param name="zipFileName">To use on this call.</param>
        /// <param name="url">Format of url is "etb40:://<<i>host_alias</i>>/<<i>device</i>>?axis=<<i>axis_number</i>>&baudrate=<<i>baud_rate</i>>&format=<<i>format_number</i>"</param>
        /// <param name="progress">Delegate called when transfering data.</param>
        /// <param name="pParam">User parameter passed to progress as param</param>
        /// <seealso cref="deviceConfigurationDownload(string zipFileName, string url, uint flags, DsaProgress progress, object pParam)"/>
        public static void deviceConfigurationCheckHardware(
            string zipFileName /* in      */,
            string url /* in      */,
            DsaProgress progress /* in      */,
            object pParam        /* in      */)
        {
            int localid;
            DsaPin pind0 = new DsaPin(0);
            localid = pind0.pin(progress, pParam);
           
            // The device form takes one url and no axis mask.
            checkError(DsaCIface.dsa_device_configuration_check_hardware(zipFileName, url,
                pind0.localDsaProgress,
                localid));
        }
        /// <summary>To check software configuration match</summary>
        /// <param name="zipFileName">Configurarion data (zip archive) to used in this call</param>
        /// <param name="urls">Array of URL, each defining a different drive. Fomrat of each array item is "etb40:://<<i>host_alias</i>>/<<i>device</i>>?axis=<<i>axis_number</i>>&baudrate=<<i>baud_rate</i>>&format=<<i>format_number</i>"</param>
        /// <param name="progress">Delegate called when transfering data.</param>
        /// <param name="pParam">User parameter passed to progress as param</param>
        /// <returns>value of match</returns>
        /// <seealso cref="systemConfigurationDownload(string zipFileName, string[] urls, uint flags, DsaProgress progress, object pParam)"/>
        public static bool systemConfigurationCheckSoftware(
            string zipFileName /* in      */,
            string[] urls /* in      */,
            DsaProgress progress /* in      */,
            object pParam        /* in      */)
        {
            // Starts as false, so the value is defined before the native call writes it through
            // ref. If the call fails, checkError throws and this value is never returned.
            bool match = false;
            int localid;
            DsaPin pind0 = new DsaPin(0);
            localid = pind0.pin(progress, pParam);

            // Unlike the hardware check, a software mismatch is reported in the match value, not
            // as an error code.
            checkError(DsaCIface.dsa_system_configuration_check_software(zipFileName, (urls != null) ? urls.Length : 0, 
                urls, ref match,
                pind0.localDsaProgress,
                localid));
            
            // Reaching this line means the native call returned 0. Match then tells whether the
            // configuration agrees.
            return match;
        }
        /// <summary>To check software configuration match</summary>
        /// <param name="zipFileName">To use on this call.</param>
        /// <param name="url">Format of url is "etb40:://<<i>host_alias</i>>/<<i>device</i>>?axis=<<i>axis_number</i>>&baudrate=<<i>baud_rate</i>>&format=<<i>format_number</i>"</param>
        /// <param name="progress">Delegate called when transfering data.</param>
        /// <param name="pParam">User parameter passed to progress as param</param>
        /// <returns>Value of match</returns>
        /// <seealso cref="deviceConfigurationDownload(string zipFileName, string url, uint flags, DsaProgress progress, object pParam)"/>
        public static bool deviceConfigurationCheckSoftware(
            string zipFileName /* in      */,
            string url /* in      */,
            DsaProgress progress /* in      */,
            object pParam        /* in      */)
        {
            // Starts as false for the same reason as in systemConfigurationCheckSoftware.
            bool match = false;
            int localid;
            DsaPin pind0 = new DsaPin(0);
            localid = pind0.pin(progress, pParam);
            
            // Mismatch is reported through match. Only native failures throw.
            checkError(DsaCIface.dsa_device_configuration_check_software(zipFileName, url, 
                ref match,
                pind0.localDsaProgress,
                localid));
            
            // Returns the match value written by the native call.
            return match;
        }
        /// <summary>To download configuration data</summary>
        /// <param name="zipFileName">Configurarion data (zip archive) to used in this call</param>
        /// <param name="urls">Array of URL, each defining a different drive. Fomrat of each array item is "etb40:://<<i>host_alias</i>>/<<i>device</i>>?axis=<<i>axis_number</i>>&baudrate=<<i>baud_rate</i>>&format=<<i>format_number</i>"</param>
        /// <param name="flags">
        /// dsa_system_configuration_download() accepts the following bit mask flags values:<br/><br/>FLAG_AVOID_DOWNLOAD_SRCCODE - do not download E-Script sources. Just download downloadblock.<br/>FLAG_AVOID_DOWNLOAD_DBGINFO - do not download E-Script debug information. Just download downloadblock, optionally  including sources, depending on other flags.<br/><br/> If you want to upload debug information, without downloading sources (thus keeping sources on drive), then 
        /// specify flags as FLAG_AVOID_DOWNLOAD_SRCCODE | FLAG_AVOID_DOWNLOAD_DBGINFO. That combination has the same meaning as 
        /// calling without flags
        /// </param>
        /// <param name="progress">Delegate called when transfering data.</param>
        /// <param name="pParam">User parameter passed to progress as param</param>
        /// <seealso cref="systemConfigurationBackup(string zipFileName, string[] urls, uint flags, uint optionalBlockTypeMask, DsaProgress progress, object pParam)"/>
        public static void systemConfigurationDownload(
            string zipFileName /* in      */,
            string[] urls /* in      */,
            uint flags /* in      */,
            DsaProgress progress /* in      */,
            object pParam        /* in      */)
        {
            int localid;
            DsaPin pind0 = new DsaPin(0);
            localid = pind0.pin(progress, pParam);
            
            // Download takes no optional block mask, unlike backup. Only the flags select what is
            // skipped.
            checkError(DsaCIface.dsa_system_configuration_download(zipFileName, (urls != null) ? urls.Length : 0, urls,
                flags,
                pind0.localDsaProgress,
                localid));
        }
        /// <summary>
        /// Same as systemConfigurationDownload, with a firmware pool path passed first.
        /// </summary>
        public static void systemConfigurationDownloadFWPool(
            string fwPool /* in in.       */,
            string zipFileName /* in      */,
            string[] urls /* in      */,
            uint flags /* in      */,
            DsaProgress progress /* in      */,
            object pParam        /* in      */)
        {
            int localid;
            DsaPin pind0 = new DsaPin(0);
            localid = pind0.pin(progress, pParam);
            
            // Argument order matches the non-pool call with fwPool placed in front, and the url
            // count still comes before the array.
            checkError(DsaCIface.dsa_system_configuration_download_fw_pool(
                fwPool,
                zipFileName,
                (urls != null) ? urls.Length : 0, urls,
                flags,
                pind0.localDsaProgress,
                localid));
        }
        /// <summary>To download a device configuration data</summary>
        /// <param name="zipFileName">To use on this call.</param>
        /// <param name="url">Format of url is "etb40:://<<i>host_alias</i>>/<<i>device</i>>?axis=<<i>axis_number</i>>&baudrate=<<i>baud_rate</i>>&format=<<i>format_number</i>"</param>
        /// <param name="flags">
        /// dsa_device_configuration_download() accepts the following bit mask flags values: <br/><br/>FLAG_AVOID_DOWNLOAD_SRCCODE - do not download E-Script sources. Just download downloadblock.<br/>FLAG_AVOID_DOWNLOAD_DBGINFO - do not download E-Script debug information. Just download downloadblock, optionally  including sources, depending on other flags.
        /// </param>
        /// <param name="progress">Delegate called when transfering data.</param>
        /// <param name="pParam">User parameter passed to progress as param</param>
        /// <seealso cref="deviceConfigurationBackup(string zipFileName, string url, ulong axesMask, uint flags, uint optionalBlockTypeMask, DsaProgress progress, object pParam)"/>
        public static void deviceConfigurationDownload(
            string zipFileName /* in      */,
            string url /* in      */,
            uint flags /* in      */,
            DsaProgress progress /* in      */,
            object pParam        /* in      */)
        {
            int localid;
            DsaPin pind0 = new DsaPin(0);
            localid = pind0.pin(progress, pParam);
            
            // Single-url download with the same flag bits as the system form.
            checkError(DsaCIface.dsa_device_configuration_download(zipFileName, url, flags,
                pind0.localDsaProgress,
                localid));
        }
        /// <summary>
        /// Device download with a firmware pool path, with the other arguments as in
        /// deviceConfigurationDownload.
        /// </summary>
        public static void deviceConfigurationDownloadFWPool(
            string fwPool /* in     */,
            string zipFileName /* in      */,
            string url /* in      */,
            uint flags /* in      */,
            DsaProgress progress /* in      */,
            object pParam        /* in      */)
        {
            int localid;
            DsaPin pind0 = new DsaPin(0);
            localid = pind0.pin(progress, pParam);
            
            // fwPool is passed first, then the same arguments as the non-pool device download.
            checkError(DsaCIface.dsa_device_configuration_download_fw_pool(
                fwPool,
                zipFileName,
                url, flags,
                pind0.localDsaProgress,
                localid));
        }

        /// <summary>
        /// Handler delegate, useful for command call back.<br/><br/>C Prototype: typedef void (DSA_CALL *DSAHandler)(DSAHANDLE handle, int err, void* param);
        /// </summary>
        /// <param name="handle">handle of object called</param>
        /// <param name="err">error returned by the command, 0 means no error.</param>
        /// <param name="param">This pointer is a reference of the object used as a parameter by the command.</param>
        public delegate void Handler(nuint handle, int err, Object param);
        /// <summary>
        /// Handler delegate, useful for command call back that returns a double to be read. <br/><br/>C Prototype: typedef void (DSA_CALL *DSAHandlerDouble)(DSAHANDLE handle, int err, void* param, double data);
        /// </summary>
        /// <param name="handle">Handle of object called</param>
        /// <param name="err">Error returned by the command, 0 means no error.</param>
        /// <param name="param">This class is a reference of the object used as a parameter by the command.</param>
        /// <param name="data">Value to read</param>
        public delegate void DoubleHandler(nuint handle, int err, Object param, double data);
        /// <summary>
        /// Handler delegate, useful for command call back that returns a float to be read.<br/><br/>C Prototype: typedef void (DSA_CALL *DSAHandlerFloat)(DSAHANDLE handle, int err, void* param, float data);
        /// </summary>
        /// <param name="handle">Handle of object called.</param>
        /// <param name="err">Error returned by the command, 0 means no error.</param>
        /// <param name="param">This class is a reference of the object used as a parameter by the command.</param>
        /// <param name="data">Value to read.</param>
        public delegate void FloatHandler(nuint handle, int err, Object param, float data);
        /// <summary>
        /// Handler delegate, useful for command call back that returns a int to be read.<br/><br/>C Prototype: typedef void (DSA_CALL *DSAHandlerInt)(DSAHANDLE handle, int err, void* param, int data);
        /// </summary>
        /// <param name="handle">Handle of object called.</param>
        /// <param name="err">Error returned by the command, 0 means no error.</param>
        /// <param name="param">This pointer is a reference of the object used as a parameter by the command.</param>
        /// <param name="data">Value to read</param>
        public delegate void IntHandler(nuint handle, int err, Object param, int data);
        /// <summary>
        /// Handler delegate, useful for command call back that returns a long to be read.<br/><br/>C Prototype: typedef void (DSA_CALL *DSAHandlerLong)(DSAHANDLE handle, int err, void* param, DSALong data);
        /// </summary>
        /// <param name="handle">Handle of object called.</param>
        /// <param name="err">Error returned by the command, 0 means no error.</param>
        /// <param name="param">This class is a reference of the object used as a parameter by the command.</param>
        /// <param name="data">Value to read.</param>
        public delegate void LongHandler (nuint handle, int err, Object param, long data);
        /// <summary>
        /// Handler delegate, useful for command call back that returns a two integers to be read.<br/><br/>C Prototype: typedef void (DSA_CALL *DSAHandlerTwoInt)(DSAHANDLE handle, int err, void* param, int data1, int data2);
        /// </summary>
        /// <param name="handle">Handle of object called.</param>
        /// <param name="err">Error returned by the command, 0 means no error.</param>
        /// <param name="param">This class is a reference of the object used as a parameter by the command.</param>
        /// <param name="data1">First value to read.</param>
        /// <param name="data2">Second value to read.</param>
        public delegate void TwoIntHandler(nuint handle, int err, Object param, int data1, int data2);
        /// <summary>
        /// Handler delegate, useful for command call back that returns a unsigned int to be read.<br/><br/>C Prototype: typedef void  (DSA_CALL *DSAHandlerUint)(DSAHANDLE handle, int err, void* param, uint data);
        /// </summary>
        /// <param name="handle">Handle of object called.</param>
        /// <param name="err">Error returned by the command, 0 means no error.</param>
        /// <param name="param">This class is a reference of the object used as a parameter by the command.</param>
        /// <param name="data">Value to read</param>
        public delegate void UintHandler(nuint handle, int err, Object param, uint data);
        /// <summary>
        /// Handler delegate, useful for command call back that returns a group of registers read.<br/><br/>C Prototype: typedef void (DSA_CALL *DSAHandlerStatus)(DSAHANDLE handle, int err, void* param, DSAStatus* status);
        /// </summary>
        /// <param name="handle">Handle of object called.</param>
        /// <param name="err">Error returned by the command, 0 means no error.</param>
        /// <param name="param">This class is a reference of the object used as a parameter by the command.</param>
        /// <param name="status">value to read.</param>
        /// <seealso cref="DsaStatus"/>
        public delegate void StatusHandler(nuint handle, int err, Object param, [In, Out, MarshalAs (UnmanagedType.LPStruct)]DsaStatus status);
        /// <summary>
        /// Handler delegate, useful for command call back that returns an array of Rtvs read.<br/><br/>C Prototype: DSA_RTVDATA** readRTV          /* output */,DSA_RTVDATA** writeRTV        /* output */, DSA_RTVDATA* RtvData Name           Type Attributes output Free() must be called on readRTV, writeRTV.
        /// </summary>
        /// <param name="handle">Handle of object called.</param>
        /// <param name="nr">Number of "rtv" or Registers read/write values in the transfer.This include the valid data flag in the j=0.</param>
        /// <param name="param">This class is a reference of the object used as a parameter by the command.</param>
        /// <param name="readRTV">Array values of the registers read</param>
        /// <param name="writeRTV">Array values of the registers write.</param>
        public delegate void RTVHandler(nuint handle, int nr, Object param, DsaRTVData[] readRTV, DsaRTVData[] writeRTV);
        /// <summary>
        /// Handler delegate, useful in the cyclic transfer.<br/><br/>C Prototype: typedef void (DSA_CALL *DSAHandlerCT) (DSAHANDLE handle, int dataRead, void* param);
        /// </summary>
        /// <param name="handle">Handle of object called.</param>
        /// <param name="size">Number of RTV values read from the last cyclic transfer call.</param>
        /// <param name="param">This class is a reference of the object used as a parameter by the command.</param>
        /// <seealso cref="transferRTVStartCyclic(int handle, int rate, Dsa.RTVHandler rtvCallback, DsaRTVData[] readRegList, DsaRTVData[] writeRegList, Dsa.CyclicTransferHandler cyclicTransferCallback, Dsa.Handler callback, object param)"/>
        /// <seealso cref="transferRTVStopCyclic(int handle, Dsa.Handler callback, Object param)"/>
        public delegate void CyclicTransferHandler(nuint handle, int size, Object param);
    }
}
