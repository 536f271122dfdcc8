using System.Runtime.InteropServices;

namespace Applets
{
    /// <summary>
    /// Road section taken from the library queue
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sLcmsRoadSectionData
    {
        public int iSectionId;                          // Section number within the survey, from 0
    };
}
