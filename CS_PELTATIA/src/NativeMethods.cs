/*
 * Declares the native entry points that the program calls to drive the profiling system: setting
 * lookup-table, parameter and calibration paths; initializing, starting and stopping acquisition;
 * choosing the trigger mode; tuning the cameras; pulling profiles, road sections and images;
 * saving or sending survey data; pushing GPS fixes; and reading system info, status, faults and
 * the event log. Each member is a bare extern with no managed logic, so its declared signature is
 * the whole contract with the export. Strings go out as ANSI LPStr, enums as their integer values,
 * and outputs come back through ref parameters. Most entries report success through LcmsError, but
 * some return int flags, doubles, a uint or nothing.
 */
using System;
using System.Runtime.InteropServices;

///
/// LCMS Acquisition Wrapper
///
namespace Applets
{
    /// <summary>
    /// Raw P/Invoke entries for LcmsAcquisitionLib.dll and PELTATIALcmsWrap.dll. Each DLL is loaded
    /// by name on the first call into it, so a missing file or export shows up then as
    /// DllNotFoundException or EntryPointNotFoundException, not at startup. Every entry uses Cdecl;
    /// a convention that disagrees with the export unbalances the stack.
    /// </summary>
    internal static class NativeMethods
    {
        #region Version

        /// <summary>
        /// The StringBuilder is marshalled as an ANSI buffer sized by its capacity, and the native
        /// text is copied back into it. BufferSize goes by reference, so the native side can read
        /// it and write it. Keep the capacity at least BufferSize, for example new
        /// StringBuilder(64) with BufferSize = 64.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsGetLibVersion
        (
            [MarshalAs(UnmanagedType.LPStr)]
             System.Text.StringBuilder Version,
            ref short BufferSize
        );
        #endregion


        #region Initialisation

        /// <summary>
        /// The path is converted to a null-terminated ANSI string, so characters outside the system
        /// code page may be altered before the native side sees them.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsSetLutsPath
        (
            [MarshalAs(UnmanagedType.LPStr)]
            string LutsPath
        );

        /// <summary>
        /// Takes only the file name. The folder is passed separately to LcmsSetParameterFilePath.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsSetParameterFileName
            (
            [MarshalAs(UnmanagedType.LPStr)]
            string ParamFileName
        );

        /// <summary>
        /// Same ANSI path conversion as LcmsSetLutsPath.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsSetParameterFilePath
            (
            [MarshalAs(UnmanagedType.LPStr)]
            string ParamFilePath
        );

        /// <summary>
        /// Same ANSI path conversion as LcmsSetLutsPath.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsSetCalibFilePath
            (
            [MarshalAs(UnmanagedType.LPStr)]
            string CalibFilePath
        );

        /// <summary>
        /// The enum goes out as its integer value: eLeft is 0, eRight is 1 and eAll is 3.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsAcquisitionInitialize
        (
            eSensorId SensorId
        );

        #endregion


        #region Startup / Shutdown

        /// <summary>
        /// Takes no arguments. The outcome is reported only through the returned LcmsError.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsStartAcquisition();

        /// <summary>
        /// Counterpart of LcmsStartAcquisition, reporting through LcmsError in the same way.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsStopAcquisition();

        /// <summary>
        /// Takes no sensor argument, unlike LcmsAcquisitionInitialize.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsAcquisitionUninitialize();

        /// <summary>
        /// Returns a plain int rather than an LcmsError, and no bool marshalling is applied, so the
        /// caller interprets the value.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int LcmsIsSensorInitialized
        (
            eSensorId SensorId
        );

        /// <summary>
        /// Both IDs go by reference. The caller's initial values are sent in and then overwritten
        /// by whatever the native side writes.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsGetCalibrationIDs
        (
            ref uint GeometricCalibID,
            ref uint ImuCalidID
        );

        #endregion


        #region Acquisition Mode and Trig

        /// <summary>
        /// Sends the mode's integer value, 0 to 4 in eAcquisitionMode declaration order. For
        /// example, eInternalTriggerPeriodic is sent as 2.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsSetAcquisitionMode
        (
            eAcquisitionMode AcquisitionMode
        );

        /// <summary>
        /// The frequency is a double in Hz. eInternalTriggerPeriodic is the mode documented as
        /// using the internal frequency.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsSetInternalTrigFrequency
        (
            double Frequency_Hz
        );

        /// <summary>
        /// Takes no parameters. The returned LcmsError is the only feedback.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsTrigProfile();

        /// <summary>
        /// Same shape as LcmsTrigProfile.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsTrigSurvey();

        #endregion


        #region Camera Control

        /// <summary>
        /// The enum is returned directly with no error code. A value outside 0 to 4 still converts
        /// to eAcquisitionMode without an exception.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern eAcquisitionMode LcmsGetAcquisitionMode();

