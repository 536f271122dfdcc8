using System;
using System.Linq;

namespace Applets
{
    /// <summary>
    /// Static layer over NativeMethods. Each member makes one native call, logs a result other than
    /// NO_ERROR and any exception through SyvoVio.Logger, and never rethrows. Callers learn of a
    /// failure only from the returned value, and from the void members not at all.
    /// </summary>
    public static class PELTATIALcmsAcq
    {
        /// <summary>
        /// This string doubles as the buffer handed to LcmsGetLibVersion, and the debug log in
        /// GetLibVersion prints it afterwards. Its padding sets how much room is offered, and the
        /// trailing \0 counts as one character of Length.
        /// </summary>
        public static string PELTATIALibVersion = "                               \0";
        /// <summary>
        /// Worked out once, at type initialisation, from the literal above, so the size includes
        /// the \0. It goes to the native call by ref, so after a call it may hold a value written
        /// there. A later call then offers that value rather than the literal's length.
        /// </summary>
        public static short  PELTATIALibVersionSize = (short)PELTATIALibVersion.Length;
        public static int PELTATIABufferSize = 0;
        const UInt16 cusLcmsInvalidDataVal = UInt16.MaxValue;
        const Single cfLcmsInvalidDataVal = (Single)(-10000);
        const Single cfLcmsGeometricParam_InvalidDataVal = (Single)(-1e9);
        const double cdLcmsGeometricParam_InvalidDataVal = -1e9;

        /// <summary>
        /// Get PELTATIA libraries version
        /// </summary>
        public static LcmsError GetLibVersion()
        {
            // Starts as NO_ERROR and is only replaced by the native result, so if the call throws,
            // NO_ERROR is returned and the failure shows only in the log. The same holds for every
            // LcmsError wrapper below except SetCalibFilePath, GetCalibrationIDs, StartAcquisition,
            // DGetRoadImage, GetSensorImage and GetProfile.
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                System.Text.StringBuilder version = new System.Text.StringBuilder(PELTATIALibVersion);
                sucess = NativeMethods.LcmsGetLibVersion(version, ref PELTATIALibVersionSize);
                PELTATIALibVersion = version.ToString();
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("LcmsGetLibVersion: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("LcmsGetLibVersion: {0}", e.Message);
            }
            // Runs whether or not the call succeeded, so after a failure the log shows the string
            // as it stood, which may still be the blank padding.
            SyvoVio.Logger.I.WriteDebug("LcmsLibVersion: {0}", PELTATIALibVersion);

            return sucess;
        }

