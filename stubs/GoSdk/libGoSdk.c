/*
 * Stand-in for the laser profilers' sensor SDK (GoSdk.dll): simulated sensors, no network.
 *
 * The system holds the sensors named by GOSDK_SENSORS ("serial@address,..."; default the four
 * serials of record.xml at 127.0.0.101-104). A sensor is connected, started, stopped and reset,
 * keeps its setup (active area, exposure, tracking, subsampling, gains, tools, outputs) within
 * limits and reads it back. While running it is triggered by a simulated encoder (2000 ticks/m,
 * a frame every 0.2 m, vehicle at GOSDK_SPEED km/h, default 75) and sends data sets of a stamp
 * and a profile of a road surface at that distance; once a second a connected sensor sends its
 * health indicators. Data sets go to the data handler, else to GoSystem_ReceiveData.
 * Bit 5 of a stamp's digital inputs carries a counter of the trigger pulses, as the data
 * acquisition unit wired to the sensors sends it: one bit a pulse, words of 32 bits, most
 * significant bit first, each word the pulse number / 32.
 * Handles are pointers to tagged structs; the layouts read by the C# side are marked "C#".
 */
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

enum { kOK = 1, kERROR = 0, kERROR_STATE = -1000, kERROR_NOT_FOUND = -999, kERROR_PARAMETER = -997, kERROR_TIMEOUT = -993 };
enum { ONLINE = 0, RESETTING = 2, READY = 10, RUNNING = 11 };   /* GoState */
enum { MSG_STAMP = 0, MSG_HEALTH = 1, MSG_PROFILE = 5, MSG_PROFILE_INTENSITY = 6, MSG_RESAMPLED = 7, MSG_MEASUREMENT = 10 };
enum { T_SYSTEM = 0x60501, T_SENSOR, T_SETUP, T_MATERIAL, T_TOOLS, T_TOOL, T_MEAS, T_FEATURE, T_REGION, T_OUTPUT, T_ETHERNET, T_DATASET, T_MSG };
enum { AX, AZ, AW, AH, EXPMIN, EXPMAX, EXPOSURE, TRKH, TRKT, NV };   /* setup values of a role */

#define XMIN -80.0          /* field of view, mm */
#define XMAX 80.0
#define ZMIN -100.0
#define ZMAX 100.0
#define XSTEP 0.125         /* camera column spacing, mm */
#define RES_NM 5000         /* unit of raw x and z, nm */
#define TICKS_PER_M 2000.0
#define SPACING 400         /* encoder ticks per frame */

/* C#: GoStamp, GoIndicator, GoPoints (short x, z), Address (kIpAddress), GoSensor_Address's buffer */
typedef struct { uint64_t frameIndex, timestamp, encoder, encoderAtZ, reserved; uint32_t id, reserved32; } GoStamp;
typedef struct { uint32_t id, instance; int64_t value; } GoIndicator;
typedef struct { int32_t version; uint8_t address[16]; } kIpAddress;
typedef struct { int32_t useDhcp; kIpAddress address, mask, gateway; } GoAddressInfo;

struct Sensor;
typedef struct { int tag; struct Sensor *s; } Hdr;
typedef struct { Hdr h; double analog, digital; } Material;
typedef struct { double v[NV]; unsigned xSub, zSub; int tracking; Material mat; } Role;
typedef struct { Hdr h; Role r[2]; int trigger, uniform; } Setup;
typedef struct { Hdr h; double x, z, width, height; } Region;
typedef struct { Hdr h; int type; Region region; } Feature;
typedef struct { Hdr h; int enabled; unsigned id; } Meas;
typedef struct { Hdr h; int type; char name[64]; Meas zMeas; Feature feature; } Tool;
typedef struct { Hdr h; unsigned count; Tool tool[16]; } Tools;
typedef struct { Hdr h; unsigned count; struct { int type; unsigned id; } src[32]; } Ethernet;
typedef struct { Hdr h; Ethernet eth; } Output;
typedef struct Sensor {
	Hdr h; unsigned id, index; uint8_t ip[4]; int state, changed;
	Setup setup; Tools tools; Output output;
	uint64_t frameIndex; int64_t nextTick, lastFrame, boot, resetUntil, nextHealth, lastHealth;
	int64_t frames, triggerDrops, outputDrops, searchCount; unsigned spots, maxSpots;
	char log[4096];
} Sensor;
typedef struct {
	Hdr h; int type; unsigned count, width, id; int32_t xOff, zOff; uint32_t xRes, zRes, exposure;
	GoStamp stamp; GoIndicator ind[11]; void *items;
} Msg;
typedef struct { Hdr h; unsigned sender, count; Msg msg[2]; } DataSet;
typedef int (*DataFx)(void *ctx, void *system, void *data);
typedef struct {
	Hdr h; unsigned n; Sensor *s; int enabled, quit; double speed;
	DataFx fx[2]; void *ctx[2];   /* data, health */
	DataSet *q[256]; unsigned qh, qn; pthread_t th;
} System;

