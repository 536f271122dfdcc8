/*
 * Declares four enum values, numbered 0 to 3 in declaration order.
 */
namespace Applets
{
    public enum FwdSimulatorInitialState
    {
        TriggerOnAndPlateLocked,               
        WeightAndPlateLocked,
        WeightLocked,   
        TriggerOn
    }    
}
