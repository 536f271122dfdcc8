/*
 * Stand-in for the TC-08 thermocouple data logger and its USB driver (usbtc08.dll), built into
 * install/libusbtc08.so. One logger is attached: channel 0 is its cold junction at room
 * temperature, channels 1-8 are thermocouples on a beam that warms and cools slowly, each on its
 * own cycle, with a little noise. Calls return 0 on failure and the reason is kept for
 * usb_tc08_get_last_error, as the driver does.
 */
#include <math.h>
#include <stdlib.h>
#include <time.h>

enum {
	ERROR_OK = 0, ERROR_NO_CHANNELS_SET = 2, ERROR_INVALID_PARAMETER = 3
};

static short open_handle;        /* 0 while no unit is open */
static short last_error;
static char channel_type[9];     /* ' ' or 0: channel off */

static int valid(short handle)
{
	if (handle == 0 || handle != open_handle) {
		last_error = ERROR_INVALID_PARAMETER;
		return 0;
	}
	return 1;
}

short usb_tc08_open_unit(void)
{
	/* 0: no further unit to open */
	if (open_handle != 0)
		return 0;
	open_handle = 1;
	for (int i = 0; i < 9; i++)
		channel_type[i] = 0;
	last_error = ERROR_OK;
	return open_handle;
}

short usb_tc08_close_unit(short handle)
{
	if (!valid(handle))
		return 0;
	open_handle = 0;
	return 1;
}

short usb_tc08_set_mains(short handle, short sixty_hertz)
{
	if (!valid(handle))
		return 0;
	if (sixty_hertz != 0 && sixty_hertz != 1) {
		last_error = ERROR_INVALID_PARAMETER;
		return 0;
	}
	return 1;
}

short usb_tc08_get_last_error(short handle)
{
	(void)handle;
	return last_error;
}

short usb_tc08_set_channel(short handle, short channel, char tc_type)
{
	static const char types[] = "BEJKNRSTX ";
	if (!valid(handle))
		return 0;
	int known = 0;
	for (const char *t = types; *t; t++)
		known |= *t == tc_type;
	if (channel < 0 || channel > 8 || !known) {
		last_error = ERROR_INVALID_PARAMETER;
		return 0;
	}
	channel_type[channel] = tc_type;
	return 1;
}

/* units: 0 centigrade, 1 Fahrenheit, 2 kelvin, 3 Rankine */
short usb_tc08_get_single(short handle, float *temp, short *overflow_flags, short units)
{
	if (!valid(handle))
		return 0;
	if (units < 0 || units > 3 || temp == NULL) {
		last_error = ERROR_INVALID_PARAMETER;
		return 0;
	}
	int any = 0;
	for (int i = 1; i < 9; i++)
		any |= channel_type[i] != 0 && channel_type[i] != ' ';
	if (!any) {
		last_error = ERROR_NO_CHANNELS_SET;
		return 0;
	}
	struct timespec now;
	clock_gettime(CLOCK_REALTIME, &now);
	double t = now.tv_sec % 86400 + now.tv_nsec * 1e-9;
	for (int i = 0; i < 9; i++) {
		double c;
		if (i == 0)
			c = 23.0 + 0.5 * sin(2 * M_PI * t / 3600);
		else if (channel_type[i] == 0 || channel_type[i] == ' ') {
			temp[i] = NAN;
			continue;
		} else
			c = 17.0 + 0.8 * i + 4.0 * sin(2 * M_PI * t / (900 + 60 * i) + i)
				+ 0.05 * (rand() / (double)RAND_MAX - 0.5);
		switch (units) {
		case 1: c = c * 9 / 5 + 32; break;
		case 2: c = c + 273.15; break;
		case 3: c = (c + 273.15) * 9 / 5; break;
		}
		temp[i] = (float)c;
	}
	if (overflow_flags)
		*overflow_flags = 0;
	last_error = ERROR_OK;
	return 1;
}