static pthread_mutex_t mx = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t cv = PTHREAD_COND_INITIALIZER;
static int64_t t0;          /* time base of stamps, set by GoSdk_Construct */
static int sdk;

#define OBJ(T, p, t) ((p) && ((Hdr *)(p))->tag == (t) ? (T *)(p) : NULL)
#define CONNECTED(s) ((s)->state == READY || (s)->state == RUNNING)
#define LOCK pthread_mutex_lock(&mx)
#define UNLOCK pthread_mutex_unlock(&mx)

static int64_t now_us(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return (int64_t)ts.tv_sec * 1000000 + ts.tv_nsec / 1000 - t0;
}

static void note(Sensor *s, const char *what, double a)
{
	size_t n = strlen(s->log);
	if (n > sizeof s->log - 100) {
		memmove(s->log, s->log + n / 2, n - n / 2 + 1);
		n -= n / 2;
	}
	snprintf(s->log + n, sizeof s->log - n, "%.3f %s %.0f\n", (now_us() - s->boot) / 1e6, what, a);
}

/* Surface height (mm, sensor z) at lateral position y (mm) across the lane and distance d (m): wheel-path
   ruts, the body's pitch and roll over longitudinal waves, and texture. */
static double road(double y, double d)
{
	double a = fabs(y) - 900;
	return -4 * exp(-a * a / 62500) + 2 * sin(2 * M_PI * d / 23) + 1.5 * sin(2 * M_PI * d / 5.3 + y / 500)
		+ 0.5 * sin(0.9 * y + 157 * d) * sin(0.37 * y - 61 * d);
}

/* Shortest frame period: the exposure, or the camera read-out of the active (or tracking) rows. */
static double period_us(Setup *st)
{
	Role *r = &st->r[0];
	double ro = 150 + 650 * (r->tracking ? r->v[TRKH] : r->v[AH]) / (ZMAX - ZMIN) / r->zSub;
	return r->v[EXPMAX] > ro ? r->v[EXPMAX] : ro;
}

static DataSet *newset(Sensor *s, unsigned count, int type)
{
	DataSet *d = calloc(1, sizeof *d);
	*d = (DataSet){ .h = { T_DATASET, s }, .sender = s->id, .count = count };
	for (unsigned i = 0; i < count; i++)
		d->msg[i] = (Msg){ .h = { T_MSG, s }, .type = i ? MSG_PROFILE : type, .count = 1 };
	return d;
}

static void destroy(DataSet *d)
{
	for (unsigned i = 0; i < d->count; i++)
		free(d->msg[i].items);
	free(d);
}

static DataSet *frame(System *y, Sensor *s, int64_t t, int64_t tick)
{
	Role *r = &s->setup.r[0];
	double dx = XSTEP * r->xSub, d = tick / TICKS_PER_M, lat = (s->index - (y->n - 1) / 2.0) * 900;
	unsigned w = (unsigned)(r->v[AW] / dx), valid = 0;
	DataSet *ds = newset(s, 2, MSG_STAMP);
	Msg *p = &ds->msg[1];
	int16_t *pt = p->items = malloc(w * 4 + 4);
	uint64_t pulse = tick / SPACING;
	ds->msg[0].stamp = (GoStamp){ .frameIndex = s->frameIndex, .timestamp = t, .encoder = tick, .id = s->id,
		.reserved = ((pulse / 32) >> (31 - pulse % 32) & 1) << 5 };
	p->width = w;
	p->xRes = p->zRes = RES_NM;
	p->exposure = (uint32_t)(r->v[EXPMIN] + (r->v[EXPMAX] - r->v[EXPMIN]) * (0.5 + 0.5 * sin(d / 3.7)));
	for (unsigned i = 0; i < w; i++) {
		double x = r->v[AX] + (i + 0.5) * dx, z = road(lat + x, d);
		int lost = z < r->v[AZ] || z > r->v[AZ] + r->v[AH] || ((s->frameIndex * 2654435761u) ^ (i * 40503u)) % 100 == 0;
		pt[2 * i] = (int16_t)lround(x * 1e6 / RES_NM);
		pt[2 * i + 1] = lost ? -32768 : (int16_t)lround(z * 1e6 / RES_NM);
		valid += !lost;
	}
	s->spots = valid;
	s->maxSpots = w;
	s->searchCount += valid == 0;
	s->frameIndex++;
	s->frames++;
	return ds;
}

/* Indicator ids (C#: GoIndicatorCode) are 0-10 in this order: TEMPERATURE, CPU_USED, SPEED, OUTPUT_DROPS,
   ETHERNET_DROPS, TRIGGER_DROPS, CAMERA_SEARCH_COUNT, SPOT_COUNT, PROCESSING_DROPS, UPTIME, MAX_SPOT_COUNT;
   the temperature in thousandths of a degree C. */
