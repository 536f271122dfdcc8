/*
 * Numeric type codes returned by GetTypeCode and written into message headers, as RawFileHeader
 * does with FileHeader. Values are grouped by leading hex digit into 0x1000, 0x2000 and 0x3000
 * ranges, and a new member needs a value not already taken.
 */
using System;

namespace DraleTra
{
    public enum MessageCode : UInt32
    {
        Identity                = 0x1000,
        PrepareRecording        = 0x1001,
        StartRecording          = 0x1002,
        EndOfData               = 0x1003,
        StopRecording           = 0x1004,
        DrsHeader               = 0x1008,
        StartOfData             = 0x1009,

        IdentityResponse        = 0x2000,

        FilePath                = 0x2101,
        FileName                = 0x2102,

        Dmi                     = 0x2140,
        Gps                     = 0x2150,

        FileHeader              = 0x3000,
        LwdHeader               = 0x3010,
        LwdStation              = 0x3011,
        RwdPerformanceCounters  = 0x3020,
        GocatorRawData          = 0x3021,
        GocatorRawDataLineInfo  = 0x3022,
        FwdData                 = 0x3030,
        RwdGyro                 = 0x3031,
        FwdCal2                 = 0x3032,
        RwdDaq9110              = 0x3033,
        RwdDaq9110DualGyro      = 0x3034
    }
}