        /// <summary>
        /// Returns the frequency directly as a double, with no LcmsError to signal failure.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern double LcmsGetInternalTrigFrequency();

        /// <summary>
        /// The flag is an int. The void return means the native side reports no error.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void LcmsEnableAGC
        (
            int Enable
        );

        /// <summary>
        /// Returns the state as an int flag rather than a bool.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int LcmsIsAGCEnable();

        /// <summary>
        /// Reads one sensor's rate into the float passed by reference.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsGetAgcFrameRate
        (
            eSensorId SensorId,
            ref float AgcFrameRate
        );

        /// <summary>
        /// Same int-flag, void-return shape as LcmsEnableAGC.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void LcmsEnableAWC
        (
            int Enable
        );

        /// <summary>
        /// Int flag, like LcmsIsAGCEnable.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int LcmsIsAWCEnable();

        /// <summary>
        /// Same shape as LcmsEnableAGC.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void LcmsEnableAEC
        (
            int Enable
        );

        /// <summary>
        /// Int flag, like LcmsIsAGCEnable.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int LcmsIsAECEnable();

        /// <summary>
        /// Unlike the void AGC, AWC and AEC setters, this one returns an LcmsError.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsSetLaserEnable
        (
            int LaserEnable
        );

        /// <summary>
        /// The flag comes back through the int passed by reference.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsGetLaserEnable
        (
            ref int LaserEnable
        );

        /// <summary>
        /// Gain is a 32-bit float applied to the given sensor.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsSetSensorGain
        (
            eSensorId SensorId,
            float Gain
        );

        /// <summary>
        /// Reads the gain back into the float passed by reference.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsGetSensorGain
        (
            eSensorId SensorId,
            ref float Gain
        );

        #endregion


        #region Acquisition (profile, survey)

        /// <summary>
        /// The detected position comes back through ProfilePosJ.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsDetectProfilePositionOnCmosSensor
        (
            eSensorId SensorId,
            ref float ProfilePosJ
        );

        /// <summary>
        /// Milliseconds is a 32-bit int. The struct is passed by reference, so the native side
        /// fills the caller's copy.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsGetRoadSection(int Milliseconds, ref sLcmsRoadSectionData RoadSectionData);

        /// <summary>
        /// The image type goes out as an integer: eRange is 0, eIntensity is 1 and eRangeEnhanced
        /// is 2.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsGetRoadImage(ref sLcmsRoadSectionImage RoadImage, eImageType ImageType);

