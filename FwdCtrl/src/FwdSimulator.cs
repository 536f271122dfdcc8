/*
 * Simulates the heights of a weight and a plate moved by the drive, so the ISensors checks can be
 * answered without hardware. Locked records what holds the stack. With the plate on its locks or
 * the ground, the weight rides at plate height plus plateSize plus drive position. With the weight
 * on its locks, the plate hangs below it. Calculate must run after each drive position change: it
 * reads lock commands from master, switches the support when a height crosses a lock level, and
 * saves the heights for the next call. The sensor methods derive their answers from these heights
 * and the lock commands.
 */
namespace Applets
{
    public class FwdSimulator : ISensors
    {
        Master master;
        public FwdSimulatorLocked Locked;
        public double WeightHeight;
        public double PlateHeight;
        private double lastWeightHeight;
        private double lastPlateHeight;
        /// <summary>
        /// ground is the plate's rest height, blHeight the level the plate is tested against for
        /// the lower locks, and wlHeight the level the weight is tested against for the upper
        /// locks.
        /// </summary>
        private const int plateSizeWithoutTopFrame = 250;
        private const int ground = 300;
        private const int blHeight = 770;
        private const int wlHeight = 890;
        private const int plateSize = 265;
        private const int bufferSize = 70;

        private double lastPos = 0;
        private bool parked = true;

        /// <summary>
        /// Sets heights, lock commands and Locked to match the start state. It copies the commands
        /// into the Last_ fields, sets each angle to 0 if extended or 90 if retracted, and primes
        /// the last heights so the first Calculate compares against the start position.
        /// </summary>
        public FwdSimulator(Master master, FwdSimulatorInitialState initialState, LocksInfo locksInfo)
        {
            this.master = master;
            lastPos = 0;
            switch (initialState)
            {
                // The plate is held at 520 and the weight rests on it at 520+265=785, which is
                // within the trigger range.
                case FwdSimulatorInitialState.TriggerOnAndPlateLocked:
                    PlateHeight = 520;
                    WeightHeight = PlateHeight + plateSize;
                    locksInfo.LowerLocks_extend = true;
                    locksInfo.UpperLocks_extend = false;
                    Locked = FwdSimulatorLocked.PlateLock;
                    break;
                // The weight is held at 820 and the plate at 520. This gives a gap of
                // 820-520-265=35, above the trigger limit of 12, so the trigger is off.
                case FwdSimulatorInitialState.WeightAndPlateLocked:
                    PlateHeight = 520;
                    WeightHeight = 820;
                    locksInfo.LowerLocks_extend = true;
                    locksInfo.UpperLocks_extend = true;
                    Locked = FwdSimulatorLocked.PlateLock;
                    break;
                case FwdSimulatorInitialState.WeightLocked:
                    PlateHeight = ground;
                    WeightHeight = 820;
                    locksInfo.LowerLocks_extend = false;
                    locksInfo.UpperLocks_extend = true;
                    Locked = FwdSimulatorLocked.WeightLocks;
                    break;
                case FwdSimulatorInitialState.TriggerOn:
                    PlateHeight = ground;
                    WeightHeight = PlateHeight + plateSize;
                    locksInfo.LowerLocks_extend = false;
                    locksInfo.UpperLocks_extend = false;
                    Locked = FwdSimulatorLocked.Ground;
                    break;
            }
            locksInfo.Last_LowerLocks_extend = locksInfo.LowerLocks_extend;
            locksInfo.Last_UpperLocks_extend = locksInfo.UpperLocks_extend;
            locksInfo.WeightLocksAngle = locksInfo.UpperLocks_extend ? 0 : 90;
            locksInfo.PlateLocksAngle = locksInfo.LowerLocks_extend ? 0 : 90;
            lastWeightHeight = WeightHeight;
            lastPlateHeight = PlateHeight;
        }

