/*
 * Holds a static, process-wide picture of the fast electronics I/O. It covers drive and relay
 * output flags, fan, cool and heat drives, alarm and communication flags, paired sensor flags for
 * plate and weight high, locked and released states, the trigger, the motor usage time, the drop
 * count, and two voltage arrays. The flags start false and the counters start at zero. Readers and
 * writers share these fields directly, with no locking shown.
 */
using System;

namespace Applets {
    public static class FwdFastElectronics {
        /// <summary>
        /// FPIOInputsReceived and News are plain flags; nothing in this class sets or clears them.
        /// </summary>
        public static bool FPIOInputsReceived = false;
        public static bool News = false;
        /// <summary>
        /// The motor usage time starts at zero hours, minutes and seconds.
        /// </summary>
        public static TimeSpan UsageMotor = new TimeSpan(0, 0, 0);
        public static int DropCount = 0;
        public static bool DrivePower = false;
        public static bool SignUpDrive = false;
        public static bool SignDownDrive = false;
        public static bool CDrive = false;
        public static bool DDrive = false;
        public static bool LockWeightDrive = false;
        public static bool ReleasePlateDrive = false;
        public static bool FpioFanDrive = false;
        public static bool XDrive = false;
        public static bool YDrive = false;
        public static bool ZDrive = false;
        public static bool BarUpDrive = false;
        public static bool BarDownDrive = false;
        public static bool FpsMotorMeasCal = false;
        public static bool FpsMainRelayDrive = false;
        public static bool FpsFanDrive = false;
        public static bool FpsCoolDrive = false;
        public static bool FpsHeatDrive = false;
        public static bool FpsAlarm = false;
        public static bool FpsMotorError = false;
        public static bool FpsMotorAlarm = false;
        public static bool FpsCommunication = false;
        public static bool Trigger = false;
        public static bool PlateHigh = false;
        public static bool WeightHigh = false;
        /// <summary>
        /// Each sensor state has two flags, numbered 1 and 2, that are kept separately.
        /// </summary>
        public static bool WeightReleased1 = false;
        public static bool WeightReleased2 = false;
        public static bool PlateReleased1 = false;
        public static bool PlateReleased2 = false;
        public static bool WeightLocked1 = false;
        public static bool WeightLocked2 = false;
        public static bool PlateLocked1 = false;
        public static bool PlateLocked2 = false;
        /// <summary>
        /// Both arrays are created with six entries when the class is initialized, so valid indexes
        /// are 0 to 5.
        /// </summary>
        public static NumericVoltage[] FpioVoltages = Util.InitializeArray<NumericVoltage>(6);
        public static NumericVoltage[] FdacVoltages = Util.InitializeArray<NumericVoltage>(6);
    }
}
