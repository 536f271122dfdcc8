/*
 * Holds the FWD machine's state in static fields shared across the process: model and electronics
 * kind, the pending command, settle and raise flags, targets, job counters, status, error,
 * hydraulic and weight timings, position, and drive and motor heat flags. There are no methods,
 * and nothing here coordinates access to these fields. Model and Electronics start as Simulated.
 */
namespace Applets {
    public static class FwdDevice {
        public static FwdModel Model = FwdModel.Simulated;
        public static FwdElectronics Electronics = FwdElectronics.Simulated;
        public static FwdCommand FwdCommand = FwdCommand.None;
        public static bool ResettleFlag = false;
        public static bool RaisePlateFlag = false;
        /// <summary>
        /// Target and NextTarget both start at -10 rather than zero.
        /// </summary>
        public static double Target = -10;
        public static double NextTarget = -10;
        public static int JobNumber = 0;
        public static FwdStatus FwdStatus = FwdStatus.None;
        public static FwdErrorNumber Error = FwdErrorNumber.ErrorNone;
        public static int JobInProgress = 0;
        public static int JobDone = 0;
        public static int HydLapse = 0;
        public static int RWActualHeight = 0;
        public static int RWExtendTime = 0;
        public static int WH1Time = 0;
        public static int WH2Time = 0;
        public static int WH3Time = 0;
        public static int WH4Time = 0;
        public static NumericMilliMeter Position = new NumericMilliMeter(0.0, double.MinValue, double.MaxValue);
        public static bool DriveHot = false;
        public static bool MotorHot = false;
    }
}