static DataSet *health(Sensor *s, int64_t now)
{
	double up = (now - s->boot) / 1e6, rate = s->lastHealth ? s->frames * 1e6 / (now - s->lastHealth) : 0;
	int64_t v[11] = { llround(45000 - 15000 * exp(-up / 600)), llround(5 + rate / 25), llround(rate), s->outputDrops, 0,
		s->triggerDrops, s->searchCount, s->spots, 0, (int64_t)up, s->maxSpots };
	DataSet *ds = newset(s, 1, MSG_HEALTH);
	ds->msg[0].count = 11;
	for (unsigned i = 0; i < 11; i++)
		ds->msg[0].ind[i] = (GoIndicator){ i, 0, v[i] };
	s->frames = 0;
	s->lastHealth = now;
	return ds;
}

static void *worker(void *arg)
{
	System *y = arg;
	for (;;) {
		DataSet *out[64];
		int kind[64], n = 0;
		LOCK;
		if (y->quit) {
			UNLOCK;
			return NULL;
		}
		int64_t now = now_us(), enc = (int64_t)(y->speed * now / 1e6 * TICKS_PER_M);
		for (unsigned i = 0; i < y->n; i++) {
			Sensor *s = &y->s[i];
			if (s->state == RESETTING && now >= s->resetUntil) {
				s->state = ONLINE;
				s->boot = now;
				note(s, "Reset done", 0);
			}
			for (; s->state == RUNNING && s->nextTick <= enc; s->nextTick += SPACING) {
				int64_t t = (int64_t)(s->nextTick / TICKS_PER_M / y->speed * 1e6);
				if (t - s->lastFrame < period_us(&s->setup))
					s->triggerDrops++;
				else if (n >= 48)
					s->outputDrops++;
				else {
					kind[n] = 0;
					out[n++] = frame(y, s, t, s->nextTick);
					s->lastFrame = t;
				}
			}
			if (CONNECTED(s) && now >= s->nextHealth && n < 64) {
				kind[n] = 1;
				out[n++] = health(s, now);
				s->nextHealth = now + 1000000;
			}
		}
		DataFx fx[2] = { y->enabled ? y->fx[0] : NULL, y->fx[1] };
		void *ctx[2] = { y->ctx[0], y->ctx[1] };
		int queue = y->enabled && !fx[0];
		UNLOCK;
		for (int i = 0; i < n; i++) {
			DataSet *d = out[i];
			if (fx[kind[i]]) {
				fx[kind[i]](ctx[kind[i]], y, d);
				continue;
			}
			if (!kind[i] && queue) {
				LOCK;
				if (y->qn < 256) {
					y->q[(y->qh + y->qn++) % 256] = d;
					d = NULL;
					pthread_cond_broadcast(&cv);
				} else
					out[i]->h.s->outputDrops++;
				UNLOCK;
			}
			if (d)
				destroy(d);
		}
		usleep(2000);
	}
}

int GoSdk_Construct(void **assembly)
{
	if (!assembly)
		return kERROR_PARAMETER;
	if (!t0)
		t0 = now_us() - 1;
	*assembly = &sdk;
	return kOK;
}

int GoSystem_Construct(void **system, void *allocator)
{
	const char *list = getenv("GOSDK_SENSORS"), *speed = getenv("GOSDK_SPEED");
	(void)allocator;
	if (!system)
		return kERROR_PARAMETER;
	if (!t0)
		return kERROR_STATE;
	if (!list)
		list = "11498@127.0.0.101,12270@127.0.0.102,12271@127.0.0.103,12272@127.0.0.104";
	System *y = calloc(1, sizeof *y);
	y->h.tag = T_SYSTEM;
	y->speed = (speed ? atof(speed) : 75) / 3.6;
	y->s = calloc(64, sizeof(Sensor));
	for (const char *p = list; *p && y->n < 64; p += strcspn(p, ",") + (p[strcspn(p, ",")] != 0)) {
		unsigned id, a, b, c, d;
		if (sscanf(p, "%u@%u.%u.%u.%u", &id, &a, &b, &c, &d) != 5)
			continue;
		Sensor *s = &y->s[y->n];
		*s = (Sensor){ .h = { T_SENSOR, s }, .id = id, .index = y->n++, .ip = { a, b, c, d }, .state = ONLINE, .boot = now_us() };
		s->setup = (Setup){ .h = { T_SETUP, s }, .trigger = 1 };   /* trigger: encoder */
		for (int r = 0; r < 2; r++)
			s->setup.r[r] = (Role){ { XMIN, ZMIN, XMAX - XMIN, ZMAX - ZMIN, 50, 400, 100, 40, 25 }, 1, 1, 0, { { T_MATERIAL, s }, 1, 1 } };
		s->tools.h = (Hdr){ T_TOOLS, s };
		s->output = (Output){ .h = { T_OUTPUT, s }, .eth.h = { T_ETHERNET, s } };
		note(s, "Online, serial", id);
	}
	pthread_create(&y->th, NULL, worker, y);
	*system = y;
	return kOK;
}

