using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

///
/// LCMS Acquisition API definition
///
namespace Applets
{
    /// <summary>
    /// Sensor Id
    /// </summary>
    public enum eSensorId
    {
        /// <summary>
        /// These values reach native code as ints: eLeft 0, eRight 1, eAll 3, and 2 is not
        /// assigned. The two-entry per-sensor arrays in the structs below take only eLeft and
        /// eRight as indexes, because eAll's 3 is outside 0 to 1.
        /// </summary>
        eLeft = 0,
        eRight,
        eAll = 3
    }

    /// <summary>
	///	Acquisition mode
	/// </summary>
    public enum eAcquisitionMode
    {
        /// <summary>
        /// Members are numbered 0 to 4 in declaration order and cross to native code as ints, so
        /// inserting or reordering a member changes the meaning of every member after it.
        /// </summary>
        eHardwareTrigger = 0,           // Acquisition is triggered by encoder
        eHardwareTriggerManual,         // Acquisition is hardware trigged, but only on trsut trig
        eInternalTriggerPeriodic,       // Acquisition is triggered internally (free running), using internal frequency. Encoder is not used as trigger
        eInternalTriggerManual,         // Acquisition is trigered by trhu trigger, using an internal (free running) sensor acquisition. Does not encoder to trig
        eInternalTriggerManualCalib     // Same as eInternalTriggerManual, but designed for calibration process. Not to be used with single sensor acquisition
    }

    /// <summary>
    /// Image Format
    /// </summary>
    public enum eImageType
    {
        /// <summary>
        /// eRange 0, eIntensity 1 and eRangeEnhanced 2 are passed to native code as ints, so keep
        /// this order.
        /// </summary>
        eRange = 0,
        eIntensity,
        eRangeEnhanced
    }

