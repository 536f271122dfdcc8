/*
 * Declares entry points in GoSdk.dll and kApi.dll as static P/Invoke methods, plus two enums and a
 * struct that mirror native values. Every native object is carried as an opaque IntPtr handle.
 * Construct and find calls write a handle through a ref IntPtr, and accessor calls return further
 * handles: system to sensor, sensor to setup, tools or output, and setup to material. Those
 * handles feed the next calls. Nothing here holds state or checks results; the int or kStatus
 * return values go back to callers unexamined.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace RptMain.Gocator
{
    /// <summary>
    /// The class holds no fields, only extern declarations. .NET loads each library and binds each
    /// entry point on the first call of that method, so a missing DLL raises DllNotFoundException
    /// and a missing export raises EntryPointNotFoundException at that call rather than at startup.
    /// </summary>
    public static class GODLL
    {
        /// <summary>
        /// A ref IntPtr hands native code the address of the caller's variable, so the new handle
        /// lands in that variable; it should start as IntPtr.Zero so a failed call leaves a
        /// recognisable value.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern int GoSdk_Construct(ref IntPtr assembly);

        /// <summary>
        /// The allocator handle is passed straight through, and IntPtr.Zero is an ordinary value
        /// here; the system handle comes back through the ref parameter.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern int GoSystem_Construct(ref IntPtr system, IntPtr allocator);

        [DllImport("GoSdk.dll")]
        public static extern uint GoSystem_SensorCount(IntPtr system);

        /// <summary>
        /// The index is a 32-bit unsigned value, so a C# int loop counter must be cast, and a
        /// negative int cast this way becomes a very large index.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern IntPtr GoSystem_SensorAt(IntPtr system, uint index);

        [DllImport("GoSdk.dll")]
        public static extern int GoSystem_FindSensorById(IntPtr system, uint id, ref IntPtr sensor);

        [DllImport("GoSdk.dll")]
        public static extern uint GoSensor_Id(IntPtr sensor);

        /// <summary>
        /// The address goes in as a raw pointer, so the caller supplies memory holding an address,
        /// for example one filled by kIpAddress_Parse, and keeps it alive for the whole call.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern int GoSystem_FindSensorByIpAddress(IntPtr system, IntPtr addr, ref IntPtr sensor);

        /// <summary>
        /// Without a MarshalAs attribute, a C# bool is marshalled as a 4-byte Win32 BOOL: true is
        /// sent as 1 and false as 0.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern int GoSystem_EnableData(IntPtr system, bool enable);

        /// <summary>
        /// The data handle is written through the ref parameter, and the timeout crosses as an
        /// unsigned 64-bit value. The units are whatever the native side expects; nothing here
        /// converts them.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern int GoSystem_ReceiveData(IntPtr system, ref IntPtr data, UInt64 timeout);

        [DllImport("GoSdk.dll")]
        public static extern int GoSensor_Connect(IntPtr sensor);

        [DllImport("GoSdk.dll")]
        public static extern int GoSystem_Start(IntPtr system);

        [DllImport("GoSdk.dll")]
        public static extern int GoSystem_Stop(IntPtr system);

        /// <summary>
        /// A byte[] is pinned and passed as a pointer to its first element, so native writes land
        /// directly in the caller's array. No length travels with it, so the array must already be
        /// as large as the native side writes.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern int GoSensor_Address(IntPtr sensor, byte[] addrInfoPtr);

        [DllImport("GoSdk.dll")]
        public static extern IntPtr GoSensor_Setup(IntPtr sensor);

        /// <summary>
        /// The enum return is read at the width of GoState's underlying type, so that type must
        /// match the native return size.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern GoState GoSensor_State(IntPtr sensor);

        [DllImport("GoSdk.dll")]
        public static extern GoAlignmentState GoSensor_AlignmentState(IntPtr sensor);

        [DllImport("GoSdk.dll")]
        public static extern uint GoDataSet_Count(IntPtr dataset);

        [DllImport("GoSdk.dll")]
        public static extern IntPtr GoDataSet_At(IntPtr dataset, uint index);

        /// <summary>
        /// A sender id arrives as a uint and can be compared with GoSensor_Id to tell which sensor
        /// produced a data set.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern uint GoDataSet_SenderId(IntPtr dataset);

        [DllImport("GoSdk.dll")]
        public static extern uint GoStampMsg_Count(IntPtr msg);

        [DllImport("GoSdk.dll")]
        public static extern IntPtr GoStampMsg_At(IntPtr msg, uint index);

        [DllImport("GoSdk.dll")]
        public static extern IntPtr GoSensor_Tools(IntPtr sensor);

        /// <summary>
        /// The tool type crosses as a GoToolType value, and the new tool handle is written through
        /// the ref parameter, as with the construct calls.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern int GoTools_AddTool(IntPtr tools, GoToolType type, ref IntPtr tool);

        [DllImport("GoSdk.dll")]
        public static extern int GoTools_ClearTools(IntPtr tools);

        /// <summary>
        /// CharSet.Ansi turns the string into a temporary null-terminated copy in the system ANSI
        /// code page, and characters missing from that code page are replaced. The first parameter
        /// is named tools here even though the call takes a single handle.
        /// </summary>
        [DllImport("GoSdk.dll", CharSet = CharSet.Ansi)]
        public static extern int GoTool_SetName(IntPtr tools, string name);

        [DllImport("GoSdk.dll")]
        public static extern IntPtr GoProfilePosition_ZMeasurement(IntPtr tool);

        [DllImport("GoSdk.dll")]
        public static extern int GoMeasurement_Enable(IntPtr measurement, bool enable);

        [DllImport("GoSdk.dll")]
        public static extern int GoMeasurement_SetId(IntPtr measurement, uint id);

        [DllImport("GoSdk.dll")]
        public static extern IntPtr GoProfilePosition_Feature(IntPtr tool);

        /// <summary>
        /// The feature type goes as a plain int, so the caller is responsible for passing a value
        /// the native side accepts.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern int GoProfileFeature_SetType(IntPtr feature, int featuretype);

        [DllImport("GoSdk.dll")]
        public static extern IntPtr GoProfileFeature_Region(IntPtr feature);

        [DllImport("GoSdk.dll")]
        public static extern int GoProfileRegion_SetX(IntPtr region, double x);

        [DllImport("GoSdk.dll")]
        public static extern int GoProfileRegion_SetZ(IntPtr region, double z);

        [DllImport("GoSdk.dll")]
        public static extern int GoProfileRegion_SetHeight(IntPtr region, double height);

        [DllImport("GoSdk.dll")]
        public static extern int GoProfileRegion_SetWidth(IntPtr region, double width);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_TransformedDataRegionX(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_TransformedDataRegionZ(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_TransformedDataRegionHeight(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_TransformedDataRegionWidth(IntPtr setup, GoRole role);

        /// <summary>
        /// A bool return is read as a 4-byte BOOL, and any nonzero value becomes true.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern bool GoSetup_UniformSpacingEnabled(IntPtr setup);

        [DllImport("GoSdk.dll")]
        public static extern IntPtr GoSensor_Output(IntPtr sensor);

        [DllImport("GoSdk.dll")]
        public static extern IntPtr GoOutput_Ethernet(IntPtr output);

        [DllImport("GoSdk.dll")]
        public static extern int GoEthernet_ClearAllSources(IntPtr ethernet);

        /// <summary>
        /// The output source is a plain int and the source id a uint; both pass through unchanged.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern int GoEthernet_AddSource(IntPtr ethernet, int oOutputSource, uint sourceId);

        [DllImport("GoSdk.dll")]
        public static extern uint GoSetup_XSpacingCount(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern uint GoMeasurementMsg_Count(IntPtr msg);
        /// <summary>
        /// The id comes back as UInt16, so only 0 to 65535 can be read back. GoMeasurement_SetId,
        /// by contrast, accepts a full uint.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern UInt16 GoMeasurementMsg_Id(IntPtr msg);

        [DllImport("GoSdk.dll")]
        public static extern IntPtr GoMeasurementMsg_At(IntPtr msg, uint index);
        /// <summary>
        /// Count and At form a pair, and indexes run over the uint range the count reports.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern uint GoHealthMsg_Count(IntPtr msg);

        [DllImport("GoSdk.dll")]
        public static extern IntPtr GoHealthMsg_At(IntPtr msg, uint index);
        /// <summary>
        /// The return is read as a GoDataMessageTypes value, so the integer native code returns
        /// maps onto the member at that position. For example, 5 reads as
        /// GO_DATA_MESSAGE_TYPE_PROFILE.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern GoDataMessageTypes GoDataMsg_Type(IntPtr msg);
        /// <summary>
        /// Any handle type is accepted as a plain IntPtr, so the compiler cannot check that the
        /// right kind of object is passed.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern int GoDestroy(IntPtr obj);

        /// <summary>
        /// The first argument is a caller-owned buffer that the parsed address is written into. The
        /// text is converted to an ANSI copy for the duration of the call.
        /// </summary>
        [DllImport("kApi.dll", CharSet = CharSet.Ansi)]
        public static extern int kIpAddress_Parse(IntPtr addrPtr, string text);
        /// <summary>
        /// Returning a byte caps each version part at 0 to 255. The argument is a uint like the one
        /// GoSensor_FirmwareVersion returns.
        /// </summary>
        [DllImport("kApi.dll")]
        public static extern byte kVersion_Major(uint v);
        [DllImport("kApi.dll")]
        public static extern byte kVersion_Minor(uint v);

        /// <summary>
        /// The source comes back as an int, not an enum, so callers compare it against raw numeric
        /// values.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern int GoResampledProfileMsg_Source(
         IntPtr msg);

        [DllImport("GoSdk.dll")]
        public static extern uint GoResampledProfileMsg_Count(
             IntPtr msg);
        [DllImport("GoSdk.dll")]
        public static extern UInt32 GoResampledProfileMsg_Exposure(
                IntPtr msg);
        [DllImport("GoSdk.dll")]
        public static extern IntPtr GoResampledProfileMsg_At(
            IntPtr msg, uint index);

        [DllImport("GoSdk.dll")]
        public static extern uint GoResampledProfileMsg_Width(
             IntPtr msg);
        /// <summary>
        /// Resolutions are declared unsigned and offsets signed (Int32), so an offset can be
        /// negative while a resolution cannot.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern uint GoResampledProfileMsg_XResolution(
                 IntPtr msg);
        [DllImport("GoSdk.dll")]
        public static extern uint GoResampledProfileMsg_ZResolution(
                 IntPtr msg);
        [DllImport("GoSdk.dll")]
        public static extern Int32 GoResampledProfileMsg_XOffset(
            IntPtr msg);
        [DllImport("GoSdk.dll")]
        public static extern Int32 GoResampledProfileMsg_ZOffset(
            IntPtr msg);

        /// <summary>
        /// The plain profile calls mirror the resampled ones above in parameter and return types,
        /// so code switching between the two message kinds can keep the same variable types.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern uint GoProfileMsg_Count(
             IntPtr msg);
        [DllImport("GoSdk.dll")]
        public static extern IntPtr GoProfileMsg_At(
             IntPtr msg, uint index);
        [DllImport("GoSdk.dll")]

        public static extern UInt32 GoProfileMsg_Exposure(
          IntPtr msg);
        [DllImport("GoSdk.dll")]

        public static extern uint GoProfileMsg_Width(
               IntPtr msg);
        [DllImport("GoSdk.dll")]
        public static extern uint GoProfileMsg_XResolution(
          IntPtr msg);
        [DllImport("GoSdk.dll")]
        public static extern uint GoProfileMsg_ZResolution(
             IntPtr msg);
        [DllImport("GoSdk.dll")]
        public static extern Int32 GoProfileMsg_XOffset(
             IntPtr msg);
        [DllImport("GoSdk.dll")]
        public static extern Int32 GoProfileMsg_ZOffset(
           IntPtr msg);

        /// <summary>
        /// The intensity calls expose only Count, At and Width, unlike the profile groups, which
        /// also expose exposure, resolution and offset.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern uint GoProfileIntensityMsg_Count(
         IntPtr msg);
        [DllImport("GoSdk.dll")]

        public static extern IntPtr GoProfileIntensityMsg_At(
             IntPtr msg, uint index);
        [DllImport("GoSdk.dll")]

        public static extern uint GoProfileIntensityMsg_Width(
           IntPtr msg);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_FrameRateLimitMax(IntPtr setup);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_ActiveAreaHeight(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_ActiveAreaWidth(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_ActiveAreaX(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_ActiveAreaZ(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_DynamicExposureMin(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_DynamicExposureMax(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_TrackingAreaHeight(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_TrackingSearchThreshold(IntPtr setup, GoRole role);

        /// <summary>
        /// This setter returns kStatus while several older declarations return int, so callers must
        /// compare each result against the type its own declaration uses.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern kStatus GoSetup_SetDynamicExposureMax(IntPtr setup, GoRole role, double exposure);

        /// <summary>
        /// The LimitMin and LimitMax getters give the bounds a caller can use to clamp a value
        /// before the matching Set call.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_ActiveAreaHeightLimitMax(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_ActiveAreaHeightLimitMin(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern kStatus GoSetup_SetActiveAreaHeight(IntPtr setup, GoRole role, double value);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_ActiveAreaWidthLimitMax(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_ActiveAreaWidthLimitMin(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern kStatus GoSetup_SetActiveAreaWidth(IntPtr setup, GoRole role, double value);

        [DllImport("GoSdk.dll")]
        public static extern kStatus GoSetup_SetActiveAreaX(IntPtr setup, GoRole role, double value);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_ActiveAreaXLimitMax(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_ActiveAreaXLimitMin(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern kStatus GoSetup_SetActiveAreaZ(IntPtr setup, GoRole role, double value);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_ActiveAreaZLimitMax(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_ActiveAreaZLimitMin(IntPtr setup, GoRole role);

        /// <summary>
        /// Exposure takes a role like the other per-role setup calls; only FrameRateLimitMax,
        /// UniformSpacingEnabled and TriggerSource take the setup handle alone.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_Exposure(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern kStatus GoSetup_SetDynamicExposureMin(IntPtr setup, GoRole role, double exposure);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_TrackingAreaHeightLimitMax(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern double GoSetup_TrackingAreaHeightLimitMin(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern kStatus GoSetup_SetTrackingAreaHeight(IntPtr setup, GoRole role, double height);

        [DllImport("GoSdk.dll")]
        public static extern kStatus GoSetup_SetTrackingSearchThreshold(IntPtr setup, GoRole role, double threshold);

        /// <summary>
        /// The buffer is passed with the given capacity, and native code writes the job name into
        /// it, so the caller sees the written name.
        /// </summary>
        [DllImport("GoSdk.dll", CharSet = CharSet.Ansi)]
        public static extern kStatus GoSensor_DefaultJob(IntPtr sensor, StringBuilder fileName, uint capacity);

        /// <summary>
        /// A StringBuilder is marshalled as a buffer of its own Capacity, so it should be created
        /// with at least capacity characters. The int behind the ref changed parameter is written
        /// in place.
        /// </summary>
        [DllImport("GoSdk.dll", CharSet = CharSet.Ansi)]
        public static extern kStatus GoSensor_LoadedJob(IntPtr sensor, StringBuilder fileName, uint capacity, ref int changed);

        /// <summary>
        /// The wait flag crosses as a 4-byte BOOL, like the other bool parameters.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern kStatus GoSensor_Reset(IntPtr sensor, bool wait);

        [DllImport("GoSdk.dll")]
        public static extern uint GoSetup_XSubsampling(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern uint GoSetup_ZSubsampling(IntPtr setup, GoRole role);

        /// <summary>
        /// The option counts are declared as signed int while the subsampling values are uint, so
        /// comparing the two needs a cast.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern int GoSetup_XSubsamplingOptionCount(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern int GoSetup_ZSubsamplingOptionCount(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern kStatus GoSetup_SetXSubsampling(IntPtr setup, GoRole role, uint xSubsampling);

        [DllImport("GoSdk.dll")]
        public static extern kStatus GoSetup_SetZSubsampling(IntPtr setup, GoRole role, uint zSubsampling);

        [DllImport("GoSdk.dll")]
        public static extern uint GoSensor_FirmwareVersion(IntPtr sensor);

        /// <summary>
        /// Storage sizes are 64-bit unsigned (ulong), so their sum cannot overflow for any
        /// realistic value, and subtracting them directly can wrap below zero.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern ulong GoSensor_UserStorageUsed(IntPtr sensor);

        [DllImport("GoSdk.dll")]
        public static extern ulong GoSensor_UserStorageFree(IntPtr sensor);

        [DllImport("GoSdk.dll")]
        public static extern uint GoSensor_FileCount(IntPtr sensor);

        /// <summary>
        /// With no CharSet given, both strings still marshal as ANSI, which is the DllImport
        /// default. The destination is a path on the local machine.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern kStatus GoSensor_DownloadFile(IntPtr sensor, string sourceName, string destPath);

        [DllImport("GoSdk.dll")]
        public static extern kStatus GoSensor_ClearLog(IntPtr sensor);

        /// <summary>
        /// The material handle returned here is the one every GoMaterial call below takes.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern IntPtr GoSetup_Material(IntPtr setup, GoRole role);

        [DllImport("GoSdk.dll")]
        public static extern int GoSetup_TriggerSource(
              IntPtr setup);

        [DllImport("GoSdk.dll")]
        public static extern bool GoSetup_TrackingEnabled(
             IntPtr setup, GoRole role);

        /// <summary>
        /// Gain setters take a double and return kStatus. The LimitMin and LimitMax getters give
        /// the range to stay within.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern kStatus GoMaterial_SetCameraGainDigital(
               IntPtr material,
              double value);

        [DllImport("GoSdk.dll")]
        public static extern double GoMaterial_CameraGainAnalog(
               IntPtr material);

        [DllImport("GoSdk.dll")]
        public static extern double GoMaterial_CameraGainAnalogLimitMax(
              IntPtr material);

        [DllImport("GoSdk.dll")]
        public static extern double GoMaterial_CameraGainAnalogLimitMin(
               IntPtr material);

        /// <summary>
        /// SystemValue sits beside the plain getter as a separate reading of the same gain, and
        /// both are returned as double.
        /// </summary>
        [DllImport("GoSdk.dll")]
        public static extern double GoMaterial_CameraGainAnalogSystemValue(
              IntPtr material);

        [DllImport("GoSdk.dll")]
        public static extern kStatus GoMaterial_SetCameraGainAnalog(
               IntPtr material,
              double value);

        [DllImport("GoSdk.dll")]
        public static extern double GoMaterial_CameraGainDigital(
               IntPtr material);

        [DllImport("GoSdk.dll")]
        public static extern double GoMaterial_CameraGainDigitalLimitMax(
              IntPtr material);

        [DllImport("GoSdk.dll")]
        public static extern double GoMaterial_CameraGainDigitalLimitMin(
               IntPtr material);

        [DllImport("GoSdk.dll")]
        public static extern double GoMaterial_CameraGainDigitalSystemValue(
              IntPtr material);
    }
    /// <summary>
    /// With no explicit values, NOT_ALIGNED is 0 and ALIGNED is 1, and these integers must match
    /// what native code returns.
    /// </summary>
    public enum GoAlignmentState
    {
        GO_ALIGNMENT_STATE_NOT_ALIGNED   /* Sensor not aligned */,
        GO_ALIGNMENT_STATE_ALIGNED       /* Sensor aligned */
    };
    /// <summary>
    /// Only UNKNOWN is set explicitly, to -1. The rest count up from 0: STAMP is 0, PROFILE is 5,
    /// RESAMPLED_PROFILE is 7 and EXPOSURE_CAL is 12. Inserting or reordering a member shifts every
    /// later value and misreads what GoDataMsg_Type returns.
    /// </summary>
    public enum GoDataMessageTypes
    {
        GO_DATA_MESSAGE_TYPE_UNKNOWN = -1,                /* Unknown message type */
        GO_DATA_MESSAGE_TYPE_STAMP,                             /* Stamp message */
        GO_DATA_MESSAGE_TYPE_HEALTH,                           /* Health message */
        GO_DATA_MESSAGE_TYPE_VIDEO,                             /* Video message */
        GO_DATA_MESSAGE_TYPE_RANGE,                             /* Range message */
        GO_DATA_MESSAGE_TYPE_RANGE_INTENSITY,          /* Range intensity message */
        GO_DATA_MESSAGE_TYPE_PROFILE,                         /* Profile message */
        GO_DATA_MESSAGE_TYPE_PROFILE_INTENSITY,       /* Profile intensity message */
        GO_DATA_MESSAGE_TYPE_RESAMPLED_PROFILE,             /* Resampled profile message */
        GO_DATA_MESSAGE_TYPE_SURFACE,                          /* Surface message */
        GO_DATA_MESSAGE_TYPE_SURFACE_INTENSITY,        /* Surface intensity message */
        GO_DATA_MESSAGE_TYPE_MEASUREMENT,                /* Measurement message */
        GO_DATA_MESSAGE_TYPE_ALIGNMENT,                      /* Alignment message */
        GO_DATA_MESSAGE_TYPE_EXPOSURE_CAL,               /* Exposure calibration message */
    }
    /// <summary>
    /// C# structs default to sequential layout, so the fields sit at offsets 0, 4 and 8, giving 16
    /// bytes in total. Reordering the fields or changing their widths changes that layout.
    /// </summary>
    public struct GoIndicator
    {
        public uint id;
        public uint instance;
        public Int64 value;
    };
}
