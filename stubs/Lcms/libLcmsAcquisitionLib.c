/* Stand-in for LcmsAcquisitionLib.dll, the acquisition library of the left/right laser road
   profiling sensor pair that CS_PELTATIA drives (NativeMethods.cs). No sensor is attached: the
   pair is simulated. It takes its paths and AcquisitionParams.cfg, initialises two sensors with
   serial numbers, keeps every setting it is given, and while acquiring makes profiles, road
   sections and images of a synthetic road from the distance driven at a steady speed
   (LCMS_SPEED_KMH, default 60 km/h). Windows paths are mapped as SyvoVio.Util.LocalPath does.
   A .fis file is this stand-in's own format: sFisHeader, the user data, then the range and the
   intensity image (left, right) of the section. */
#define _GNU_SOURCE
#include <ctype.h>
#include <dirent.h>
#include <locale.h>
#include <math.h>
#include <netdb.h>
#include <pthread.h>
#include <stdarg.h>
#include <stddef.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <time.h>
#include <unistd.h>
#include "LcmsTypes.h"

#define W 2080          /* points in a sensor profile, columns of every image */
#define CMOS_H 1088     /* sensor rows */
#define ROW_MM 7.8125   /* road height seen per sensor row */
#define NSEC 512        /* sections whose GPS is kept, so they can still be saved */

#pragma pack(push, 1)
typedef struct {
	char acMagic[8];
	int32_t iSectionId;
	uint32_t uiSurveyId, uiEncoderCount;
	double dDistance_m, dTime_s, dSpeed_kmh, dResolution_mm;
	int32_t iWidth, iHeight, iSensorOverlap_pix;
	float afGain[2];
	sGPSdata sGps;
	int32_t iUserDataLen;
} sFisHeader;
#pragma pack(pop)

static pthread_mutex_t mx = PTHREAD_MUTEX_INITIALIZER;
#define LOCK pthread_mutex_lock(&mx)
#define RET(e) do { LcmsError r_ = (e); pthread_mutex_unlock(&mx); return r_; } while (0)
#define NONE (!inited[0] && !inited[1])

static const double line0[2] = { 858, 862 };  /* sensor row of the laser line on a level road */
static const char *serial[2] = { "003101", "003102" };
static char lutsPath[512], parPath[512], parName[512], calFile[512];
static uint32_t calGeo, calImu;
static int mode = eHardwareTrigger, laser = 1, evlog, inited[2], acq, surveying;
static double trigHz = 1000;
static float gainSet[2] = { 30, 30 };
static sGPSdata gps, secGps[NSEC];
static sLcmsSystemParam sp;
static sLcmsSensorParam sens[2];
static double tInit, v;                 /* time of initialisation (s), speed (mm/s) */
static uint32_t surveyId;
static double tS, yS, rate, dy;         /* survey start (s, mm), triggers per s, mm per trigger */
static long manual, secDone, qHead, lastSec = -1, lastProf[2], secBase, missS;
static double profBase, missBase;
static char evl[64][112];
static int evn;
static sLcmsDataPt pts[2][W];
static uint8_t *img[4][2];              /* eRange, eIntensity, eRangeEnhanced, sensor frames */
static size_t cap[4][2];

static double now(void)
{
	struct timespec t;
	clock_gettime(CLOCK_MONOTONIC, &t);
	return t.tv_sec + t.tv_nsec * 1e-9;
}
static double yAt(double t) { return v * (t - tInit); }
static uint32_t enc(double y) { return (uint32_t)(y / 1000 * sp.dEncoderCountPerMeter); }
static long rows(void) { long n = lround(sp.dRoadSectionLength_m * 1000 / sp.dAcquisitionResolution_mm); return n > 0 ? n : 1; }
static double maxRate(void) { return 1e6 / (sens[0].fCamExposureTime_us + 30); }
static int valid(int s) { return s == eLeft || s == eRight; }
static uint8_t clamp8(double x) { return x < 0 ? 0 : x > 255 ? 255 : (uint8_t)x; }

static void ev(const char *fmt, ...)
{
	va_list a;
	char *e = evl[evn % 64];
	int n;
	if (!evlog) return;
	evn++;
	n = snprintf(e, sizeof evl[0], "%10.3f ", NONE ? 0.0 : now() - tInit);
	va_start(a, fmt);
	vsnprintf(e + n, sizeof evl[0] - n, fmt, a);
	va_end(a);
}

static void local(const char *in, char *out, size_t n)
{
	char t[512], home[512];
	const char *r, *rest;
	snprintf(t, sizeof t, "%s", in);
	for (char *p = t; *p; p++)
		if (*p == '\\') *p = '/';
	if (!isalpha((unsigned char)t[0]) || t[1] != ':') { snprintf(out, n, "%s", t); return; }
	if (!(r = getenv("EVREDOR_ROOT")) || !*r) {
		snprintf(home, sizeof home, "%s/evredor", getenv("HOME") ? getenv("HOME") : ".");
		r = home;
	}
	for (rest = t + 2; *rest == '/'; rest++) ;
	if (snprintf(out, n, "%s/%c/%s", r, tolower((unsigned char)t[0]), rest) >= (int)n) out[0] = 0;
}

static double num(const char *s)
{
	static locale_t c;
	char t[64];
	if (!c) c = newlocale(LC_NUMERIC_MASK, "C", 0);
	snprintf(t, sizeof t, "%s", s);
	for (char *p = t; *p; p++)
		if (*p == ',') *p = '.';
	return strtod_l(t, NULL, c);
}

static void shape(void);

