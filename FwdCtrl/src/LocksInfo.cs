/*
 * Lock state: current and previous extend commands for the upper and lower locks, plus the two
 * lock angles.
 */
namespace Applets
{
    public class LocksInfo {
        public double WeightLocksAngle;
        public double PlateLocksAngle;

        public bool UpperLocks_extend;
        public bool LowerLocks_extend;

        public bool Last_UpperLocks_extend;
        public bool Last_LowerLocks_extend;
    }
}