#define SYSTEM(fail) System *y = OBJ(System, system, T_SYSTEM); if (!y) return fail

uint32_t GoSystem_SensorCount(void *system) { SYSTEM(0); return y->n; }
void *GoSystem_SensorAt(void *system, uint32_t index) { SYSTEM(NULL); return index < y->n ? &y->s[index] : NULL; }

static int find(void *system, void **sensor, unsigned id, const uint8_t *ip)
{
	SYSTEM(kERROR_PARAMETER);
	for (unsigned i = 0; sensor && i < y->n; i++)
		if (ip ? memcmp(y->s[i].ip, ip, 4) == 0 : y->s[i].id == id) {
			*sensor = &y->s[i];
			return kOK;
		}
	return sensor ? kERROR_NOT_FOUND : kERROR_PARAMETER;
}

int GoSystem_FindSensorById(void *system, uint32_t id, void **sensor) { return find(system, sensor, id, NULL); }

int GoSystem_FindSensorByIpAddress(void *system, kIpAddress *addr, void **sensor)
{
	return addr && addr->version == 4 ? find(system, sensor, 0, addr->address) : kERROR_PARAMETER;
}

int GoSystem_EnableData(void *system, int enable) { SYSTEM(kERROR_PARAMETER); y->enabled = enable != 0; return kOK; }

static int handler(void *system, DataFx fx, void *ctx, int health)
{
	SYSTEM(kERROR_PARAMETER);
	LOCK;
	y->fx[health] = fx;
	y->ctx[health] = ctx;
	UNLOCK;
	return kOK;
}

int GoSystem_SetDataHandler(void *system, DataFx function, void *context) { return handler(system, function, context, 0); }
int GoSystem_SetHealthHandler(void *system, DataFx function, void *context) { return handler(system, function, context, 1); }

/* timeout in microseconds */
int GoSystem_ReceiveData(void *system, void **data, uint64_t timeout)
{
	SYSTEM(kERROR_PARAMETER);
	if (!data)
		return kERROR_PARAMETER;
	struct timespec ts;
	clock_gettime(CLOCK_REALTIME, &ts);
	uint64_t ns = ts.tv_nsec + timeout % 1000000 * 1000;
	ts.tv_sec += timeout / 1000000 + ns / 1000000000;
	ts.tv_nsec = ns % 1000000000;
	LOCK;
	while (y->qn == 0 && pthread_cond_timedwait(&cv, &mx, &ts) == 0)
		;
	int status = y->qn ? kOK : kERROR_TIMEOUT;
	if (status == kOK) {
		*data = y->q[y->qh];
		y->qh = (y->qh + 1) % 256;
		y->qn--;
	}
	UNLOCK;
	return status;
}

static int run(void *system, int start)
{
	SYSTEM(kERROR_PARAMETER);
	LOCK;
	int64_t enc = (int64_t)(y->speed * now_us() / 1e6 * TICKS_PER_M);
	for (unsigned i = 0; i < y->n; i++) {
		Sensor *s = &y->s[i];
		if (start && s->state == READY) {
			s->state = RUNNING;
			s->frameIndex = 0;
			s->nextTick = (enc / SPACING + 1) * SPACING;
			s->lastFrame = INT64_MIN / 2;
			note(s, "Started at encoder", s->nextTick);
		} else if (!start && s->state == RUNNING) {
			s->state = READY;
			note(s, "Stopped, frames", s->frameIndex);
		}
	}
	UNLOCK;
	return kOK;
}

int GoSystem_Start(void *system) { return run(system, 1); }
int GoSystem_Stop(void *system) { return run(system, 0); }

#define SENSOR(fail) Sensor *s = OBJ(Sensor, sensor, T_SENSOR); if (!s) return fail

uint32_t GoSensor_Id(void *sensor) { SENSOR(0); return s->id; }
int GoSensor_State(void *sensor) { SENSOR(ONLINE); return s->state; }
int GoSensor_AlignmentState(void *sensor) { SENSOR(0); return 1; }   /* aligned */
void *GoSensor_Setup(void *sensor) { SENSOR(NULL); return CONNECTED(s) ? &s->setup : NULL; }
void *GoSensor_Tools(void *sensor) { SENSOR(NULL); return &s->tools; }
void *GoSensor_Output(void *sensor) { SENSOR(NULL); return &s->output; }
uint32_t GoSensor_FirmwareVersion(void *sensor) { SENSOR(0); return 0x04070B00; }

int GoSensor_Connect(void *sensor)
{
	SENSOR(kERROR_PARAMETER);
	LOCK;
	int status = s->state == RESETTING ? kERROR_STATE : kOK;
	if (s->state == ONLINE) {
		s->state = READY;
		s->nextHealth = s->lastHealth = 0;
		note(s, "Connected", 0);
	}
	UNLOCK;
	return status;
}