/* AcquisitionParams.cfg: "Key value" lines; the first six keys are required. */
static LcmsError readCfg(void)
{
	static const struct { const char *k; char t; int s; size_t o; } keys[] = {
#define SY(k, t, f) { k, t, -1, offsetof(sLcmsSystemParam, f) }
#define SE(k, t, s, f) { k, t, s, offsetof(sLcmsSensorParam, f) }
		SY("EncoderCountPerMeter", 'd', dEncoderCountPerMeter), SY("AcquisitionResolution_mm", 'd', dAcquisitionResolution_mm),
		SY("RoadSectionLength_m", 'd', dRoadSectionLength_m), SE("CmosRoiHeight", 'i', 2, iCmosRoiHeight),
		SE("CmosRoiStartLine_Left", 'i', 0, iCmosRoiStartLine), SE("CmosRoiStartLine_Right", 'i', 1, iCmosRoiStartLine),
		SY("InterSensorDistance_um", 'd', dInterSensorDistance_um), SY("SensorAngle_deg", 'f', fSensorAngle_deg),
		SY("EncoderOutputSelect", 'i', iEncoderOutputSelect), SY("AgcEnable", 'i', iAgcEnable), SY("AgcType", 'i', iAgcType),
		SY("AecEnable", 'i', iAecEnable), SY("AwcEnable", 'i', iAwcEnable), SE("CamGainAnalog", 'f', 2, fCamGainAnalog),
		SE("CamExposureTime_us", 'f', 2, fCamExposureTime_us), SY("SensorOverlap_pix", 'i', iSensorOverlap_pix),
		SY("FrameGrabberFifoLength", 'i', iFrameGrabberFifoLength), SY("SCSCalibId", 'i', iSCSCalibId),
		SE("AcquireImuData_Left", 'i', 0, iAcquireImuData), SE("ImuDeviceId_Left", 's', 0, acImuDeviceId),
		SE("ImuAccRange_Left", 'f', 0, fImuAccRange), SE("AcquireImuData_Right", 'i', 1, iAcquireImuData),
		SE("ImuDeviceId_Right", 's', 1, acImuDeviceId), SE("ImuAccRange_Right", 'f', 1, fImuAccRange) };
	sLcmsSystemParam P = { .iFrameGrabberFifoLength = 20 };
	sLcmsSensorParam S[2] = { { .fCamGainAnalog = 30, .fCamExposureTime_us = 54.72f }, { .fCamGainAnalog = 30, .fCamExposureTime_us = 54.72f } };
	char fn[1100], line[256], k[64], val[64];
	unsigned need = 0;
	FILE *f;
	if (strchr(parName, '/')) snprintf(fn, sizeof fn, "%s", parName);
	else snprintf(fn, sizeof fn, "%s/%s", parPath[0] ? parPath : ".", parName[0] ? parName : "AcquisitionParams.cfg");
	if (!(f = fopen(fn, "r"))) return System_CONFIG_FILE_NOT_FOUND;
	while (fgets(line, sizeof line, f)) {
		int n = sscanf(line, "%63s %63s", k, val);
		if (n < 1) continue;
		if (n < 2) { fclose(f); return System_INVALID_CONFIG_FILE; }
		for (size_t i = 0; i < sizeof keys / sizeof keys[0]; i++) {
			if (strcmp(k, keys[i].k)) continue;
			for (int s = 0; s < 2; s++) {
				char *p = keys[i].s < 0 ? (char *)&P : keys[i].s == 2 || keys[i].s == s ? (char *)&S[s] : NULL;
				double d = num(val);
				int32_t iv = (int32_t)lround(d);
				float fv = (float)d;
				if (!p) continue;
				p += keys[i].o;
				if (keys[i].t == 'd') memcpy(p, &d, sizeof d);
				else if (keys[i].t == 'f') memcpy(p, &fv, sizeof fv);
				else if (keys[i].t == 'i') memcpy(p, &iv, sizeof iv);
				else snprintf(p, 32, "%.31s", val);
			}
			if (i < 6) need |= 1u << i;
		}
	}
	fclose(f);
	if (need != 0x3f || !(P.dEncoderCountPerMeter > 0) || !(P.dAcquisitionResolution_mm > 0) || !(P.dRoadSectionLength_m > 0)
		|| !(S[0].fCamExposureTime_us > 0) || P.iFrameGrabberFifoLength < 1 || P.iFrameGrabberFifoLength > 256)
		return System_INVALID_CONFIG_FILE;
	for (int s = 0; s < 2; s++)
		if (S[s].iCmosRoiHeight < 1 || S[s].iCmosRoiStartLine < 0 || S[s].iCmosRoiStartLine + S[s].iCmosRoiHeight > CMOS_H)
			return System_INVALID_CONFIG_FILE;
	sp = P;
	sens[0] = S[0];
	sens[1] = S[1];
	shape();
	return NO_ERROR;
}

/* The synthetic road, from position only: x across (mm from the left sensor's first column),
   y along (mm driven since initialisation). */
static uint32_t hash(int64_t a, int64_t b)
{
	uint64_t h = (uint64_t)a * 0x9E3779B97F4A7C15ull ^ ((uint64_t)b + 0x632BE59BD9B4E019ull) * 0xC2B2AE3D27D4EB4Full;
	h ^= h >> 29;
	h *= 0xBF58476D1CE4E5B9ull;
	return (uint32_t)(h ^ h >> 32);
}
static double noise(int64_t a, int64_t b) { return hash(a, b) / 4294967296.0 - 0.5; }
static double reflMean(double y) { return 0.33 + 0.18 * sin(2 * M_PI * y / 250000); }
static double bounce(double y) { return 8 * sin(2 * M_PI * y / 11000); }

/* What changes along the road only: long waves less the body's bounce, rut depth, mean
   reflectance, a transverse crack in one 4 m block of four, a longitudinal crack along every
   other 20 m, the dashes of the centre line. */
typedef struct { int64_t iy; double lw, rut, rm, x0, x1, xl; int tc, lc, dash; } Rd;
static double crown[2][W], rutw[2][W];

static void rowAt(double y, Rd *d)
{
	long blk = (long)floor(y / 4000);
	uint32_t h = hash(blk, 7);
	d->iy = (int64_t)floor(y);
	d->lw = 3 * sin(2 * M_PI * y / 7300) + 1.5 * sin(2 * M_PI * y / 1900) - bounce(y);
	d->rut = 4 + 3 * sin(2 * M_PI * y / 37000);
	d->rm = reflMean(y);
	d->tc = (h >> 12 & 3) == 0 && fabs(y - (blk * 4000.0 + h % 4000)) < 2;
	d->x0 = (h >> 14) % 1500;
	d->x1 = 2500 + (h >> 20) % 1500;
	d->lc = hash((long)floor(y / 20000), 3) & 1;
	d->xl = 1950 + 40 * sin(2 * M_PI * y / 5000);
	d->dash = fmod(y, 12000) < 3000;
}

