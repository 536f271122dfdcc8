/*
 * Declares three enum values: WeightLocks is 0, PlateLock 1, Ground 2.
 */
namespace Applets
{
    public enum FwdSimulatorLocked
    {
        WeightLocks,               
        PlateLock,
        Ground
    }
    
}