int GoSensor_Reset(void *sensor, int wait)
{
	SENSOR(kERROR_PARAMETER);
	LOCK;
	if (s->state != RESETTING) {
		note(s, "Reset", 0);
		s->state = RESETTING;
		s->resetUntil = now_us() + 3000000;
	}
	UNLOCK;
	while (wait && GoSensor_State(sensor) == RESETTING)
		usleep(10000);
	return kOK;
}

int GoSensor_Address(void *sensor, GoAddressInfo *info)
{
	SENSOR(kERROR_PARAMETER);
	if (!info)
		return kERROR_PARAMETER;
	*info = (GoAddressInfo){ 0, { 4, { s->ip[0], s->ip[1], s->ip[2], s->ip[3] } }, { 4, { 255, 255, 255, 0 } }, { 4, { s->ip[0], s->ip[1], s->ip[2], 1 } } };
	return kOK;
}

/* Files on the sensor: its live setup, its log and the job the setup was loaded from. */
static const char *files[] = { "_live.cfg", "_live.log", "default.job" };

uint32_t GoSensor_FileCount(void *sensor) { SENSOR(0); return 3; }
uint64_t GoSensor_UserStorageUsed(void *sensor) { SENSOR(0); return 8192 + strlen(s->log); }
uint64_t GoSensor_UserStorageFree(void *sensor) { SENSOR(0); return (64 << 20) - GoSensor_UserStorageUsed(sensor); }

static int jobName(Sensor *s, char *fileName, uint32_t capacity)
{
	if (!s || !fileName || !capacity)
		return kERROR_PARAMETER;
	size_t n = strlen(fileName) + 1;   /* a managed string's buffer holds only its own length */
	snprintf(fileName, n < capacity ? n : capacity, "%s", files[2]);
	return kOK;
}

int GoSensor_DefaultJob(void *sensor, char *fileName, uint32_t capacity) { return jobName(OBJ(Sensor, sensor, T_SENSOR), fileName, capacity); }

int GoSensor_LoadedJob(void *sensor, char *fileName, uint32_t capacity, int32_t *changed)
{
	SENSOR(kERROR_PARAMETER);
	if (changed)
		*changed = s->changed;
	return jobName(s, fileName, capacity);
}

int GoSensor_DownloadFile(void *sensor, const char *sourceName, const char *destPath)
{
	SENSOR(kERROR_PARAMETER);
	if (!sourceName || !destPath)
		return kERROR_PARAMETER;
	if (!CONNECTED(s))
		return kERROR_STATE;
	int log = strcmp(sourceName, files[1]) == 0;
	if (!log && strcmp(sourceName, files[0]) && strcmp(sourceName, files[2]))
		return kERROR_NOT_FOUND;
	FILE *f = fopen(destPath, "w");
	if (!f)
		return kERROR;
	LOCK;
	if (log)
		fputs(s->log, f);
	else {
		Setup *st = &s->setup;
		fprintf(f, "<Configuration serial=\"%u\">\n  <TriggerSource>%d</TriggerSource>\n  <FrameRateLimitMax>%.1f</FrameRateLimitMax>\n"
			"  <UniformSpacingEnabled>%d</UniformSpacingEnabled>\n", s->id, st->trigger, 1e6 / period_us(st), st->uniform);
		for (int i = 0; i < 2; i++) {
			Role *r = &st->r[i];
			fprintf(f, "  <Role id=\"%d\">\n    <ActiveArea x=\"%g\" z=\"%g\" width=\"%g\" height=\"%g\"/>\n"
				"    <Exposure value=\"%g\" dynamicMin=\"%g\" dynamicMax=\"%g\"/>\n    <Tracking enabled=\"%d\" height=\"%g\" searchThreshold=\"%g\"/>\n"
				"    <Subsampling x=\"%u\" z=\"%u\"/>\n    <CameraGain analog=\"%g\" digital=\"%g\"/>\n  </Role>\n",
				i, r->v[AX], r->v[AZ], r->v[AW], r->v[AH], r->v[EXPOSURE], r->v[EXPMIN], r->v[EXPMAX],
				r->tracking, r->v[TRKH], r->v[TRKT], r->xSub, r->zSub, r->mat.analog, r->mat.digital);
		}
		fputs("</Configuration>\n", f);
	}
	UNLOCK;
	fclose(f);
	return kOK;
}

int GoSensor_ClearLog(void *sensor) { SENSOR(kERROR_PARAMETER); if (!CONNECTED(s)) return kERROR_STATE; LOCK; s->log[0] = 0; UNLOCK; return kOK; }

/* Setup: values per role (0 main, 1 buddy); the area limits follow the other area values. */
static Role *role(void *setup, int r)
{
	Setup *st = OBJ(Setup, setup, T_SETUP);
	return st && (r == 0 || r == 1) ? &st->r[r] : NULL;
}