/* Across the road: 1 mm per column, the right sensor beginning SensorOverlap_pix columns before
   the left one ends; a 1.5 % crown and two wheel ruts. */
static void shape(void)
{
	for (int s = 0; s < 2; s++)
		for (int c = 0; c < W; c++) {
			double x = s == eLeft ? c : W - sp.iSensorOverlap_pix + c, a = (x - 900) / 250, b = (x - 2900) / 250;
			crown[s][c] = 0.015 * (x < 2000 ? x : 4000 - x);
			rutw[s][c] = exp(-a * a) + exp(-b * b);
		}
}

/* Sensor row of the laser line at column c, the texture and crack part of the height, and the
   reflectance (lane lines bright, cracks dark). */
static double lineRow(int s, int c, const Rd *d, double *fine, double *refl)
{
	double x = s == eLeft ? c : W - sp.iSensorOverlap_pix + c;
	uint32_t h = hash((int64_t)x, d->iy);
	double f = 1.6 * ((h & 0xffff) / 65536.0 - 0.5), r = d->rm + 0.1 * ((h >> 16) / 65536.0 - 0.5);
	if (d->tc && x > d->x0 && x < d->x1) f -= 4, r = 0.08;
	if (d->lc && fabs(x - d->xl) < 1.5) f -= 3, r = 0.08;
	if ((x > 150 && x < 300) || (d->dash && x > 3700 && x < 3850)) r = 0.85;
	*fine = f;
	*refl = r;
	return line0[s] + (crown[s][c] - d->rut * rutw[s][c] + d->lw + f) / ROW_MM;
}

/* Intensity = reflectance x gain x exposure; the AGC holds the mean at 127. */
static double kI(void) { return 127 / (0.35 * 30) * sens[0].fCamExposureTime_us / 54.72; }
static float gainAt(int s, double y)
{
	double g = 127 / (reflMean(y) * kI());
	return sp.iAgcEnable ? (float)(g < 1 ? 1 : g > 100 ? 100 : g) : gainSet[s];
}

static uint8_t *buf(int t, int s, size_t n)
{
	uint8_t *p;
	if (cap[t][s] < n) {
		if (!(p = realloc(img[t][s], n))) return NULL;
		img[t][s] = p;
		cap[t][s] = n;
	}
	return img[t][s];
}

/* One image row of sensor s at y; range and enhanced range are 0 where the line is off the ROI. */
static void row(int s, int type, double y, float g, uint8_t *o)
{
	int top = sens[s].iCmosRoiStartLine, h = sens[s].iCmosRoiHeight;
	double k = kI(), f, r, j;
	Rd d;
	rowAt(y, &d);
	for (int c = 0; c < W; c++) {
		j = lineRow(s, c, &d, &f, &r) - top;
		if (type == eIntensity) o[c] = clamp8(laser ? r * g * k + 4 * noise(c, (int64_t)y * 7) : 4);
		else if (!laser || j < 0 || j >= h) o[c] = 0;
		else o[c] = type == eRange ? (uint8_t)(1 + j * 254 / h) : clamp8(128 + 12 * f);
	}
}

/* Sensor rows top..top+h-1: the laser line over the ambient light. */
static uint8_t *frame(int s, int top, int h, int on, double y, float g)
{
	uint8_t *o = buf(3, s, (size_t)W * h);
	double k = kI(), f, r, j;
	Rd d;
	if (!o) return NULL;
	rowAt(y, &d);
	for (int c = 0; c < W; c++) {
		j = lineRow(s, c, &d, &f, &r) - top;
		for (int i = 0; i < h; i++)
			o[(size_t)i * W + c] = clamp8((on ? 3 : 40 * r) + (on && fabs(i - j) < 5 ? r * g * k * exp(-(i - j) * (i - j) / 1.28) : 0));
	}
	return o;
}

/* Triggers (profile rows) of this survey and the profiles the cameras could take of them. */
static void counts(double t, double *tr, double *ac)
{
	double cam = floor((t - tS) * maxRate()) + manual;
	*tr = *ac = 0;
	if (!surveying) return;
	*tr = floor((t - tS) * rate) + manual;
	*ac = *tr < cam ? *tr : cam;
}

/* Completed sections take the GPS position last set; the queue keeps the newest
   FrameGrabberFifoLength of them and counts the others as missed. */
static void advance(double t)
{
	double tr, ac;
	long done, lost;
	if (!surveying) return;
	counts(t, &tr, &ac);
	done = (long)(tr / rows());
	for (long k = done - secDone > NSEC ? done - NSEC : secDone; k < done; k++)
		secGps[k % NSEC] = gps;
	if (done > secDone) secDone = done;
	if ((lost = secDone - qHead - sp.iFrameGrabberFifoLength) > 0) {
		missS += lost;
		qHead += lost;
		ev("Road section queue full: %ld section(s) missed", lost);
	}
}

static void endSurvey(double t)
{
	double tr, ac;
	if (!surveying) return;
	advance(t);
	counts(t, &tr, &ac);
	profBase += ac;
	missBase += tr - ac;
	secBase += secDone;
	surveying = 0;
}

static void beginSurvey(double t)
{
	int hw = mode <= eHardwareTriggerManual;
	endSurvey(t);
	surveying = 1;
	surveyId++;
	tS = t;
	yS = yAt(t);
	manual = secDone = qHead = lastProf[0] = lastProf[1] = 0;
	lastSec = -1;
	rate = hw ? v / sp.dAcquisitionResolution_mm : trigHz;
	dy = hw ? sp.dAcquisitionResolution_mm : v / trigHz;
	ev("Survey %u started", surveyId);
}

static LcmsError setPath(char *dst, const char *src)
{
	if (!src) return System_NULL_POINTER;
	LOCK;
	local(src, dst, 512);
	RET(NO_ERROR);
}

