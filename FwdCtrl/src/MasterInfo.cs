/*
 * Data holders. MasterInfo bundles state, lock and drive info, the last error text, the drop count
 * and flags. TransitionInfo collects the count, minimum, maximum and total of a series of time
 * spans.
 */
using System;

namespace Applets
{
    //Info we would like to know about FWD master thread
    public class MasterInfo {
        public FwdState State;
        public LocksInfo LocksInfo;
        public NorlavikDriveInfo DriveInfo;
        public String LastErrorText;
        public ulong DropCount;
        public FwdErrorNumber FwdError = FwdErrorNumber.NoError;
		public bool TooHot = false;
        public bool ShrpMode = false;
    }

    class TransitionInfo
    {
        public int Count;
        public TimeSpan Min;
        public TimeSpan Max;
        public TimeSpan Sum;
        /// <summary>
        /// Starts from the first sample, so Min and Max begin at a real value rather than zero.
        /// </summary>
        public TransitionInfo(TimeSpan delta)
        {
            Count = 1;
            Min = Max = Sum = delta;
        }
        /// <summary>
        /// For example, samples of 2s, 5s and 3s give Count 3, Min 2s, Max 5s and Sum 10s, so the
        /// mean is Sum/Count, about 3.33s.
        /// </summary>
        public void Add(TimeSpan elapsed)
        {
            ++Count;
            if (elapsed < Min)
            {
                Min = elapsed;
            }
            if (elapsed > Max)
            {
                Max = elapsed;
            }
            Sum += elapsed;
        }
    }
}