        public void Calculate()
        {
            var li = master.GetLocksInfo();
            double pos = master.GetDrive().GetPosition();
            ISensors ds = master.GetSensors();

            if (Locked == FwdSimulatorLocked.PlateLock || Locked == FwdSimulatorLocked.Ground)
            {
                // The weight follows the plate. For example, with the plate on the ground at 300
                // and pos 100, the weight is at 300+265+100=665.
                double wlh = lastPlateHeight + plateSize + pos;
                if (li.UpperLocks_extend)
                {
                    // The weight is caught only when it crosses downward this cycle: the last
                    // height plus the buffer must be at least 890 and the new height plus the
                    // buffer below 890. For example, with last 830 and new 810, 900≥890 and
                    // 880<890, so it locks.
                    if ((wlh + bufferSize < wlHeight) && (lastWeightHeight + bufferSize >= wlHeight))
                    {
                        SyvoVio.Logger.I.Write("LOCK WL");
                        Locked = FwdSimulatorLocked.WeightLocks;
                        // Snaps the weight to its locked height and recomputes the plate so that
                        // plate+265+pos still equals 820.
                        WeightHeight = 820;
                        PlateHeight = WeightHeight - pos - plateSize;
                    }
                    else
                        WeightHeight = wlh;
                }
                else
                { 
                    WeightHeight = wlh;
                }
            }
            else if (Locked == FwdSimulatorLocked.WeightLocks)
            {
                // The plate hangs below the locked weight. For example, with the weight at 820 and
                // pos 100, the plate is at 820-100-265=455.
                double plh = lastWeightHeight - pos - plateSize;
                bool lockedPlates = false;
                if (li.LowerLocks_extend)
                {
                    // The plate locks catch only a downward crossing: the plate top (height+250)
                    // was above 770 and the new top falls below it.
                    if ((PlateHeight + plateSizeWithoutTopFrame > blHeight) && (plh + plateSizeWithoutTopFrame < blHeight))
                    {
                        SyvoVio.Logger.I.Write("LOCK PL");
                        Locked = FwdSimulatorLocked.PlateLock;
                        PlateHeight = 520;
                        WeightHeight = PlateHeight + pos + plateSize;
                        lockedPlates = true;
                    }
                    else
                        PlateHeight = plh;
                }

                // This check runs even after a plate-lock catch. If plh is below 300, the ground
                // case wins and the plate is put at 300.
                if (plh < ground)
                {
                    SyvoVio.Logger.I.Write("LOCK Ground");
                    Locked = FwdSimulatorLocked.Ground;
                    PlateHeight = ground;
                    WeightHeight = PlateHeight + pos + plateSize;
                }
                else
                {
                    if(!lockedPlates)
                        PlateHeight = plh;
                }
            }

            // The saved heights are what the next call's crossing tests compare against.
            lastPos = pos;
            lastPlateHeight = PlateHeight;
            lastWeightHeight = WeightHeight;
        }

        /// <summary>
        /// Both weight-lock sensors report the same upper-lock state.
        /// </summary>
        public bool IsWeightLocked1()
        {
            return IsUpperLocksExtended();
        }
        public bool IsWeightLocked2()
        {
            return IsUpperLocksExtended(); 
        }
        public bool IsWeightLocked() 
        {
            return IsUpperLocksExtended() && IsWeightHigh();
        }

        public bool IsWeightUnlocked()
        {
            return !IsWeightHigh() && IsUpperLocksRetracted();
        }
        /// <summary>
        /// True in a window around the upper lock level: l=WeightHeight+70-890 must be in [-5,25),
        /// so the weight is from 815 up to but not including 845. The locked height 820 gives l=0.
        /// </summary>
        public bool IsWeightHigh() 
        {
            double l = WeightHeight + bufferSize - wlHeight;
            return (l >= -5 && l < 25);
        }

        /// <summary>
        /// True when the plate top (height+250) is in [770,795), meaning PlateHeight is from 520 up
        /// to just under 545. The locked height 520 gives exactly 0.
        /// </summary>
        public bool IsPlateHigh()  
        {
            double l = (PlateHeight + plateSizeWithoutTopFrame) - blHeight;
            return (l >= 0 && l < 25);
        }

        public bool IsPlateUnlocked()
        {
            // This uses OR: the plate counts as unlocked when it is outside the lock window or the
            // lower locks are retracted.
            return !IsPlateHigh() || IsLowerLocksRetracted() ;
        }
        public bool IsAnyWeightLocked()
        {
            return IsWeightLocked();
        }
        public bool IsUpperLocksExtended()
        {
            var li = master.GetLocksInfo();
            // With the weight at 820 and the plate at neither rest height (300 or 520), this
            // reports extended whatever the command says.
            if (WeightHeight == 820 && PlateHeight != 300 && PlateHeight != 520)
                return true;

            return li.UpperLocks_extend;
        }
        public bool IsUpperLocksRetracted()
        {
            return !IsUpperLocksExtended();
        }
        public bool IsLowerLocksExtended()
        {
            var li = master.GetLocksInfo();
            return li.LowerLocks_extend;
        }
        public bool IsLowerLocksRetracted()
        {
            return !IsLowerLocksExtended();
        }
        public bool IsPlateLocked()
        {
            return IsPlateHigh() && IsLowerLocksExtended();
        }
        public bool IsAnyPlateLocked()
        {
            return IsPlateLocked();
        }

        public bool IsTriggerON()
        {
            // The trigger is on while the gap WeightHeight-PlateHeight-265 is between -3 and 12.
            // Plate 300 with weight 565 gives 0, which is on.
            double l = WeightHeight - PlateHeight - plateSize;
            return (l >= -3 && l <= 12);
        }

        public bool IsParked() 
        {
            // parked starts true and changes only through SetParked.
            return parked;
        }

        public void SetParked(bool parked) 
        {
            this.parked = parked;
        }
    }
}