LcmsError LcmsGetLibVersion(char *Version, short *BufferSize)
{
	static const char ver[] = "1.0.0 stand-in";
	if (!Version || !BufferSize) return System_NULL_POINTER;
	if (*BufferSize < (short)sizeof ver) { *BufferSize = sizeof ver; return Acquisition_OUTPUT_BUFFER_TOO_SMALL; }
	memcpy(Version, ver, sizeof ver);
	*BufferSize = sizeof ver;
	return NO_ERROR;
}

LcmsError LcmsSetLutsPath(const char *p) { return setPath(lutsPath, p); }
LcmsError LcmsSetParameterFileName(const char *p) { return setPath(parName, p); }
LcmsError LcmsSetParameterFilePath(const char *p) { return setPath(parPath, p); }

/* Takes the first LcmsCalib*.xml of the folder; its last two numbers are the IMU and the
   geometric calibration ids. */
LcmsError LcmsSetCalibFilePath(const char *p)
{
	char dir[512];
	DIR *d;
	struct dirent *e;
	size_t n;
	if (!p) return System_NULL_POINTER;
	local(p, dir, sizeof dir);
	if (!(d = opendir(dir))) return System_UNABLE_TO_OPEN_FILE;
	LOCK;
	while ((e = readdir(d)))
		if (!strncmp(e->d_name, "LcmsCalib", 9) && (n = strlen(e->d_name)) > 13 && !strcmp(e->d_name + n - 4, ".xml")) {
			calGeo = calImu = 0;
			for (char *q = e->d_name; *q; q++)
				if (isdigit((unsigned char)*q) && !isdigit((unsigned char)q[-1])) { calImu = calGeo; calGeo = strtoul(q, NULL, 10); }
			if (snprintf(calFile, sizeof calFile, "%s/%s", dir, e->d_name) >= (int)sizeof calFile) calFile[0] = 0;
			closedir(d);
			RET(NO_ERROR);
		}
	closedir(d);
	RET(System_CONFIG_FILE_NOT_FOUND);
}

LcmsError LcmsAcquisitionInitialize(int SensorId)
{
	LcmsError r;
	const char *kmh = getenv("LCMS_SPEED_KMH");
	if (SensorId != eAll && !valid(SensorId)) return System_INVALID_SENSOR_ID;
	LOCK;
	if (acq) RET(System_ACQUISITION_RUNNING);
	if (SensorId == eAll ? inited[0] && inited[1] : inited[SensorId]) RET(System_ALREADY_INITIALIZE);
	if ((r = readCfg())) RET(r);
	if (NONE) {
		tInit = now();
		v = (kmh ? num(kmh) : 60) / 0.0036;
		profBase = missBase = 0;
		secBase = missS = 0;
	}
	for (int s = 0; s < 2; s++)
		if (SensorId == eAll || SensorId == s) { inited[s] = 1; gainSet[s] = sens[s].fCamGainAnalog; }
	ev("Initialized: left %d right %d", inited[0], inited[1]);
	RET(NO_ERROR);
}

LcmsError LcmsStartAcquisition(void)
{
	LOCK;
	if (NONE) RET(Acquisition_SYSTEM_NOT_INITIALIZED);
	if (acq) RET(Acquisition_ACQUISITION_RUNNING);
	acq = 1;
	qHead = secDone;
	ev("Acquisition started");
	if (mode == eHardwareTrigger || mode == eInternalTriggerPeriodic) beginSurvey(now());
	RET(NO_ERROR);
}

LcmsError LcmsStopAcquisition(void)
{
	LOCK;
	if (NONE) RET(Acquisition_SYSTEM_NOT_INITIALIZED);
	if (acq) { endSurvey(now()); acq = 0; ev("Acquisition stopped"); }
	RET(NO_ERROR);
}

LcmsError LcmsAcquisitionUninitialize(void)
{
	LOCK;
	if (NONE) RET(System_NOT_INITIALIZE);
	endSurvey(now());
	acq = inited[0] = inited[1] = 0;
	ev("Uninitialized");
	RET(NO_ERROR);
}

int LcmsIsSensorInitialized(int SensorId)
{
	int r;
	LOCK;
	r = SensorId == eAll ? inited[0] && inited[1] : valid(SensorId) && inited[SensorId];
	pthread_mutex_unlock(&mx);
	return r;
}

LcmsError LcmsGetCalibrationIDs(uint32_t *GeometricCalibID, uint32_t *ImuCalibID)
{
	if (!GeometricCalibID || !ImuCalibID) return System_NULL_POINTER;
	LOCK;
	if (NONE) RET(Acquisition_SYSTEM_NOT_INITIALIZED);
	if (!calFile[0]) RET(System_CONFIG_FILE_NOT_FOUND);
	*GeometricCalibID = calGeo;
	*ImuCalibID = calImu;
	RET(NO_ERROR);
}

LcmsError LcmsSetAcquisitionMode(int AcquisitionMode)
{
	if (AcquisitionMode < eHardwareTrigger || AcquisitionMode > eInternalTriggerManualCalib) return Acquisition_INVALID_PARAMETER;
	LOCK;
	if (acq) RET(System_ACQUISITION_RUNNING);
	mode = AcquisitionMode;
	RET(NO_ERROR);
}

int LcmsGetAcquisitionMode(void) { return mode; }

LcmsError LcmsSetInternalTrigFrequency(double Frequency_Hz)
{
	if (!(Frequency_Hz > 0 && Frequency_Hz <= 50000)) return Acquisition_INVALID_PARAMETER;
	LOCK;
	trigHz = Frequency_Hz;
	RET(NO_ERROR);
}

double LcmsGetInternalTrigFrequency(void) { return trigHz; }

/* One more profile on an internally triggered survey (started if there is none). */
LcmsError LcmsTrigProfile(void)
{
	LOCK;
	if (!acq) RET(Acquisition_ACQUISITION_STOPPED);
	if (mode <= eHardwareTriggerManual) RET(System_EXTERNAL_TRIG);
	if (!surveying) beginSurvey(now());
	manual++;
	RET(NO_ERROR);
}

