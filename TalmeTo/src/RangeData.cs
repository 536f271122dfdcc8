/*
 * Option enums for outlier filtering method, reason a result is invalid, and storage format.
 */
using SyvoVio;
using WeldaRel;

namespace TalmeTo
{
    public enum FilterOutliers
    {
        /// <summary>
        /// Values start at 1, so a default zero FilterOutliers matches no member.
        /// </summary>
        None = 1,
        RegressionBinningMedian = 2,
        RANSAC = 3,
        RegressionBinningMad = 4,
        Linear = 5
    }

    public enum InvalidReason
    {
        /// <summary>
        /// OK is zero, so a default InvalidReason reads as valid.
        /// </summary>
        OK = 0,
        NotSynced = 1,
        EmptyBin = 2,
        ConfigError = 3,
        NccMaxIsNAN = 4,
        InvalidTemplateArea = 5,
        InvalidSearchArea = 6,
        BinningLength = 7
    }

    public enum StorageFormat
    {
        OldFormat = 0,
        NativeInt16 = 1
    }
}
