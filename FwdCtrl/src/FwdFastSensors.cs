namespace Applets
{
    /// <summary>
    /// Sensor snapshot from the electronics' inputs: weight high, the two weight-lock released
    /// inputs, plate high, the plate-lock released input, the trigger and the parked signal. The
    /// lock, plate and weight readings are derived from these as the simulator derives them from
    /// its heights.
    /// </summary>
    public class FwdFastSensors : ISensors
    {
        bool weightHigh;
        bool weightReleased1;
        bool weightReleased2;
        bool plateHigh;
        bool plateReleased1;
        bool trigger;

        public bool Parked;

        public FwdFastSensors(bool weightHigh, bool weightReleased1, bool weightReleased2, bool plateHigh, bool plateReleased1, bool trigger, bool parked)
        {
            this.weightHigh = weightHigh;
            this.weightReleased1 = weightReleased1;
            this.weightReleased2 = weightReleased2;
            this.plateHigh = plateHigh;
            this.plateReleased1 = plateReleased1;
            this.trigger = trigger;
            Parked = parked;
        }

        /// <summary>
        /// Lock readings are stored inverted as released flags, so IsWeightLocked1 and
        /// IsWeightLocked2 return what the source gave. The plate's released flag comes from
        /// IsLowerLocksRetracted.
        /// </summary>
        public FwdFastSensors(ISensors sensors)
            : this(sensors.IsWeightHigh(), !sensors.IsWeightLocked1(), !sensors.IsWeightLocked2(), sensors.IsPlateHigh(),
                  sensors.IsLowerLocksRetracted(), sensors.IsTriggerON(), sensors.IsParked())
        {
        }

        public bool IsWeightLocked1() { return !weightReleased1; }
        public bool IsWeightLocked2() { return !weightReleased2; }
        /// <summary>
        /// With one upper lock extended and the other retracted, the weight is neither locked nor
        /// unlocked.
        /// </summary>
        public bool IsWeightLocked() { return IsUpperLocksExtended() && IsWeightHigh(); }
        public bool IsWeightUnlocked() { return !IsWeightHigh() && IsUpperLocksRetracted(); }
        public bool IsAnyWeightLocked() { return IsWeightLocked1() || IsWeightLocked2(); }
        public bool IsWeightHigh() { return weightHigh; }
        public bool IsPlateHigh() { return plateHigh; }
        public bool IsUpperLocksExtended() { return !weightReleased1 && !weightReleased2; }
        public bool IsUpperLocksRetracted() { return weightReleased1 && weightReleased2; }
        public bool IsLowerLocksExtended() { return !plateReleased1; }
        public bool IsLowerLocksRetracted() { return plateReleased1; }
        public bool IsPlateLocked() { return IsPlateHigh() && IsLowerLocksExtended(); }
        /// <summary>
        /// This is always the exact opposite of IsPlateLocked. A low plate counts as unlocked even
        /// with its lock extended.
        /// </summary>
        public bool IsPlateUnlocked() { return !IsPlateHigh() || IsLowerLocksRetracted(); }
        /// <summary>
        /// There is only one plate lock input, so this is the same as IsPlateLocked.
        /// </summary>
        public bool IsAnyPlateLocked() { return IsPlateLocked(); }
        public bool IsTriggerON() { return trigger; }
        public bool IsParked() { return Parked; }

        public override string ToString()
        {
            // Flags print as 1 or 0 in constructor order, for example "WH=1 WR1=0 WR2=0 PH=0 PR1=1
            // TR=0 Parked=0".
            return string.Format("WH={0} WR1={1} WR2={2} PH={3} PR1={4} TR={5} Parked={6}",
                B(weightHigh), B(weightReleased1), B(weightReleased2), B(plateHigh), B(plateReleased1), B(trigger), B(Parked));
        }

        static int B(bool b) { return b ? 1 : 0; }
    }
}
