using System.Runtime.InteropServices;

namespace Applets
{
    /// <summary>
    /// Lcms acquisition counters of one sensor
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sLcmsSensorAcquiStatus
    {
        public uint uiMissedProfiles;                   // Profiles the sensor could not take
        public uint uiProfileCount;                     // Profiles taken
        public uint uiRoadSectionCount;                 // Road sections completed
        public uint uiMissedRoadSections;               // Road sections lost from the queue
    };
}