/* A new survey: new id, section ids from 0, sections from the current position on. */
LcmsError LcmsTrigSurvey(void)
{
	LOCK;
	if (!acq) RET(Acquisition_ACQUISITION_STOPPED);
	beginSurvey(now());
	RET(NO_ERROR);
}

void LcmsEnableAGC(int Enable) { LOCK; sp.iAgcEnable = Enable != 0; pthread_mutex_unlock(&mx); }
int LcmsIsAGCEnable(void) { return sp.iAgcEnable; }
void LcmsEnableAWC(int Enable) { LOCK; sp.iAwcEnable = Enable != 0; pthread_mutex_unlock(&mx); }
int LcmsIsAWCEnable(void) { return sp.iAwcEnable; }
void LcmsEnableAEC(int Enable) { LOCK; sp.iAecEnable = Enable != 0; pthread_mutex_unlock(&mx); }
int LcmsIsAECEnable(void) { return sp.iAecEnable; }

/* The AGC adjusts the gain once every 256 profiles. */
LcmsError LcmsGetAgcFrameRate(int SensorId, float *AgcFrameRate)
{
	double r = rate < maxRate() ? rate : maxRate();
	if (!AgcFrameRate) return System_NULL_POINTER;
	if (!valid(SensorId)) return System_INVALID_SENSOR_ID;
	LOCK;
	if (!inited[SensorId]) RET(Acquisition_SENSOR_NOT_INITIALIZED);
	*AgcFrameRate = sp.iAgcEnable && surveying ? (float)(r / 256) : 0;
	RET(NO_ERROR);
}

LcmsError LcmsSetLaserEnable(int LaserEnable)
{
	LOCK;
	laser = LaserEnable != 0;
	ev("Laser %s", laser ? "on" : "off");
	RET(NO_ERROR);
}

LcmsError LcmsGetLaserEnable(int *LaserEnable)
{
	if (!LaserEnable) return System_NULL_POINTER;
	*LaserEnable = laser;
	return NO_ERROR;
}

/* The set gain; with the AGC on, it is the AGC's gain that is read back. */
LcmsError LcmsSetSensorGain(int SensorId, float Gain)
{
	if (SensorId != eAll && !valid(SensorId)) return System_INVALID_SENSOR_ID;
	if (!(Gain >= 1 && Gain <= 100)) return Acquisition_INVALID_PARAMETER;
	LOCK;
	for (int s = 0; s < 2; s++)
		if (SensorId == eAll || SensorId == s) gainSet[s] = Gain;
	RET(NO_ERROR);
}

LcmsError LcmsGetSensorGain(int SensorId, float *Gain)
{
	if (!Gain) return System_NULL_POINTER;
	if (!valid(SensorId)) return System_INVALID_SENSOR_ID;
	LOCK;
	if (!inited[SensorId]) RET(Acquisition_SENSOR_NOT_INITIALIZED);
	*Gain = gainAt(SensorId, yAt(now()));
	RET(NO_ERROR);
}

/* Mean sensor row of the laser line, -1 with the laser off. */
LcmsError LcmsDetectProfilePositionOnCmosSensor(int SensorId, float *ProfilePosJ)
{
	double sum = 0, f, r;
	Rd d;
	if (!ProfilePosJ) return System_NULL_POINTER;
	if (!valid(SensorId)) return System_INVALID_SENSOR_ID;
	LOCK;
	if (!inited[SensorId]) RET(Acquisition_SENSOR_NOT_INITIALIZED);
	rowAt(yAt(now()), &d);
	for (int c = 0; c < W; c++)
		sum += lineRow(SensorId, c, &d, &f, &r);
	*ProfilePosJ = laser ? (float)(sum / W) : -1;
	RET(NO_ERROR);
}

LcmsError LcmsGetRoadSection(int Milliseconds, sLcmsRoadSectionData *RoadSectionData)
{
	double end = now() + (Milliseconds > 0 ? Milliseconds : 0) / 1000.0;
	if (!RoadSectionData) return System_NULL_POINTER;
	for (;;) {
		LOCK;
		if (NONE) RET(Acquisition_SYSTEM_NOT_INITIALIZED);
		advance(now());
		if (qHead < secDone) {
			RoadSectionData->iSectionId = (int32_t)(lastSec = qHead++);
			RET(NO_ERROR);
		}
		if (!acq) RET(Acquisition_ACQUISITION_STOPPED);
		pthread_mutex_unlock(&mx);
		if (now() >= end) return Acquisition_TIMEOUT;
		usleep(5000);
	}
}

/* Both sensors' images of n profile rows from y0 (no image for a sensor not initialised). */
static LcmsError roadImage(sLcmsRoadSectionImage *im, int type, long id, double y0, long n)
{
	if (type < eRange || type > eRangeEnhanced) return Acquisition_INVALID_PARAMETER;
	for (int s = 0; s < 2; s++) {
		uint8_t *o = inited[s] ? buf(type, s, (size_t)W * n) : NULL;
		float g = gainAt(s, y0 + n * dy / 2);
		for (long r = 0; o && r < n; r++)
			row(s, type, y0 + r * dy, g, o + (size_t)r * W);
		if (s == eLeft) im->pucImageLeft = o;
		else im->pucImageRight = o;
	}
	im->iSectionId = (int32_t)id;
	im->iImageWidth = W;
	im->iImageHeight = (int32_t)n;
	return NO_ERROR;
}

/* The images of the road section last taken by LcmsGetRoadSection. */
LcmsError LcmsGetRoadImage(sLcmsRoadSectionImage *RoadImage, int ImageType)
{
	if (!RoadImage) return System_NULL_POINTER;
	LOCK;
	if (NONE) RET(Acquisition_SYSTEM_NOT_INITIALIZED);
	if (lastSec < 0) RET(Acquisition_TIMEOUT);
	RET(roadImage(RoadImage, ImageType, lastSec, yS + lastSec * rows() * dy, rows()));
}