        /// <summary>
        /// This comes from PELTATIALcmsWrap.dll, not LcmsAcquisitionLib.dll. The left and right
        /// images come back as raw pointers with a single width and height shared by both, and
        /// reading them needs Marshal.Copy or unsafe code.
        /// </summary>
        [DllImport("PELTATIALcmsWrap.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError DLcmsGetRoadImage
        (
            ref int _iSectionId,
            ref IntPtr _ucImageLeft,
            ref IntPtr _ucImageRight,
            ref int _iImageWidth,
            ref int _iImageHeight,
            eImageType iImageType

        );

        /// <summary>
        /// Same as LcmsGetRoadImage plus NbProfiles, a 32-bit int.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsGetRoadImageRolling
            (
                ref sLcmsRoadSectionImage RoadImage,
                eImageType ImageType,
                int NbProfiles
            );

        /// <summary>
        /// Only a native address and the dimensions come back. The signature carries no byte length
        /// or pixel size, so any copy out of SensorImage must be sized from ImgWidth, ImgHeight and
        /// the pixel format.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsGetSensorImage(eSensorId SensorId, int Milliseconds, ref IntPtr SensorImage, ref int ImgWidth, ref int ImgHeight);

        /// <summary>
        /// Waits up to Milliseconds, like LcmsGetSensorImage, and fills the referenced profile
        /// struct.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsGetProfile(eSensorId SensorId, int Milliseconds, ref sLcmsProfile Profile);

        /// <summary>
        /// The width comes back through the int passed by reference.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsGetProfileWidth(ref int ProfileWidth);

        /// <summary>
        /// Returns image data like LcmsGetSensorImage but takes no timeout. iLaserOn is an int
        /// flag.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsAcquireFullFrameSensorImage(eSensorId SensorId, ref IntPtr SensorImage, ref int ImgWidth, ref int ImgHeight, int iLaserOn);

        /// <summary>
        /// With no EntryPoint set, this binds to the export named SaveSurveyData. Because UserData
        /// is declared ref IntPtr, the native side receives the address of the caller's IntPtr
        /// variable and can overwrite it.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError SaveSurveyData
        (
            [MarshalAs(UnmanagedType.LPStr)]
            string Filename,
            ref IntPtr UserData,
            int UserDataLen,
            ref sLcmsRoadSectionData RoadSectionData
        );

        #endregion


        #region Send Survey Data via tcpip

        /// <summary>
        /// Has the same parameter list as SaveSurveyData but binds to the export
        /// LcmsSaveSurveyData, because the managed method name is the lookup key.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsSaveSurveyData
        (
            [MarshalAs(UnmanagedType.LPStr)]
            string Filename,
            ref IntPtr UserData,
            int UserDataLen,
            ref sLcmsRoadSectionData RoadSectionData
        );

        /// <summary>
        /// Both strings are marshalled as ANSI LPStr. Apart from the parameters shared with
        /// LcmsSaveSurveyData, NbrOfPort, TCP_Port and MaxDataSizeBytes are plain 32-bit ints.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsSendSurveyData
        (
            [MarshalAs(UnmanagedType.LPStr)]
            string Filename,
            [MarshalAs(UnmanagedType.LPStr)]
            string ServerAddress,
            int NbrOfPort,
            int TCP_Port,
            ref IntPtr UserData,
            int UserDataLen,
            ref sLcmsRoadSectionData RoadSectionData,
            int MaxDataSizeBytes
        );

        #endregion


        #region GPS Data

        /// <summary>
        /// ref passes the address of a single 256-byte sGPSdata.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsSetGPSdata(int NbrGPScoord, ref sGPSdata GPSdata);

        #endregion

        #region LCMS System Info

        /// <summary>
        /// The info struct is passed by reference and filled in place.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsGetSystemInfo(ref sLcmsSystemInfo SystemInfo);

        /// <summary>
        /// The status struct is passed by reference and filled in place.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsGetSystemStatus(ref sLcmsSystemStatus SystemStatus);

        /// <summary>
        /// Returns the fault value directly as a uint. That value is the SysFault input of
        /// LcmsGetSystemFaultDescription.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern uint LcmsGetSystemFault();

        /// <summary>
        /// No value is returned. The text lands in the StringBuilder, whose capacity must be at
        /// least StrBufferSize, for example new StringBuilder(256) with 256.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void LcmsGetSystemFaultDescription
        (
            uint SysFault,
            [MarshalAs(UnmanagedType.LPStr)]
            System.Text.StringBuilder FaultDescrStr,
            int StrBufferSize
        );

        /// <summary>
        /// The parameters struct is passed by reference and filled in place.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsGetSystemParameters(ref sLcmsSystemParam SystemParams);

        /// <summary>
        /// EntryPoint maps this managed name to the export LcmsGetSensorParameters. The managed
        /// name can change freely, but the EntryPoint string must not.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", EntryPoint = "LcmsGetSensorParameters", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsGetSensorParametersLcms(eSensorId SensorId, ref sLcmsSensorParam SensorParams);

        #endregion


        #region Acquisition Status

        /// <summary>
        /// sLcmsAcquisitionStatus holds ByValArray fields, so it is marshalled through a packed
        /// native copy that is written back after the call. The void return gives no error code.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void LcmsGetAcquiStatus(ref sLcmsAcquisitionStatus AcquisitionStatus);

        /// <summary>
        /// An alternative from PELTATIALcmsWrap.dll that returns the status values through separate
        /// ref parameters. Only their position ties each value to its meaning, so the order must
        /// match the export.
        /// </summary>
        [DllImport("PELTATIALcmsWrap.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void DLcmsGetAcquiStatus(
        ref byte _pucAcquisitionInProgress,
        ref uint _puiSurveyId,
        ref double _pdDistance_m,
        ref double _pdTime_s,
        ref double _pdSpeed_kmh,
        ref uint _puiEncoderCount,
        ref uint _uiSystemFault,
        ref uint _pAStatus);       // table of 8 uint

        /// <summary>
        /// Returns the time directly as a double, with no LcmsError to flag failure.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern double LcmsGetAcquisitionTime();

        /// <summary>
        /// Returns the distance directly as a double, like LcmsGetAcquisitionTime.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern double LcmsGetAcquisitionDistance();

        /// <summary>
        /// Returns the speed directly as a double.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern double LcmsGetVehiculeSpeed();

        #endregion


        #region Event Log

        /// <summary>
        /// The flag is an int, and the void return reports no error.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void LcmsEnableEventLog
        (
            int Enable
        );

        /// <summary>
        /// Returns the state as an int flag.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int LcmsIsEventLogEnable();

        /// <summary>
        /// Takes no arguments. The returned LcmsError is the only result.
        /// </summary>
        [DllImport("LcmsAcquisitionLib.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern LcmsError LcmsSaveEventLog();

        #endregion
    }

}
