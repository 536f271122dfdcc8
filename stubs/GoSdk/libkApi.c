/*
 * Stand-in for the laser profilers' sensor SDK runtime (kApi.dll), beside the simulated sensors of
 * libGoSdk.c: IPv4 address parsing and the fields of a packed version number.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

enum { kOK = 1, kERROR_PARAMETER = -997 };

/* C#: Address */
typedef struct { int32_t version; uint8_t address[16]; } kIpAddress;

int kIpAddress_Parse(kIpAddress *address, const char *text)
{
	unsigned b[4];
	char rest;
	if (!address || !text || sscanf(text, "%u.%u.%u.%u%c", &b[0], &b[1], &b[2], &b[3], &rest) != 4
		|| b[0] > 255 || b[1] > 255 || b[2] > 255 || b[3] > 255)
		return kERROR_PARAMETER;
	memset(address, 0, sizeof *address);
	address->version = 4;
	for (int i = 0; i < 4; i++)
		address->address[i] = (uint8_t)b[i];
	return kOK;
}

uint8_t kVersion_Major(uint32_t v) { return v >> 24; }
uint8_t kVersion_Minor(uint32_t v) { return (v >> 16) & 0xff; }