        /// <summary>
        /// Set Luts path
        /// </summary>
        /// <param name="LutsPath">luts full path</param>
        public static LcmsError SetLutsPath(string LutsPath)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsSetLutsPath(LutsPath);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("LcmsSetLutsPath: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("LcmsSetLutsPath: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Set Parameter file name 
        /// </summary>
        /// <param name="ParamFileName">Parameter filename</param>
        public static LcmsError SetParameterFileName(string ParamFileName)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsSetParameterFileName(ParamFileName);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("SetParameterFileName: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("SetParameterFileName: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Set Calibration files path
        /// </summary>
        /// <param name="CalibFilePath">Calibration files path</param>
        public static LcmsError SetCalibFilePath(string CalibFilePath)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsSetCalibFilePath(CalibFilePath);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("SetCalibFilePath: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                // Only this wrapper, GetCalibrationIDs, StartAcquisition, GetSensorImage and
                // GetProfile turn an exception into
                // Function_Not_Found. Any exception does so, not just a missing entry point. The
                // other LcmsError wrappers keep NO_ERROR when the call throws, so their callers
                // cannot tell a throw from success by the result.
                sucess = LcmsError.Function_Not_Found;
                SyvoVio.Logger.I.WriteError("SetCalibFilePath: {0}", e.Message);
            }
            return sucess;
        }
        

        /// <summary>
        /// Set Parameter files Path
        /// </summary>
        /// <param name="ParamFilePath">Parameter files Path</param>
        public static LcmsError SetParameterFilePath(string ParamFilePath)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsSetParameterFilePath(ParamFilePath);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("SetParameterFilePath: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("SetParameterFilePath: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// initialize Acquisition
        /// </summary>
        /// <param name="SensorId">eSensorFront or eSensorRear</param>
        public static LcmsError AcquisitionInitialize(eSensorId SensorId)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                // SensorId is passed through unchecked against the front and rear values.
                sucess = NativeMethods.LcmsAcquisitionInitialize(SensorId);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("AcquisitionInitialize: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("AcquisitionInitialize: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Start the Acquisition
        /// </summary>
        public static LcmsError StartAcquisition()
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsStartAcquisition();
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("StartAcquisition: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                sucess = LcmsError.Function_Not_Found;
                SyvoVio.Logger.I.WriteError("StartAcquisition: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Stop The Acquisition
        /// </summary>
        public static LcmsError StopAcquisition()
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsStopAcquisition();
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("StopAcquisition: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("StopAcquisition: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Uninitialize The Acquisition
        /// </summary>
        public static LcmsError AcquisitionUninitialize()
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsAcquisitionUninitialize();
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("AcquisitionUninitialize: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("AcquisitionUninitialize: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Return sensor initialized or not
        /// </summary>
        /// <param name="SensorId">eSensorFront or eSensorRear</param>
        public static int IsSensorInitialized(eSensorId SensorId)
        {
            // 0 is the value on exception, so a throw reads the same as a sensor that is not
            // initialised. Non-zero results are returned as they come and are not logged.
            int sucess = 0;
            try
            {
                sucess = NativeMethods.LcmsIsSensorInitialized(SensorId);
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("IsSensorInitialized: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Get Calibration files ID
        /// </summary>
        /// <param name="GeometricCalibID">ID of geometric calibration file</param>
        ///<param name="ImuCalidID">ID of Intertial calibration file</param>
        public static LcmsError GetCalibrationIDs(ref uint GeometricCalibID, ref uint ImuCalidID)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsGetCalibrationIDs(ref GeometricCalibID, ref ImuCalidID);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("GetCalibrationIDs: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                // Same mapping as SetCalibFilePath: any exception returns Function_Not_Found. The
                // two ref IDs keep the values the caller passed in.
                sucess = LcmsError.Function_Not_Found;
                SyvoVio.Logger.I.WriteError("GetCalibrationIDs: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Sets the Acquisition Mode
        /// </summary>
        /// <param name="AcquisitionMode">Acquisition Mode to use</param>
        public static LcmsError SetAcquisitionMode(eAcquisitionMode AcquisitionMode)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsSetAcquisitionMode(AcquisitionMode);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("SetAcquisitionMode: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("SetAcquisitionMode: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Trig a profile in Soft acquisition mode
        /// </summary>

        public static LcmsError TrigProfile()
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsTrigProfile();
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("TrigProfile: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("TrigProfile: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Trig a survey in timed acquisition mode
        /// </summary>

        public static LcmsError TrigSurvey()
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsTrigSurvey();
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("TrigSurvey: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("TrigSurvey: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Get the Acquisition Mode
        /// </summary>
        public static eAcquisitionMode GetAcquisitionMode()
        {
            // If the native call throws, eHardwareTrigger is returned, which cannot be told apart
            // from a device really set to that mode.
            eAcquisitionMode sucess = eAcquisitionMode.eHardwareTrigger;
            try
            {
                sucess = NativeMethods.LcmsGetAcquisitionMode();
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("GetAcquisitionMode: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Enable Auto-Gain
        /// </summary>
        /// <param name="Enable">1 : enable Auto-Gain, 0: disable Auto-Gain</param>
        public static  void  EnableAGC(int Enable)
        {
            try
            {
                // Void wrapper: any native return value is dropped, so a rejected setting surfaces
                // nowhere. Only exceptions reach the log.
                NativeMethods.LcmsEnableAGC(Enable);
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("EnableAGC: {0}", e.Message);
            }
        }

        /// <summary>
        /// Enable Auto-White-Balance
        /// </summary>
        /// <param name="Enable">1 : enable Auto-White-Balance, 0: disable Auto-White-Balance</param>
        public static void EnableAWC(int Enable)
        {
            try
            {
                // As in EnableAGC, only exceptions are reported, and any native result is dropped.
                NativeMethods.LcmsEnableAWC(Enable);
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("EnableAWC: {0}", e.Message);
            }
        }

        /// <summary>
        /// Enable Auto-Exposure-Control
        /// </summary>
        /// <param name="Enable">1 : enable Auto-Exposure-Control, 0: disable Auto-Exposure-Control</param>
        public static void EnableAEC(int Enable)
        {
            try
            {
                // As in EnableAGC, only exceptions are reported, and any native result is dropped.
                NativeMethods.LcmsEnableAEC(Enable);
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("EnableAEC: {0}", e.Message);
            }
        }

        /// <summary>
        /// Enables  laser
        /// </summary>
        /// <param name="LaserEnable">1 : Enables laser , 0: Disable laser </param>
        public static LcmsError SetLaserEnable(Int32 LaserEnable)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                // The value is passed on unchecked, so values other than 0 and 1 go straight to
                // the native side.
                sucess = NativeMethods.LcmsSetLaserEnable(LaserEnable);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("SetLaserEnable: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("SetLaserEnable: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Get the laser is enable or disable
        /// </summary>
        /// <param name="LaserEnable">1 : Enables laser , 0: Disable laser </param>
        public static LcmsError GetLaserEnable(ref Int32 LaserEnable)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsGetLaserEnable(ref LaserEnable);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("GetLaserEnable: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("GetLaserEnable: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Set CMOS sensor gain
        /// </summary>
        /// <param name="SensorId">eSensorFront or eSensorRear</param>
        /// <param name="Gain">the desired value of CMOS gain</param>
        public static LcmsError SetSensorGain(eSensorId SensorId, Single Gain)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                // No range is enforced on Gain here; the native result alone decides whether it is
                // accepted.
                sucess = NativeMethods.LcmsSetSensorGain(SensorId, Gain);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("SetSensorGain: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("SetSensorGain: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Get CMOS sensor gain
        /// </summary>
        /// <param name="SensorId">eSensorFront or eSensorRear</param>
        /// <param name="Gain">the value of CMOS gain</param>
        public static LcmsError GetSensorGain(eSensorId SensorId, ref Single Gain)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsGetSensorGain(SensorId, ref Gain);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("GetSensorGain: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("GetSensorGain: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Detects the profile position on the CMOS sensor without blocking it. The raw sensor image is needed.
        /// </summary>
        /// <param name="SensorId">eSensorFront or eSensorRear</param>
        /// <param name="ProfilePosition">Returns the profile position, -1 if the profile position is invalid, -2 in error case</param>
        public static LcmsError DetectProfilePositionOnCmosSensor(eSensorId SensorId, ref Single ProfilePosition)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsDetectProfilePositionOnCmosSensor(SensorId, ref ProfilePosition);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("DetectProfilePositionOnCmosSensor: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("DetectProfilePositionOnCmosSensor: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Get the road section
        /// </summary>
        /// <param name="Milliseconds">timeout in ms, 0 return imediatly</param>
        /// <param name="RoadSectionData">Reference to the configured information about the road section (if any)</param>
        public static LcmsError GetRoadSection(Int32 Milliseconds, ref sLcmsRoadSectionData RoadSectionData)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsGetRoadSection(Milliseconds, ref RoadSectionData);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("GetRoadSection: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {

                SyvoVio.Logger.I.WriteError("GetRoadSection: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Gets the road image composed from the left and right sensor.
        /// </summary>
        /// <param name="RoadImage">Reference to the structure describing the road image</param>
        /// <param name="ImageType">The complete road is composed by 2 sensors. You can select what to acquired</param>
        public static LcmsError GetRoadImage(ref sLcmsRoadSectionImage RoadImage, eImageType ImageType)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsGetRoadImage(ref RoadImage, ImageType);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("GetRoadImage: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("GetRoadImage: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Gets the road image composed from the left and right sensor.
        /// </summary>
        /// <param name="ImageType">The complete road is composed by 2 sensors. You can select what to acquired</param>
        public static LcmsError DGetRoadImage(ref Int32 _iSectionId, ref IntPtr _ucImageLeft, ref IntPtr _ucImageRight, ref Int32 _iImageWidth, ref Int32 _iImageHeight, eImageType ImageType)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                // If the call throws, the section id, both image pointers and both sizes keep what
                // the caller passed in, and Function_Not_Found is returned.
                sucess = NativeMethods.DLcmsGetRoadImage(ref _iSectionId, ref _ucImageLeft, ref _ucImageRight, ref _iImageWidth, ref _iImageHeight, ImageType);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("DGetRoadImage: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                sucess = LcmsError.Function_Not_Found;
                SyvoVio.Logger.I.WriteError("DGetRoadImage: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Gets the sensor image
        /// </summary>
        /// <param name="Milliseconds">timeout in ms, 0 return imediatly</param>
        public static LcmsError GetSensorImage(eSensorId SensorId, Int32 Milliseconds, ref IntPtr SensorImage, ref Int32 ImgWidth, ref Int32 ImgHeight)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                // As in DGetRoadImage, a throw leaves SensorImage, ImgWidth and ImgHeight as the
                // caller passed them, and Function_Not_Found is returned.
                sucess = NativeMethods.LcmsGetSensorImage(SensorId, Milliseconds, ref SensorImage, ref ImgWidth, ref ImgHeight);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("GetSensorImage: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                sucess = LcmsError.Function_Not_Found;
                SyvoVio.Logger.I.WriteError("GetSensorImage: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Gets the profiles in TTD format
        /// </summary>
        /// <param name="Milliseconds">timeout in ms, 0 return imediatly</param>
        /// <param name="Profile">profile data</param>
        public static LcmsError GetProfile(eSensorId SensorId, Int32 Milliseconds, ref sLcmsProfile Profile)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                // A throw leaves Profile holding whatever the caller passed in, with
                // Function_Not_Found returned.
                sucess = NativeMethods.LcmsGetProfile(SensorId, Milliseconds, ref Profile);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("GetProfile: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                sucess = LcmsError.Function_Not_Found;
                SyvoVio.Logger.I.WriteError("GetProfile: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Gets the profile width
        /// </summary>
        /// <param name="ProfileWidth">profile width</param>
        public static LcmsError GetProfileWidth(ref Int32 ProfileWidth)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsGetProfileWidth(ref ProfileWidth);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("GetProfileWidth: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("GetProfileWidth: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Save survey data in binary files
        /// </summary>
        /// <param name="Filename">File name</param>
        public static LcmsError SaveSurveyData(string Filename, ref IntPtr UserData, Int32 UserDataLen, ref sLcmsRoadSectionData RoadSectionData)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                // UserDataLen is passed as given, and this wrapper does not check it against
                // UserData.
                sucess = NativeMethods.LcmsSaveSurveyData(Filename, ref UserData, UserDataLen, ref RoadSectionData);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("SaveSurveyData: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("SaveSurveyData: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Set GPS Data 
        /// </summary> 
        public static LcmsError SetGPSdata(int NbrGPScoord, ref sGPSdata GPSdata)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsSetGPSdata(NbrGPScoord, ref GPSdata);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("SetGPSdata: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("SetGPSdata: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Get the system information (Temperature)
        /// </summary>
        /// <param name="SystemInfo">Device &amp; Host temperature</param>
        public static LcmsError GetSystemInfo(ref sLcmsSystemInfo SystemInfo)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsGetSystemInfo(ref SystemInfo);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("GetSystemInfo: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("GetSystemInfo: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Get the system status (System errors)
        /// </summary>
        /// <param name="SystemStatus">system errors</param>

        public static LcmsError GetSystemStatus(ref sLcmsSystemStatus SystemStatus)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsGetSystemStatus(ref SystemStatus);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("GetSystemStatus: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("GetSystemStatus: {0}", e.Message);
            }
            return sucess;
        }


        /// <summary>    
        /// Get the system fault            
        /// </summary>                      
        public static uint GetSystemFault()
        {
            // Returns 0 on exception, which a caller cannot tell apart from a real zero reading.
            uint sucess = 0;
            try
            {
                sucess = NativeMethods.LcmsGetSystemFault();

            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("LcmsGetSystemFault: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>   
        /// Gets the fault Description 
        /// </summary>
        /// <param name="SysFault">Fault number</param> 
        /// <param name="FaultDescrStr">fault Description </param>
        /// <param name="StrBufferSize">Buiffer size </param>
        public static void GetSystemFaultDescription(uint SysFault, System.Text.StringBuilder FaultDescrStr, int StrBufferSize)
        {
            try
            {
                // Nothing is returned here, and only exceptions are logged. FaultDescrStr is not a
                // ref parameter, so this wrapper cannot reassign the caller's variable.
                NativeMethods.LcmsGetSystemFaultDescription(SysFault, FaultDescrStr, StrBufferSize);
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("GetSystemFaultDescription: {0}", e.Message);
            }
        }

        /// <summary>
        /// Get the device and host system parameters
        /// </summary>
        /// <param name="SystemParams">Device and lcms host parameters</param>

        public static LcmsError LcmsGetSystemParameters(ref sLcmsSystemParam SystemParams)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsGetSystemParameters(ref SystemParams);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("LcmsGetSystemParameters: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("LcmsGetSystemParameters: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Gets the sensor configured parameters
        /// </summary>
        /// <param name="SensorId">eSensorFront or eSensorRear</param>
        /// <param name="SensorParams">Reference to the structure describing the device and host configured parameters</param>
        public static LcmsError GetSensorParametersLcms(eSensorId SensorId, ref sLcmsSensorParam SensorParams)
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsGetSensorParametersLcms(SensorId, ref SensorParams);
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("GetSensorParametersLcms: {0}", sucess.ToString());
                }
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("GetSensorParametersLcms: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Get the Acquisition status for timeed acquistion mode
        /// </summary>
        /// <param name="AcquisitionStatus">Acqistion timed parameters</param>
        public static void GetAcquisitionStatus(ref sLcmsAcquisitionStatus AcquisitionStatus)
        {

            try
            {
                // Any native result is discarded, and only exceptions are logged, under the tag
                // GetAcquiStatus.
                NativeMethods.LcmsGetAcquiStatus(ref AcquisitionStatus);
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("GetAcquiStatus: {0}", e.Message);
            }
        }

        /// <summary>
        /// Get the Acquisition status for timeed acquistion mode
        /// </summary>
        /// <param name="AcquisitionStatus">Acqistion timed parameters</param>
        public static void DGetAcquisitionStatus(ref sLcmsAcquisitionStatus AcquisitionStatus, ref UInt32[] SensorAcqStatus)
        {

            try
            {
                // The fields of AcquisitionStatus are passed one by one by reference, so the
                // native call writes straight into the caller's struct. Their order here must
                // match the native parameter order, and swapping two fields of the same type would
                // still compile. SensorAcqStatus[0] hands over the first element by reference, so
                // the array must be non-null and non-empty. A null or empty array throws here,
                // inside the try, and ends up only as a log line.
                NativeMethods.DLcmsGetAcquiStatus(ref AcquisitionStatus.ucAcquisitionInProgress, ref AcquisitionStatus.uiSurveyId, ref AcquisitionStatus.dDistance_m, ref AcquisitionStatus.dTime_s, ref AcquisitionStatus.dSpeed_kmh, ref AcquisitionStatus.uiEncoderCount, ref AcquisitionStatus.uiSystemFault, ref SensorAcqStatus[0]);
            }
            catch (Exception e)
            {
                // Uses the same tag as GetAcquisitionStatus, so log lines from the two methods
                // cannot be told apart.
                SyvoVio.Logger.I.WriteError("GetAcquiStatus: {0}", e.Message);
            }
        }

        /// <summary>
        /// Get Acquisition Time in s
        /// </summary>
        public static double GetAcquisitionTime()
        {
            double sucess = 0;
            try
            {
                // Returns 0 on exception, the same value as a real zero time at the start of a
                // run.
                sucess = NativeMethods.LcmsGetAcquisitionTime();
            }
            catch (Exception e)
            {

                SyvoVio.Logger.I.WriteError("GetAcquisitionTime: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Get Acquisition Distance in m
        /// </summary>
        public static double GetAcquisitionDistance()
        {
            double sucess = 0;
            try
            {
                // Returns 0 on exception, the same value as a real zero distance.
                sucess = NativeMethods.LcmsGetAcquisitionDistance();
            }
            catch (Exception e)
            {
      
                SyvoVio.Logger.I.WriteError("GetAcquisitionDistance: {0}", e.Message);
            }
            return sucess;
        }


        /// <summary>
        /// Get Vehicule Speed in Km/h
        /// </summary>
        public static double GetVehiculeSpeed()
        {
            double sucess = 0;
            try
            {
                // Returns 0 on exception, the same value as a stopped vehicle.
                sucess = NativeMethods.LcmsGetVehiculeSpeed();

            }
            catch (Exception e)
            {
     
                SyvoVio.Logger.I.WriteError("GetVehiculeSpeed: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Enable Event Log
        /// </summary>
        /// <param name="Enable">0 : Disable , >=1 : Enable </param>
        public static void EnableEventLog(Int32 Enable)
        {

            try
            {
                // As in EnableAGC, only exceptions are reported, and any native result is dropped.
                NativeMethods.LcmsEnableEventLog(Enable);
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("EnableEventLog: {0}", e.Message);
            }
        }

        /// <summary>
        /// Is Event Log Enable
        /// </summary>
        public static Int32 IsEventLogEnable()
        {

            Int32 sucess = 0;
            try
            {
                // Returns 0 on exception, which reads as the event log being disabled.
                sucess = NativeMethods.LcmsIsEventLogEnable();
            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("IsEventLogEnable: {0}", e.Message);
            }
            return sucess;
        }

        /// <summary>
        /// Save the event log
        /// </summary>
        public static LcmsError SaveEventLog()
        {
            LcmsError sucess = LcmsError.NO_ERROR;
            try
            {
                sucess = NativeMethods.LcmsSaveEventLog();
                if (sucess != LcmsError.NO_ERROR)
                {
                    SyvoVio.Logger.I.WriteError("SaveEventLog: {0}", sucess.ToString());
                }

            }
            catch (Exception e)
            {
                SyvoVio.Logger.I.WriteError("SaveEventLog: {0}", e.Message);
            }
            return sucess;
        }
    }
}