/* The images of the last NbProfiles profiles. */
LcmsError LcmsGetRoadImageRolling(sLcmsRoadSectionImage *RoadImage, int ImageType, int NbProfiles)
{
	double tr, ac;
	if (!RoadImage) return System_NULL_POINTER;
	if (NbProfiles < 1 || NbProfiles > 16384) return Acquisition_INVALID_PARAMETER;
	LOCK;
	if (!acq) RET(Acquisition_ACQUISITION_STOPPED);
	counts(now(), &tr, &ac);
	RET(roadImage(RoadImage, ImageType, (long)(tr / rows()), (surveying ? yS + tr * dy : yAt(now())) - NbProfiles * dy, NbProfiles));
}

/* The live sensor image of the CmosRoi rows. */
LcmsError LcmsGetSensorImage(int SensorId, int Milliseconds, uint8_t **SensorImage, int *ImgWidth, int *ImgHeight)
{
	double y;
	(void)Milliseconds;  /* a frame is always there while acquiring */
	if (!SensorImage || !ImgWidth || !ImgHeight) return System_NULL_POINTER;
	if (!valid(SensorId)) return System_INVALID_SENSOR_ID;
	LOCK;
	if (!inited[SensorId]) RET(Acquisition_SENSOR_NOT_INITIALIZED);
	if (!acq) RET(Acquisition_ACQUISITION_STOPPED);
	y = yAt(now());
	*SensorImage = frame(SensorId, sens[SensorId].iCmosRoiStartLine, sens[SensorId].iCmosRoiHeight, laser, y, gainAt(SensorId, y));
	*ImgWidth = W;
	*ImgHeight = sens[SensorId].iCmosRoiHeight;
	RET(NO_ERROR);
}

/* The whole sensor, with acquisition stopped; without the laser it shows the road in daylight. */
LcmsError LcmsAcquireFullFrameSensorImage(int SensorId, uint8_t **SensorImage, int *ImgWidth, int *ImgHeight, int iLaserOn)
{
	double y;
	if (!SensorImage || !ImgWidth || !ImgHeight) return System_NULL_POINTER;
	if (!valid(SensorId)) return System_INVALID_SENSOR_ID;
	LOCK;
	if (!inited[SensorId]) RET(Acquisition_SENSOR_NOT_INITIALIZED);
	if (acq) RET(System_ACQUISITION_RUNNING);
	y = yAt(now());
	*SensorImage = frame(SensorId, 0, CMOS_H, iLaserOn && laser, y, gainAt(SensorId, y));
	*ImgWidth = W;
	*ImgHeight = CMOS_H;
	RET(NO_ERROR);
}

/* The newest profile not yet read; height fZ in mm above a level road, -10000 where invalid. */
LcmsError LcmsGetProfile(int SensorId, int Milliseconds, sLcmsProfile *Profile)
{
	double end = now() + (Milliseconds > 0 ? Milliseconds : 0) / 1000.0, tr, ac, y, j, f, r;
	int top, h;
	Rd d;
	if (!Profile) return System_NULL_POINTER;
	if (!valid(SensorId)) return System_INVALID_SENSOR_ID;
	for (;;) {
		LOCK;
		if (!inited[SensorId]) RET(Acquisition_SENSOR_NOT_INITIALIZED);
		if (!acq) RET(Acquisition_ACQUISITION_STOPPED);
		counts(now(), &tr, &ac);
		if (ac > lastProf[SensorId]) break;
		pthread_mutex_unlock(&mx);
		if (now() >= end) return Acquisition_TIMEOUT;
		usleep(1000);
	}
	lastProf[SensorId] = (long)ac;
	y = yS + (tr - 1) * dy;
	rowAt(y, &d);
	top = sens[SensorId].iCmosRoiStartLine;
	h = sens[SensorId].iCmosRoiHeight;
	for (int c = 0; c < W; c++) {
		sLcmsDataPt *p = &pts[SensorId][c];
		j = lineRow(SensorId, c, &d, &f, &r);
		p->ucV = laser && j >= top && j < top + h;
		p->usJ = (uint16_t)enc(y);
		p->fX = (float)c;
		p->fZ = p->ucV ? (float)((j - line0[SensorId]) * ROW_MM) : -10000;
	}
	Profile->uiProfileId = (uint32_t)(profBase + ac);
	Profile->iNbrPoints = W;
	Profile->psDataPts = pts[SensorId];
	RET(NO_ERROR);
}

LcmsError LcmsGetProfileWidth(int *ProfileWidth)
{
	if (!ProfileWidth) return System_NULL_POINTER;
	*ProfileWidth = W;
	return NO_ERROR;
}

static int known(const sLcmsRoadSectionData *d)
{
	return d->iSectionId >= 0 && d->iSectionId < secDone && d->iSectionId >= secDone - NSEC;
}

static LcmsError writeFis(FILE *f, long id, const void *ud, int len)
{
	long n = rows();
	double y0 = yS + id * n * dy;
	uint8_t line[W];
	sFisHeader h = { .acMagic = "LCMSFIS" };
	h.iSectionId = (int32_t)id;
	h.uiSurveyId = surveyId;
	h.uiEncoderCount = enc(y0);
	h.dDistance_m = y0 / 1000;
	h.dTime_s = (rate > 0 ? tS + ((id + 1.0) * n - manual) / rate : tS) - tInit;
	h.dSpeed_kmh = v * 0.0036;
	h.dResolution_mm = dy;
	h.iWidth = W;
	h.iHeight = (int32_t)n;
	h.iSensorOverlap_pix = sp.iSensorOverlap_pix;
	h.afGain[0] = gainAt(0, y0 + n * dy / 2);
	h.afGain[1] = gainAt(1, y0 + n * dy / 2);
	h.sGps = secGps[id % NSEC];
	h.iUserDataLen = len;
	if (fwrite(&h, sizeof h, 1, f) != 1 || (len > 0 && fwrite(ud, len, 1, f) != 1)) return DataWriter_ERROR_WRITING_FILE;
	for (int t = eRange; t <= eIntensity; t++)
		for (int s = 0; s < 2; s++)
			for (long r = 0; r < n; r++) {
				if (inited[s]) row(s, t, y0 + r * dy, h.afGain[s], line);
				else memset(line, 0, W);
				if (fwrite(line, W, 1, f) != 1) return DataWriter_ERROR_WRITING_FILE;
			}
	return NO_ERROR;
}