static void limits(Role *r, int w, double *lo, double *hi)
{
	switch (w) {
	case AX: *lo = XMIN; *hi = XMAX - r->v[AW]; break;
	case AW: *lo = 10; *hi = XMAX - r->v[AX]; break;
	case AZ: *lo = ZMIN; *hi = ZMAX - r->v[AH]; break;
	case AH: *lo = 10; *hi = ZMAX - r->v[AZ]; break;
	case TRKH: *lo = 2; *hi = r->v[AH]; break;
	case TRKT: *lo = 0; *hi = 100; break;
	default: *lo = 15; *hi = 5000; break;   /* exposure, us */
	}
}

static int setValue(void *setup, int r, int w, double value)
{
	Role *ro = role(setup, r);
	double lo, hi;
	if (!ro)
		return kERROR_PARAMETER;
	LOCK;
	limits(ro, w, &lo, &hi);
	int ok = value >= lo - 1e-9 && value <= hi + 1e-9;
	if (ok) {
		ro->v[w] = value;
		((Setup *)setup)->h.s->changed = 1;
	}
	UNLOCK;
	return ok ? kOK : kERROR_PARAMETER;
}

static double limit(void *setup, int r, int w, int high)
{
	Role *ro = role(setup, r);
	double lo = 0, hi = 0;
	if (ro)
		limits(ro, w, &lo, &hi);
	return high ? hi : lo;
}

#define GET(name, w) double GoSetup_##name(void *setup, int r) { Role *ro = role(setup, r); return ro ? ro->v[w] : 0; }
#define SET(name, w) int GoSetup_Set##name(void *setup, int r, double value) { return setValue(setup, r, w, value); }
#define LIMITS(name, w) double GoSetup_##name##LimitMin(void *setup, int r) { return limit(setup, r, w, 0); } \
	double GoSetup_##name##LimitMax(void *setup, int r) { return limit(setup, r, w, 1); }

GET(ActiveAreaX, AX) GET(ActiveAreaZ, AZ) GET(ActiveAreaWidth, AW) GET(ActiveAreaHeight, AH)
GET(TransformedDataRegionX, AX) GET(TransformedDataRegionZ, AZ) GET(TransformedDataRegionWidth, AW) GET(TransformedDataRegionHeight, AH)
GET(DynamicExposureMin, EXPMIN) GET(DynamicExposureMax, EXPMAX) GET(Exposure, EXPOSURE)
GET(TrackingAreaHeight, TRKH) GET(TrackingSearchThreshold, TRKT)
SET(ActiveAreaX, AX) SET(ActiveAreaZ, AZ) SET(ActiveAreaWidth, AW) SET(ActiveAreaHeight, AH)
SET(DynamicExposureMin, EXPMIN) SET(DynamicExposureMax, EXPMAX) SET(TrackingAreaHeight, TRKH) SET(TrackingSearchThreshold, TRKT)
LIMITS(ActiveAreaX, AX) LIMITS(ActiveAreaZ, AZ) LIMITS(ActiveAreaWidth, AW) LIMITS(ActiveAreaHeight, AH) LIMITS(TrackingAreaHeight, TRKH)

#define SETUP(fail) Setup *st = OBJ(Setup, setup, T_SETUP); if (!st) return fail

double GoSetup_FrameRateLimitMax(void *setup) { SETUP(0); return 1e6 / period_us(st); }
int GoSetup_TriggerSource(void *setup) { SETUP(0); return st->trigger; }
int GoSetup_UniformSpacingEnabled(void *setup) { SETUP(0); return st->uniform; }
int GoSetup_TrackingEnabled(void *setup, int r) { Role *ro = role(setup, r); return ro ? ro->tracking : 0; }
uint32_t GoSetup_XSpacingCount(void *setup, int r) { Role *ro = role(setup, r); return ro ? (uint32_t)(ro->v[AW] / (XSTEP * ro->xSub)) : 0; }
void *GoSetup_Material(void *setup, int r) { Role *ro = role(setup, r); return ro ? &ro->mat : NULL; }

/* Subsampling options: 1, 2 and 4. */
uint32_t GoSetup_XSubsampling(void *setup, int r) { Role *ro = role(setup, r); return ro ? ro->xSub : 0; }
uint32_t GoSetup_ZSubsampling(void *setup, int r) { Role *ro = role(setup, r); return ro ? ro->zSub : 0; }
int GoSetup_XSubsamplingOptionCount(void *setup, int r) { return role(setup, r) ? 3 : 0; }
int GoSetup_ZSubsamplingOptionCount(void *setup, int r) { return role(setup, r) ? 3 : 0; }

static int setSub(void *setup, int r, uint32_t value, int z)
{
	Role *ro = role(setup, r);
	if (!ro || (value != 1 && value != 2 && value != 4))
		return kERROR_PARAMETER;
	LOCK;
	*(z ? &ro->zSub : &ro->xSub) = value;
	((Setup *)setup)->h.s->changed = 1;
	UNLOCK;
	return kOK;
}

