/*
 * Declares the numeric codes used with the device: error numbers, status and command codes, model
 * and electronics kinds, the source a device is reached through, and angle display formats.
 * Several enums give more than one name to the same value, so ToString on such a value may return
 * any of its names, and code should compare by value rather than by name text.
 */
namespace Applets
{
    /// <summary>
    /// Numeric codes reported by the device; the values must stay as they are.
    /// </summary>
    public enum FwdErrorNumber
    {
        ErrorNone = 0,
        ErrorCommandFault = 621,
        ErrorDriveNotAvailable = 711,
        ErrorDriveNotReady = 712,
        ErrorOverCurrent = 715,
        ErrorMotorI2T = 716,
        ErrorControllerI2T = 717,
        ErrorOverVoltage = 718,
        ErrorUnderVoltage = 719,
        ErrorWeightReleased1 = 748,
        ErrorWeightNotReleased1 = 749,
        ErrorWeightReleased2 = 750,
        ErrorWeightNotReleased2 = 751,
        ErrorPHActivated = 752,
        ErrorPHNotActivated = 753,
        ErrorTGandWHActivated = 754,
        ErrorTGandWHNotActivated = 755,
        ErrorWHActivated = 756,
        ErrorWHNotActivated = 757,
        ErrorTriggerON = 758,
        ErrorTriggerOFF = 759,
        ErrorNotParked = 760,
        ErrorPlateReleased1 = 762,
        ErrorPlateNotReleased1 = 763,
        ErrorPlateReleased2 = 764,
        ErrorPlateNotReleased2 = 765,
        ErrorPlateNotRetained = 773,
        ErrorPlateRetained = 774,
        ErrorEncoder = 780,
        ErrorHomingNotPossible = 781,
        ErrorSafetyRelay = 782,
        ErrorInrushPSupply = 783,
        ErrorWeightReleased = 791,
        ErrorWeightNotReleased = 792,
        ErrorPlateReleased = 793,
        ErrorPlateNotReleased = 794,
        ErrorEarlyWeightHigh = 795,
        ErrorEarlyPlateLow = 797,
        ErrorMotorTemperatureSensor = 798,
        ErrorInternalError = 998,
        ErrorCommandNotAllowed = 999,
        /// <summary>
        /// None, NoError and err_623_OK are all aliases of 0, so they compare equal to ErrorNone.
        /// err_623_ERROR (623) sits between the explicit device codes.
        /// </summary>
        None = ErrorNone,
        NoError = ErrorNone,
        err_623_OK = ErrorNone,
        err_623_ERROR = 623,
        /// <summary>
        /// These three aliases reuse existing codes rather than adding new ones: PlateNotHigh is
        /// 753, TriggerShouldBeON is 759 and InternalErrorInHandleCommand is 998.
        /// </summary>
        PlateNotHigh = ErrorPHNotActivated,
        TriggerShouldBeON = ErrorTriggerOFF,
        InternalErrorInHandleCommand = ErrorInternalError,
        /// <summary>
        /// From here on, values count up by one without explicit numbers, so UnlockWeightFailed is
        /// 801, err_cr285_sysFault is 804, err_sp5230_missingTrigger is 821 and
        /// err_qualelia_unableUnlockWeight is 829. Inserting or reordering a member renumbers every
        /// member after it. The range 800 to 829 stays clear of the explicit codes, which jump from
        /// 798 to 998.
        /// </summary>
        PlateLockFailed = 800,
        UnlockWeightFailed,
        LockWeightFailed,
        AutomaticLockLowerFailed,
        err_cr285_sysFault,
        err_cr285_drive,
        err_cr285_motorError,
        err_cr285_clutchError,
        err_cr285_clutch_failure,
        err_cr285_overspeed,
        err_cr285_emergStopError,
        err_cr285_trackingError,
        err_cr285_posRangeError,
        err_cr285_homingError,
        err_cr285_notInAngle,
        err_cr285_lockingWrong,
        err_cr285_platelockwrong,
        err_cr285_platehighwrong,
        err_cr285_unexpected_LockFailure,
        err_cr285_notAllLockingPositionsOpen,
        err_cr285_notAllSerialsOpen,
        err_sp5230_missingTrigger,
        err_sp5230_unexpTrig,
        err_sp5230_inputProblem,
        err_sp5230_notHomed,
        err_sp5230_weightHighActive,
        err_sp5230_weightHighNotActive,
        err_qualelia_weightHigh,
        err_qualelia_weightHighTooEarly,
        err_qualelia_unableUnlockWeight,
    }

    public enum FwdStatus
    {
        /// <summary>
        /// Numbers identify device states; Error is 0, so a default value reads as Error.
        /// </summary>
        Error = 0,
        Idle = 1,
        /// <summary>
        /// FwdCommand.None and FwdErrorNumber.None are 0, but FwdStatus.None is 2, so None cannot
        /// be compared by number across these enums.
        /// </summary>
        None = 2,
        NotHomed = 3,
        NotReady = 4,
        Initializing = 5,
        Connecting = 6,
        Homing = 7,
        LowerPlate = 8,
        Drop = 9,
        RaiseWeight = 10,
        SetHeight = 11,
        RaisePlate = 12,
        Stop = 13,
        LockWeight = 14,
        UnlockWeight = 15,
        LockPlate = 16,
        UnlockPlate = 17,
        MoveWeight = 18,
        MoveHome=19,
    };

    public enum FwdCommand
    {
        /// <summary>
        /// Command codes are numbered separately from FwdStatus, so a shared name such as Drop has
        /// a different value in each.
        /// </summary>
        None = 0,
        Homing = 1,
        LowerPlate = 2,
        Drop = 3,
        SetHeight = 4,
        RaisePlate = 5,
        Stop = 6,
        LockWeight = 7,
        UnlockWeight = 8,
        SetWeightOnLocks = 9,
        RemoveWeightFromLocks = 10,
        LockPlate = 11,
        UnlockPlate = 12,
        MoveWeight = 13,
        MoveHome=14,
    }

    public enum FwdModel
    {
        /// <summary>
        /// Simulated is 0 here and in FwdElectronics, so a default or uninitialized value of either
        /// enum selects the simulated variant.
        /// </summary>
        Simulated = 0,
        Hydraulic = 1,
        FastFWD = 2,
        FastHwd = 3,
    }

    public enum FwdElectronics
    {
        /// <summary>
        /// Matches FwdModel.Simulated at 0.
        /// </summary>
        Simulated = 0,
        CP15 = 1,
        CP15F = 2,
        FPIO = 3
    }

    /// <summary>
    /// Names share values, so 0 means Local, Fwd, Processor9000 and Deflector2mm alike; a value's
    /// ToString may return any of them, and switching on two names with the same value does not
    /// compile.
    /// </summary>
    public enum DeviceSource
    {
        /// <summary>
        /// The two negative values sit apart from every real source. default(DeviceSource) is 0,
        /// which is Local rather than Undefined.
        /// </summary>
        None = -2,
        Undefined = -1,
        Local = 0,
        Processor9000 = 0,
        Fwd = 0,
        Deflector2mm = 0,
        Embedded = 1,
        ProcessorCP15 = 1,
        Hwd = 1,
        Deflector100mil = 1,
        Server = 2,
        ProcessorFast = 2,
        SerialPort = 3,
        TcpPort = 4,
        Simulated = 5,
    };

    public enum DegreeUnits
    {
        /// <summary>
        /// Numbered 0, 1 and 2 in declaration order, so degrees is the default.
        /// </summary>
        degrees,
        degreesminutes,
        degreesminutesseconds
    }

}