LcmsError LcmsSaveSurveyData(const char *Filename, void **UserData, int UserDataLen, sLcmsRoadSectionData *RoadSectionData)
{
	char path[512];
	FILE *f;
	LcmsError r;
	if (!Filename || !RoadSectionData || UserDataLen < 0 || (UserDataLen > 0 && (!UserData || !*UserData)))
		return DataWriter_INVALID_PARAMETERS;
	LOCK;
	if (!known(RoadSectionData)) RET(DataWriter_INVALID_PARAMETERS);
	local(Filename, path, sizeof path);
	if (!(f = fopen(path, "wb"))) RET(DataWriter_COULD_NOT_OPEN_FILE);
	r = writeFis(f, RoadSectionData->iSectionId, UserDataLen > 0 ? *UserData : NULL, UserDataLen);
	if (fclose(f) && !r) r = DataWriter_ERROR_WRITING_FILE;
	RET(r);
}

LcmsError SaveSurveyData(const char *Filename, void **UserData, int UserDataLen, sLcmsRoadSectionData *RoadSectionData)
{
	return LcmsSaveSurveyData(Filename, UserData, UserDataLen, RoadSectionData);
}

/* The same data over TCP: the sections go round NbrOfPort ports from TCP_Port on, each as a
   line "<Filename> <bytes>" followed by the bytes. */
LcmsError LcmsSendSurveyData(const char *Filename, const char *ServerAddress, int NbrOfPort, int TCP_Port,
	void **UserData, int UserDataLen, sLcmsRoadSectionData *RoadSectionData, int MaxDataSizeBytes)
{
	char *data = NULL, head[600], port[16];
	size_t size = 0, done = 0;
	struct addrinfo hints = { .ai_socktype = SOCK_STREAM }, *ai;
	int fd = -1, n;
	FILE *f;
	LcmsError r;
	if (!Filename || !ServerAddress || !RoadSectionData || TCP_Port <= 0 || UserDataLen < 0
		|| (UserDataLen > 0 && (!UserData || !*UserData)))
		return DataWriter_INVALID_PARAMETERS;
	LOCK;
	if (!known(RoadSectionData)) RET(DataWriter_INVALID_PARAMETERS);
	if (!(f = open_memstream(&data, &size))) RET(DataWriter_ERROR_WRITING_FILE);
	r = writeFis(f, RoadSectionData->iSectionId, UserDataLen > 0 ? *UserData : NULL, UserDataLen);
	fclose(f);
	pthread_mutex_unlock(&mx);
	if (!r && MaxDataSizeBytes > 0 && size > (size_t)MaxDataSizeBytes) r = Acquisition_OUTPUT_BUFFER_TOO_SMALL;
	snprintf(port, sizeof port, "%d", TCP_Port + RoadSectionData->iSectionId % (NbrOfPort > 0 ? NbrOfPort : 1));
	if (!r && getaddrinfo(ServerAddress, port, &hints, &ai)) r = DataWriter_COULD_NOT_OPEN_FILE;
	else if (!r) {
		if ((fd = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol)) < 0 || connect(fd, ai->ai_addr, ai->ai_addrlen))
			r = DataWriter_COULD_NOT_OPEN_FILE;
		freeaddrinfo(ai);
	}
	n = snprintf(head, sizeof head, "%s %zu\n", Filename, size);
	if (!r && send(fd, head, n, MSG_NOSIGNAL) != n) r = DataWriter_ERROR_WRITING_FILE;
	while (!r && done < size) {
		ssize_t k = send(fd, data + done, size - done, MSG_NOSIGNAL);
		if (k <= 0) r = DataWriter_ERROR_WRITING_FILE;
		else done += k;
	}
	if (fd >= 0) close(fd);
	free(data);
	return r;
}

/* The position given to the sections completed from now on. */
LcmsError LcmsSetGPSdata(int NbrGPScoord, sGPSdata *GPSdata)
{
	if (!GPSdata) return System_NULL_POINTER;
	if (NbrGPScoord < 1) return Acquisition_INVALID_PARAMETER;
	LOCK;
	gps = GPSdata[0];
	RET(NO_ERROR);
}

LcmsError LcmsGetSystemInfo(sLcmsSystemInfo *SystemInfo)
{
	if (!SystemInfo) return System_NULL_POINTER;
	LOCK;
	if (NONE) RET(Acquisition_SYSTEM_NOT_INITIALIZED);
	memset(SystemInfo, 0, sizeof *SystemInfo);
	strcpy(SystemInfo->sCtrlModuleInfo.acCtrlModuleModel, "Simulated control module");
	strcpy(SystemInfo->sCtrlModuleInfo.acCtrlModuleSerialNumber, "CM0001");
	strcpy(SystemInfo->sCtrlModuleInfo.acCtrlModuleFirmwareNumber, "SIM");
	strcpy(SystemInfo->sCtrlModuleInfo.acCtrlModuleFirmwareRevisionNumber, "1.0");
	strcpy(SystemInfo->sCtrlModuleInfo.acCtrlModuleFirmwareDateOfCompilation, __DATE__);
	strcpy(SystemInfo->sCtrlModuleInfo.acCtrlModuleFirmwareTimeOfCompilation, __TIME__);
	for (int s = 0; s < 2; s++) {
		snprintf(SystemInfo->asCamInfo[s].acCamProductID, 32, "Simulated sensor %s", s ? "right" : "left");
		strcpy(SystemInfo->asCamInfo[s].acCamSerialNum, serial[s]);
		snprintf(SystemInfo->asCamInfo[s].acCamExtendedInfo, 32, "%d x %d CMOS", W, CMOS_H);
	}
	RET(NO_ERROR);
}

