namespace Applets
{    
    /// <summary>
    /// Read-only view of the machine's lock, plate, weight, trigger and park sensors.
    /// </summary>
    public interface ISensors
    {
        /// <summary>
        /// Signal from Output line 2 in SB33-3341
        /// </summary>
        bool IsWeightLocked1();
        /// <summary>
        /// Signal from Output line 3 in SB33-3341
        /// </summary>
        bool IsWeightLocked2();
        /// <summary>
        /// Combined lock reading, alongside the single-line readings IsWeightLocked1 and
        /// IsWeightLocked2.
        /// </summary>
        bool IsWeightLocked();
        bool IsWeightUnlocked();
        /// <summary>
        /// Separate from IsWeightLocked, giving a combined lock reading beside the single-line
        /// ones.
        /// </summary>
        bool IsAnyWeightLocked();
        bool IsWeightHigh();
        bool IsPlateHigh();
        bool IsUpperLocksExtended();
        bool IsUpperLocksRetracted();
        bool IsLowerLocksExtended();
        bool IsLowerLocksRetracted();
        bool IsPlateLocked();
        bool IsPlateUnlocked();
        /// <summary>
        /// Signal from Output line 4 in SB33-3341.
        /// </summary>
        bool IsAnyPlateLocked();
        bool IsTriggerON();
        bool IsParked();

    }
    
    /// <summary>
    /// Receives the sensor snapshots from before and after a change, so handlers can detect edges.
    /// </summary>
    public delegate void SensorChangeEventHandler(FwdFastSensors previousSensors, FwdFastSensors currentSensors);
}
