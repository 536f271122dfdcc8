/* Return codes and packed structures shared by the two sensor-library stand-ins
   (libLcmsAcquisitionLib.c, libPELTATIALcmsWrap.c); the layouts are those of
   CS_PELTATIA/src/LcmsAcquisitionLibAPI.cs, and the C# declarations of the ones missing there
   must match the ones below field for field (Pack = 1). */
#ifndef LCMS_TYPES_H
#define LCMS_TYPES_H
#include <stdint.h>

/* LcmsError: NO_ERROR is 0; every other member is its group's base (Acquisition 100, System 200,
   Sensor 300, Image 400, Profile 500, Frame 600, Grab 700, Odometer 800, USB 900,
   DataWriter 1000) plus its position, from 1, within the group in PELTATIALcms.ResultText.
   Only the codes this stand-in returns are named here. */
enum {
	NO_ERROR = 0,
	Acquisition_TIMEOUT = 101, Acquisition_SYSTEM_NOT_INITIALIZED = 102, Acquisition_ACQUISITION_STOPPED = 103,
	Acquisition_ACQUISITION_RUNNING = 104, Acquisition_INVALID_PARAMETER = 105,
	Acquisition_OUTPUT_BUFFER_TOO_SMALL = 106, Acquisition_SENSOR_NOT_INITIALIZED = 107,
	System_NOT_INITIALIZE = 201, System_ALREADY_INITIALIZE = 202, System_CONFIG_FILE_NOT_FOUND = 203,
	System_EXTERNAL_TRIG = 215, System_INVALID_SENSOR_ID = 216, System_ACQUISITION_RUNNING = 220,
	System_INVALID_CONFIG_FILE = 225, System_UNABLE_TO_OPEN_FILE = 229, System_NULL_POINTER = 233,
	DataWriter_INVALID_PARAMETERS = 1001, DataWriter_COULD_NOT_OPEN_FILE = 1003, DataWriter_ERROR_WRITING_FILE = 1004
};
typedef int LcmsError;

enum { eLeft = 0, eRight = 1, eAll = 3 };
enum { eHardwareTrigger, eHardwareTriggerManual, eInternalTriggerPeriodic, eInternalTriggerManual, eInternalTriggerManualCalib };
enum { eRange, eIntensity, eRangeEnhanced };

#pragma pack(push, 1)
/* Per sensor; DLcmsGetAcquiStatus hands the pair out as a table of 8 uint, field by field,
   left then right: [0],[1] missed profiles, [2],[3] profiles, [4],[5] road sections,
   [6],[7] missed road sections. */
typedef struct {
	uint32_t uiMissedProfiles, uiProfileCount, uiRoadSectionCount, uiMissedRoadSections;
} sLcmsSensorAcquiStatus;

typedef struct {
	uint8_t ucAcquisitionInProgress;
	uint32_t uiSurveyId;
	double dDistance_m, dTime_s, dSpeed_kmh;
	uint32_t uiEncoderCount;
	uint8_t aucSensorEnable[2];
	uint32_t auiCurrentProfileId[2], auiCurrentRoadSectionId[2];
	uint32_t uiSystemFault;
	uint8_t aucImuDataAcquisitionEnable[2];
	float afImuDataAcquiRate_Hz[2], afImuVerticalAcceleration_g[2];
	uint16_t ausImuSerialNumber[2];
	float afImuTemperature[2], afImuAccRange[2];
	uint8_t ucImuAcqInProgress[2], aucReserved[24];
	sLcmsSensorAcquiStatus asSensorAcquiStatus[2];
} sLcmsAcquisitionStatus;

typedef struct { char acCamProductID[32], acCamSerialNum[32], acCamExtendedInfo[32]; } sLcmsCameraInfo;

typedef struct {
	float fCamGainAnalog, fCamOffsetAnalog, fCamGainDigital, fCamExposureTime_us, fCamTemp_C;
	uint8_t ucCamFaultFatal, ucCamFaultWarning;
	uint32_t uiCamStatusBits;
	uint8_t acCamExtendedStatusData[8];
} sLcmsCameraStatus;

typedef struct {
	char acCtrlModuleModel[32], acCtrlModuleSerialNumber[32], acCtrlModuleFirmwareNumber[32],
		acCtrlModuleFirmwareRevisionNumber[32], acCtrlModuleFirmwareDateOfCompilation[32],
		acCtrlModuleFirmwareTimeOfCompilation[32];
} sLcmsCtrlModuleBoardInfo;

typedef struct {
	char acstructVersion[8];
	int32_t iGPSdataValid;
	uint32_t uiMsgID, uiSatelitesInUse, uiSignalQuality;
	double dAltitude, dLatitude, dLongitude, dGroundSpeed, dCourseOverGround;
	uint32_t uiHour, uiMinute, uiSecond, uiFraction, uiYear, uiMonth, uiDay;
	uint8_t acReserved[164];
} sGPSdata;

typedef struct { uint8_t ucV; uint16_t usJ; float fX, fZ; } sLcmsDataPt;

/* Missing from the C# tree; chosen from how the C# uses them. */
typedef struct { int32_t iSectionId; } sLcmsRoadSectionData;

typedef struct {
	int32_t iSectionId;
	uint8_t *pucImageLeft, *pucImageRight;
	int32_t iImageWidth, iImageHeight;
} sLcmsRoadSectionImage;

typedef struct { uint32_t uiProfileId; int32_t iNbrPoints; sLcmsDataPt *psDataPts; } sLcmsProfile;

typedef struct { sLcmsCtrlModuleBoardInfo sCtrlModuleInfo; sLcmsCameraInfo asCamInfo[2]; } sLcmsSystemInfo;

typedef struct { sLcmsCameraStatus asCamStatus[2]; } sLcmsSystemStatus;

/* AcquisitionParams.cfg, system-wide keys (the Agc/Aec/Awc flags as currently set) */
typedef struct {
	double dEncoderCountPerMeter, dAcquisitionResolution_mm, dRoadSectionLength_m, dInterSensorDistance_um;
	float fSensorAngle_deg;
	int32_t iEncoderOutputSelect, iSensorOverlap_pix, iFrameGrabberFifoLength,
		iAgcEnable, iAgcType, iAecEnable, iAwcEnable, iSCSCalibId;
} sLcmsSystemParam;

/* AcquisitionParams.cfg, per-sensor keys (_Left / _Right, or shared by both) */
typedef struct {
	int32_t iCmosRoiHeight, iCmosRoiStartLine;
	float fCamGainAnalog, fCamExposureTime_us;
	int32_t iAcquireImuData;
	char acImuDeviceId[32];
	float fImuAccRange;
} sLcmsSensorParam;
#pragma pack(pop)

#endif