/* Cameras warm up after initialisation; status bits 0, 2-4 (link, power), 5 idle, 19 acquiring. */
LcmsError LcmsGetSystemStatus(sLcmsSystemStatus *SystemStatus)
{
	double t;
	if (!SystemStatus) return System_NULL_POINTER;
	LOCK;
	if (NONE) RET(Acquisition_SYSTEM_NOT_INITIALIZED);
	t = now();
	memset(SystemStatus, 0, sizeof *SystemStatus);
	for (int s = 0; s < 2; s++) {
		sLcmsCameraStatus *c = &SystemStatus->asCamStatus[s];
		if (!inited[s]) { c->ucCamFaultWarning = 1; continue; }
		c->fCamGainAnalog = gainAt(s, yAt(t));
		c->fCamGainDigital = 1;
		c->fCamExposureTime_us = sens[s].fCamExposureTime_us;
		c->fCamTemp_C = (float)(25 + 20 * (1 - exp(-(t - tInit) / 600)));
		c->uiCamStatusBits = 0x1d | (acq ? 1u << 19 : 1u << 5);
	}
	RET(NO_ERROR);
}

/* Bit 0/1: acquiring without the left/right sensor initialised. */
static uint32_t fault(void) { return acq ? (uint32_t)((inited[0] ? 0 : 1) | (inited[1] ? 0 : 2)) : 0; }

uint32_t LcmsGetSystemFault(void)
{
	uint32_t f;
	LOCK;
	f = fault();
	pthread_mutex_unlock(&mx);
	return f;
}

void LcmsGetSystemFaultDescription(uint32_t SysFault, char *FaultDescrStr, int StrBufferSize)
{
	static const char *txt[] = { "Left sensor not initialized", "Right sensor not initialized" };
	if (!FaultDescrStr || StrBufferSize < 1) return;
	snprintf(FaultDescrStr, StrBufferSize, "%s", SysFault ? "" : "No fault");
	for (int b = 0; b < 32; b++)
		if (SysFault >> b & 1) {
			size_t n = strlen(FaultDescrStr);
			if (b < 2) snprintf(FaultDescrStr + n, StrBufferSize - n, "%s%s", n ? "; " : "", txt[b]);
			else snprintf(FaultDescrStr + n, StrBufferSize - n, "%sFault bit %d", n ? "; " : "", b);
		}
}

LcmsError LcmsGetSystemParameters(sLcmsSystemParam *SystemParams)
{
	if (!SystemParams) return System_NULL_POINTER;
	LOCK;
	if (NONE) RET(Acquisition_SYSTEM_NOT_INITIALIZED);
	*SystemParams = sp;
	RET(NO_ERROR);
}

LcmsError LcmsGetSensorParameters(int SensorId, sLcmsSensorParam *SensorParams)
{
	if (!SensorParams) return System_NULL_POINTER;
	if (!valid(SensorId)) return System_INVALID_SENSOR_ID;
	LOCK;
	if (!inited[SensorId]) RET(Acquisition_SENSOR_NOT_INITIALIZED);
	*SensorParams = sens[SensorId];
	RET(NO_ERROR);
}

void LcmsGetAcquiStatus(sLcmsAcquisitionStatus *st)
{
	double t, y, tr, ac, w = 2 * M_PI * v / 11000;
	if (!st) return;
	LOCK;
	t = now();
	y = yAt(t);
	advance(t);
	counts(t, &tr, &ac);
	memset(st, 0, sizeof *st);
	st->ucAcquisitionInProgress = (uint8_t)acq;
	st->uiSurveyId = surveyId;
	st->uiSystemFault = fault();
	if (!NONE) {
		st->dDistance_m = y / 1000;
		st->dTime_s = t - tInit;
		st->dSpeed_kmh = v * 0.0036;
		st->uiEncoderCount = enc(y);
	}
	for (int s = 0; s < 2; s++) {
		sLcmsSensorAcquiStatus *a = &st->asSensorAcquiStatus[s];
		if (!inited[s]) continue;
		st->aucSensorEnable[s] = 1;
		st->auiCurrentProfileId[s] = (uint32_t)(profBase + ac);
		st->auiCurrentRoadSectionId[s] = (uint32_t)(secDone > 0 ? secDone - 1 : 0);
		a->uiMissedProfiles = (uint32_t)(missBase + tr - ac);
		a->uiProfileCount = (uint32_t)(profBase + ac);
		a->uiRoadSectionCount = (uint32_t)(secBase + (surveying ? secDone : 0));
		a->uiMissedRoadSections = (uint32_t)missS;
		if (!sens[s].iAcquireImuData || !sens[s].acImuDeviceId[0]) continue;
		st->aucImuDataAcquisitionEnable[s] = 1;
		st->afImuDataAcquiRate_Hz[s] = 1000;
		st->afImuVerticalAcceleration_g[s] = (float)(1 - w * w * bounce(y) / 9810);
		st->ausImuSerialNumber[s] = (uint16_t)atoi(sens[s].acImuDeviceId);
		st->afImuTemperature[s] = (float)(30 + 5 * (1 - exp(-(t - tInit) / 600)));
		st->afImuAccRange[s] = sens[s].fImuAccRange;
		st->ucImuAcqInProgress[s] = (uint8_t)acq;
	}
	pthread_mutex_unlock(&mx);
}

double LcmsGetAcquisitionTime(void)
{
	double r;
	LOCK;
	r = NONE ? 0 : now() - tInit;
	pthread_mutex_unlock(&mx);
	return r;
}

double LcmsGetAcquisitionDistance(void)
{
	double r;
	LOCK;
	r = NONE ? 0 : yAt(now()) / 1000;
	pthread_mutex_unlock(&mx);
	return r;
}

double LcmsGetVehiculeSpeed(void) { return NONE ? 0 : v * 0.0036; }

void LcmsEnableEventLog(int Enable) { LOCK; evlog = Enable != 0; pthread_mutex_unlock(&mx); }
int LcmsIsEventLogEnable(void) { return evlog; }

/* Appends the events logged since the last save to LcmsEventLog.txt in the parameter folder. */
LcmsError LcmsSaveEventLog(void)
{
	char path[600];
	FILE *f;
	LOCK;
	snprintf(path, sizeof path, "%s/LcmsEventLog.txt", parPath[0] ? parPath : ".");
	if (!(f = fopen(path, "a"))) RET(System_UNABLE_TO_OPEN_FILE);
	for (int i = evn > 64 ? evn - 64 : 0; i < evn; i++)
		fprintf(f, "%s\n", evl[i % 64]);
	evn = 0;
	fclose(f);
	RET(NO_ERROR);
}