int GoSetup_SetXSubsampling(void *setup, int r, uint32_t value) { return setSub(setup, r, value, 0); }
int GoSetup_SetZSubsampling(void *setup, int r, uint32_t value) { return setSub(setup, r, value, 1); }

/* Camera gains: analog 1-4 applied in steps of 0.5, digital 1-8 in steps of 0.125. */
#define MATERIAL(fail) Material *m = OBJ(Material, material, T_MATERIAL); if (!m) return fail

double GoMaterial_CameraGainAnalog(void *material) { MATERIAL(0); return m->analog; }
double GoMaterial_CameraGainAnalogLimitMin(void *material) { MATERIAL(0); return 1; }
double GoMaterial_CameraGainAnalogLimitMax(void *material) { MATERIAL(0); return 4; }
double GoMaterial_CameraGainAnalogSystemValue(void *material) { MATERIAL(0); return round(m->analog * 2) / 2; }
double GoMaterial_CameraGainDigital(void *material) { MATERIAL(0); return m->digital; }
double GoMaterial_CameraGainDigitalLimitMin(void *material) { MATERIAL(0); return 1; }
double GoMaterial_CameraGainDigitalLimitMax(void *material) { MATERIAL(0); return 8; }
double GoMaterial_CameraGainDigitalSystemValue(void *material) { MATERIAL(0); return round(m->digital * 8) / 8; }

static int setGain(Material *m, double *gain, double value, double max)
{
	if (!m || value < 1 || value > max)
		return kERROR_PARAMETER;
	*gain = value;
	m->h.s->changed = 1;
	return kOK;
}

int GoMaterial_SetCameraGainAnalog(void *material, double value) { MATERIAL(kERROR_PARAMETER); return setGain(m, &m->analog, value, 4); }
int GoMaterial_SetCameraGainDigital(void *material, double value) { MATERIAL(kERROR_PARAMETER); return setGain(m, &m->digital, value, 8); }

/* Tools and outputs: kept in the sensor's job. */
int GoTools_AddTool(void *tools, int type, void **tool)
{
	Tools *t = OBJ(Tools, tools, T_TOOLS);
	if (!t || !tool || t->count == 16)
		return t && tool ? kERROR_STATE : kERROR_PARAMETER;
	Sensor *s = t->h.s;
	Tool *o = &t->tool[t->count++];
	*o = (Tool){ { T_TOOL, s }, type, "", { { T_MEAS, s }, 0, 0 }, { { T_FEATURE, s }, 0, { { T_REGION, s }, XMIN, ZMIN, XMAX - XMIN, ZMAX - ZMIN } } };
	s->changed = 1;
	*tool = o;
	return kOK;
}

int GoTools_ClearTools(void *tools) { Tools *t = OBJ(Tools, tools, T_TOOLS); if (!t) return kERROR_PARAMETER; t->count = 0; t->h.s->changed = 1; return kOK; }

#define TOOL(fail) Tool *t = OBJ(Tool, tool, T_TOOL); if (!t) return fail
int GoTool_SetName(void *tool, const char *name) { TOOL(kERROR_PARAMETER); snprintf(t->name, sizeof t->name, "%s", name ? name : ""); return kOK; }
void *GoProfilePosition_ZMeasurement(void *tool) { TOOL(NULL); return &t->zMeas; }
void *GoProfilePosition_Feature(void *tool) { TOOL(NULL); return &t->feature; }

#define FIELD(T, tag, name, type, field, expr) int name(void *o, type value) { T *p = OBJ(T, o, tag); if (!p) return kERROR_PARAMETER; p->field = expr; return kOK; }
FIELD(Meas, T_MEAS, GoMeasurement_Enable, int, enabled, value != 0)
FIELD(Meas, T_MEAS, GoMeasurement_SetId, uint32_t, id, value)
FIELD(Feature, T_FEATURE, GoProfileFeature_SetType, int, type, value)
FIELD(Region, T_REGION, GoProfileRegion_SetX, double, x, value)
FIELD(Region, T_REGION, GoProfileRegion_SetZ, double, z, value)
FIELD(Region, T_REGION, GoProfileRegion_SetWidth, double, width, value)
FIELD(Region, T_REGION, GoProfileRegion_SetHeight, double, height, value)
void *GoProfileFeature_Region(void *feature) { Feature *f = OBJ(Feature, feature, T_FEATURE); return f ? &f->region : NULL; }
void *GoOutput_Ethernet(void *output) { Output *o = OBJ(Output, output, T_OUTPUT); return o ? &o->eth : NULL; }

int GoEthernet_ClearAllSources(void *ethernet) { Ethernet *e = OBJ(Ethernet, ethernet, T_ETHERNET); if (!e) return kERROR_PARAMETER; e->count = 0; return kOK; }

int GoEthernet_AddSource(void *ethernet, int type, uint32_t sourceId)
{
	Ethernet *e = OBJ(Ethernet, ethernet, T_ETHERNET);
	if (!e || e->count == 32)
		return e ? kERROR_STATE : kERROR_PARAMETER;
	e->src[e->count].type = type;
	e->src[e->count++].id = sourceId;
	return kOK;
}