    /// <summary>
	/// Lcms acquisition status
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sLcmsAcquisitionStatus
    {
        /// <summary>
        /// Pack = 1 leaves no padding, so field order, types and array sizes must match the native
        /// layout byte for byte. The fields up to and including aucReserved take 1 + 4 + 3×8 + 4 +
        /// 2 + 2×4 + 2×4 + 4 + 2 + 2×4 + 2×4 + 2×2 + 2×4 + 2×4 + 2 + 24 = 119 bytes, so
        /// asSensorAcquiStatus starts at offset 119.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public byte ucAcquisitionInProgress;                            // Acquisition in progress. 0=no, 1=full, 2=calib, else = Undef
        [MarshalAs(UnmanagedType.U4)]
        public uint uiSurveyId;                                         // Current survey ID, unique for each survey
        public double dDistance_m;                                      // Acquisition distance since lcms was initialized
        public double dTime_s;                                          // Acquisition time since lcms was initialized
        public double dSpeed_kmh;                                       // Vehicul speed
        [MarshalAs(UnmanagedType.U4)]
        public uint uiEncoderCount;                                     // Hardware Encoder count
        /// <summary>
        /// SizeConst fixes how many elements sit inline in the native layout. Each of these
        /// two-entry arrays takes only index 0 or 1: a sensor (eLeft, eRight) or an IMU.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] aucSensorEnable;                                  // One entry per sensor, 0 if not enabled, 1 if enable
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] auiCurrentProfileId;                              // One entry per sensor, current profile ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] auiCurrentRoadSectionId;                          // One entry per sensor, current road section ID
        [MarshalAs(UnmanagedType.U4)]
        public uint uiSystemFault;                                      // Fatal system fault - see SYS_FAULT_XXX
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] aucImuDataAcquisitionEnable;                      // One entry per IMU, 0=Acqui not in progress, 1=Acqui in progress
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public float[] afImuDataAcquiRate_Hz;                           // One entry per IMU, Data rate of the IMU acquisition - in Hz, 0 if not operational
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public float[] afImuVerticalAcceleration_g;                     // One entry per IMU, Vertical acceleration
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] ausImuSerialNumber;                             // One entry per IMU, IMU serial number
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public float[] afImuTemperature;                                // One entry per IMU, IMU temperature
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public float[] afImuAccRange;                                   // One entry per IMU, IMU acq range, +/- xx g
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ucImuAcqInProgress;                               // One entry per IMU, TRUE if acq in progress, FALSE if operational but not acquiring
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] aucReserved;                                      // Reserved
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public sLcmsSensorAcquiStatus[] asSensorAcquiStatus;            // One entry per sensor ID, same as in sLcmsSystemInfo.asCamInfo
    };

    /// <summary>
    /// lcms camera information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sLcmsCameraInfo
    {
        /// <summary>
        /// ByValTStr with the struct's default Ansi charset embeds a fixed 32-byte char array that
        /// includes the terminating null. Each field therefore holds at most 31 characters, and the
        /// struct is 3 × 32 = 96 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string acCamProductID;                            // Camera ID, ie GigBit house - this field is unique to each camera, and does not change (factory defined)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string acCamSerialNum;                            // Camera S/N, ie 003000
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string acCamExtendedInfo;                         // Other camera info
    };

    /// <summary>
    /// Lcms camera status
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sLcmsCameraStatus
    {
        /// <summary>
        /// Packed layout: five floats (20 bytes), then two single bytes, then the uint at offset
        /// 22, then 8 reserved bytes, 34 bytes in all.
        /// </summary>
        public float fCamGainAnalog;                            // Camera analog gain, ie 1.0, 2.0, 3.5 - see IlmGigEExplainParameters for ranges
        public float fCamOffsetAnalog;                          // Camera analog offset, ie 0.5, 1.0, 2.0 - see IlmGigEExplainParameters for ranges
        public float fCamGainDigital;                           // Camera digital gain, ie 1.0, 2.0, 3.5 - see IlmGigEExplainParameters for ranges
        public float fCamExposureTime_us;                       // Camera exposure time, in usec
        public float fCamTemp_C;                                // Camera temperature, in C
        [MarshalAs(UnmanagedType.U1)]
        public byte ucCamFaultFatal;                            // Cam fatal fault indicator - Raised if not acquiring, cannot recover from this error
        [MarshalAs(UnmanagedType.U1)]
        public byte ucCamFaultWarning;                          // Cam warning fault indicator - Raised some time (exact interpretation is camera model dependant)
        /// <summary>
        /// Test a bit as (uiCamStatusBits &gt;&gt; n) &amp; 1. For example, 0x00000006 has bits 1
        /// and 2 set. Positions 6 to 17 have no listed meaning.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public uint uiCamStatusBits;                            // Camera fault indicator - bit set = error (bit defintion is camera model dependant)
                                                                // 0 GigE link up
                                                                // 1 Power supply voltage is below minimum value (12V), cam is in standby mode
                                                                // 2 12V Power good
                                                                // 3 5V Power Good
                                                                // 4 3.3V Power good
                                                                // 5 Idle mode
                                                                // 18 General Power error
                                                                // 19 Full speed sensor acquisition
                                                                // 20 Internal Mamba fatal error
                                                                // 21 Internal failure - over current loard power supply source
                                                                // 22 Low supply voltage (fuse open)
                                                                // 23 Internal fatal error
                                                                // 24 Internal Mamba warning, may need to restart LCMS if not normal
                                                                // 25 Log file writing error
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] acCamExtendedStatusData;                  // Reserved
    };

    /// <summary>
    /// lcms control module board information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sLcmsCtrlModuleBoardInfo
    {
        /// <summary>
        /// Six 32-byte ANSI fields make 192 bytes. Each string is cut to 31 characters plus the
        /// terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string acCtrlModuleModel;                              // Lcms control module model, such as "Esus Axis001"
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string acCtrlModuleSerialNumber;                       // Lcms control module S/N
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string acCtrlModuleFirmwareNumber;                     // Lcms control module firmware part number
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string acCtrlModuleFirmwareRevisionNumber;             // Lcms control module firmware revision number
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string acCtrlModuleFirmwareDateOfCompilation;          // Lcms control module firmware date of compilation, such as Jun 14 2011
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string acCtrlModuleFirmwareTimeOfCompilation;          // Lcms control module firmware time of compilation
    };

    /// <summary>
    /// Current location of the GPS at the end of the scan
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sGPSdata
    {
        /// <summary>
        /// With Pack = 1 the struct is 8 + 4 + 3×4 + 5×8 + 7×4 + 164 = 256 bytes. Field order and
        /// sizes must match the native layout, and the doubles start at offset 24 with no alignment
        /// padding.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string acstructVersion;      // lcms 3.0 and above will always send "1.0", don't care after that
        /// <summary>
        /// This is signed because -1 is a legal value, separate from 0 (not valid) and 1 (valid).
        /// </summary>
        public int iGPSdataValid;           //  -1: init value, 0:data isn't valid, 1: data is valid
        public uint uiMsgID;                // Msg gps (message Id) 0-5, 0 = Unknown; 1 = $ gprmc; 2 = $ Gpgga ; 3 = $ Gpvtg; 4 = $ Gpgsr; 5 = $ Gpgsa; 6 = Other manual entry
        public uint uiSatelitesInUse;       // Nb satellites en use
        public uint uiSignalQuality;        // Signal quality 0-8
        public double dAltitude;            // Altitude (in m)
        public double dLatitude;            // Latitude (in dec)
        public double dLongitude;           // Longitude (in dec)
        public double dGroundSpeed;         // Ground speed (in knot) (if the gps has it. can return 0, dGroundSpeed = Vitesse true, $ gprmc)
        public double dCourseOverGround;    // (an angle between the heading of the vehicle and the North)
        public uint uiHour;                 // Gps datetime
        public uint uiMinute;
        public uint uiSecond;
        public uint uiFraction;
        public uint uiYear;
        public uint uiMonth;
        public uint uiDay;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 164)]
        public byte[] acReserved;           // Reserved
    };

    /// <summary>
    /// Single profile data
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sLcmsDataPt
    {
        /// <summary>
        /// Pack = 1 makes each point 1 + 2 + 4 + 4 = 11 bytes with no padding. fX starts at offset
        /// 3, and consecutive points in a native array are 11 bytes apart.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public byte ucV;             // If False, NaN
        /// <summary>
        /// Only 16 bits wide, 0 to 65535, unlike the 32-bit uiEncoderCount in
        /// sLcmsAcquisitionStatus.
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public ushort usJ;           // Encoder count
        public float fX;             // IN HORIZONTAL PIXELS
        public float fZ;             // IN mm
    };

}
