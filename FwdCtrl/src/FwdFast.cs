namespace Applets
{
    /// <summary>
    /// Live state of the FWD controller shared by the applet, the master, the display and the
    /// debug panel: the pending command, the operation in progress, the state, the error, the
    /// drop heights and the latest sensor snapshot. A negative drop height means none was set.
    /// </summary>
    public static class FwdFast
    {
        public static FwdState Command = FwdState.None;
        public static FwdState Operation = FwdState.Idle;
        public static FwdState LastOperation = FwdState.None;
        public static FwdState AfterDropState = FwdState.MoveToDropHeight;
        public static FwdState State = FwdState.None;
        public static FwdErrorNumber Error = FwdErrorNumber.None;

        public static NumericMilliMeter DropHeight = new NumericMilliMeter(-1);
        public static NumericMilliMeter NextDropHeight = new NumericMilliMeter(-1);
        public static NumericMilliMeter Position = new NumericMilliMeter(0);

        public static FwdFastSensors Sensors;
        public static bool CP15InfoReceived = false;
        public static bool Connected = false;

        public static event SensorChangeEventHandler SensorChangeEvent;

        /// <summary>
        /// Stores the snapshot and returns true when it differs from the previous one; a change is
        /// also raised as SensorChangeEvent.
        /// </summary>
        public static bool UpdateSensors(FwdFastSensors sensors)
        {
            FwdFastSensors previous = Sensors;
            Sensors = sensors;
            if (previous != null && previous.ToString() == sensors.ToString())
                return false;
            if (SensorChangeEvent != null)
                SensorChangeEvent(previous, sensors);
            return true;
        }
    }
}