/* Data sets and messages. The sensors send stamp, profile and health messages (uniform spacing,
   intensity and measurement outputs are off); the other accessors answer for their own type only. */
uint32_t GoDataSet_Count(void *dataset) { DataSet *d = OBJ(DataSet, dataset, T_DATASET); return d ? d->count : 0; }
void *GoDataSet_At(void *dataset, uint32_t index) { DataSet *d = OBJ(DataSet, dataset, T_DATASET); return d && index < d->count ? &d->msg[index] : NULL; }
uint32_t GoDataSet_SenderId(void *dataset) { DataSet *d = OBJ(DataSet, dataset, T_DATASET); return d ? d->sender : 0; }
int GoDataMsg_Type(void *msg) { Msg *m = OBJ(Msg, msg, T_MSG); return m ? m->type : -1; }

static Msg *msgOf(void *msg, int type)
{
	Msg *m = OBJ(Msg, msg, T_MSG);
	return m && m->type == type ? m : NULL;
}

#define MSGGET(ret, name, type, field) ret name(void *msg) { Msg *m = msgOf(msg, type); return m ? (ret)m->field : 0; }
MSGGET(uint32_t, GoStampMsg_Count, MSG_STAMP, count)
MSGGET(uint32_t, GoHealthMsg_Count, MSG_HEALTH, count)
MSGGET(uint32_t, GoProfileMsg_Count, MSG_PROFILE, count)
MSGGET(uint32_t, GoProfileMsg_Width, MSG_PROFILE, width)
MSGGET(uint32_t, GoProfileMsg_Exposure, MSG_PROFILE, exposure)
MSGGET(uint32_t, GoProfileMsg_XResolution, MSG_PROFILE, xRes)
MSGGET(uint32_t, GoProfileMsg_ZResolution, MSG_PROFILE, zRes)
MSGGET(int32_t, GoProfileMsg_XOffset, MSG_PROFILE, xOff)
MSGGET(int32_t, GoProfileMsg_ZOffset, MSG_PROFILE, zOff)
MSGGET(int, GoResampledProfileMsg_Source, MSG_RESAMPLED, id)
MSGGET(uint32_t, GoResampledProfileMsg_Count, MSG_RESAMPLED, count)
MSGGET(uint32_t, GoResampledProfileMsg_Width, MSG_RESAMPLED, width)
MSGGET(uint32_t, GoResampledProfileMsg_Exposure, MSG_RESAMPLED, exposure)
MSGGET(uint32_t, GoResampledProfileMsg_XResolution, MSG_RESAMPLED, xRes)
MSGGET(uint32_t, GoResampledProfileMsg_ZResolution, MSG_RESAMPLED, zRes)
MSGGET(int32_t, GoResampledProfileMsg_XOffset, MSG_RESAMPLED, xOff)
MSGGET(int32_t, GoResampledProfileMsg_ZOffset, MSG_RESAMPLED, zOff)
MSGGET(uint32_t, GoProfileIntensityMsg_Count, MSG_PROFILE_INTENSITY, count)
MSGGET(uint32_t, GoProfileIntensityMsg_Width, MSG_PROFILE_INTENSITY, width)
MSGGET(uint32_t, GoMeasurementMsg_Count, MSG_MEASUREMENT, count)
MSGGET(uint16_t, GoMeasurementMsg_Id, MSG_MEASUREMENT, id)

#define MSGAT(name, type, expr) void *name(void *msg, uint32_t index) { Msg *m = msgOf(msg, type); return m && index < m->count ? (void *)(expr) : NULL; }
MSGAT(GoStampMsg_At, MSG_STAMP, &m->stamp)
MSGAT(GoHealthMsg_At, MSG_HEALTH, &m->ind[index])
MSGAT(GoProfileMsg_At, MSG_PROFILE, (int16_t *)m->items + index * m->width * 2)
MSGAT(GoResampledProfileMsg_At, MSG_RESAMPLED, (int16_t *)m->items + index * m->width)
MSGAT(GoProfileIntensityMsg_At, MSG_PROFILE_INTENSITY, (uint8_t *)m->items + index * m->width)
MSGAT(GoMeasurementMsg_At, MSG_MEASUREMENT, (char *)m->items + index * 16)

/* Destroys a data set or the system; handles owned by a parent are left alone. */
int GoDestroy(void *obj)
{
	System *y = OBJ(System, obj, T_SYSTEM);
	DataSet *d = OBJ(DataSet, obj, T_DATASET);
	if (d)
		destroy(d);
	if (y) {
		LOCK;
		y->quit = 1;
		UNLOCK;
		pthread_join(y->th, NULL);
		while (y->qn--)
			destroy(y->q[y->qh++ % 256]);
		free(y->s);
		free(y);
	}
	return kOK;
}
