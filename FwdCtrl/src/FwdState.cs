/*
 * Declares one enum of states with no explicit values, so each member's number is its position
 * counted from 0 in declaration order. Most members with a prefix and underscore follow an
 * unprefixed member of similar name, but a few are declared apart from that group.
 */
namespace Applets
{
    public enum FwdState
    {
        /// <summary>
        /// None is 0, so a FwdState field or default(FwdState) that was never assigned reads as
        /// None.
        /// </summary>
        None,
        
        NotHomed,
        NotReady,
        Connecting,
        Initializing,
        ConnectToDrive,
        CoolDown,
        Cooling,
        Error,
        ErrorHandling,
        ErrorCheckPlateLocked,
        Stop,
        Homing,
        DoHoming,
        MoveUpAfterHomingToGetMass,
        MoveBackAfterHoming,
        RemovePowerAfterBadHoming,
        SetZeroPosition,
        MoveUntilTrigger,
        MovingUntilTrigger,
        MovingUntilNoTrigger,
        MoveUntilPlateCheckingForce,
        MoveUntilLocksCheckingForce,        
        MoveUntilLocksCheckingForceBadHoming,
        /// <summary>
        /// Idle is 24. Adding, removing or reordering any member above it shifts its number and
        /// every later number, which changes any integer that was stored or cast from a state.
        /// </summary>
        Idle,
        MoveWeight,
        MW_Moving,
        MoveToDropHeight,
        MTDH_MovingToDropHeight,   
        MovingToDropHeightAndDrop,
        /// <summary>
        /// Start drop from ZERO position
        /// </summary>
        SB_MoveToZero,
        Drop,
        Dropping,
        DroppingFast,
        /// <summary>
        /// Set new drop height
        /// </summary>
        SetHeight,
        SetWeightOnLocks,
        RemoveWeightFromLocks,
        TransportPosition,
        /// <summary>
        /// Move Up to ZERO and wait for Plate High ON, then goto TransportPosition.
        /// </summary>
        TP_WaitForPHOnAgain,
        ReadyForDrop,
        RFD_WaitForTriggerOff,
        MoveHome,
        MH_MoveDownDrop,
        MH_Movingdown,
        MH_Waitfortrigger,
        MH_UntilPlateCheckingForce,
        LowerPlate,
        LockWeight,
        LW_MoveWeightUpFast,
        LW_WaitForULExtended,
        LW_WaitExtraForULExtended,
        LW_ExtendWL,
        LW_MovingDown,
        LW_WaitForWeightHighOn,
        LW_WeightHighOn,
        LW_WHSensorBroken,
        LW_LowerToLocks,
        WeightOnLocks,
        WeightOnLocksAfterError,
        /// <summary>
        /// LW_LoweringToLocks is declared after WeightOnLocksAfterError rather than beside
        /// LW_LowerToLocks, so it is 59 while LW_LowerToLocks is 56.
        /// </summary>
        LW_LoweringToLocks, 
        LW_WaitingForLocksWHBroken,
        /// <summary>
        /// Weight locking sequence when oscillation master
        /// </summary>
        LW_LoweringToLocksWhenPH,
        UnlockWeight,
        UW_MovingUp,
        UW_RetractWL,
        UW_WaitForUpperLocksRetracted,
        /// <summary>
        /// LW_MoveBackToWH sits among the UW_ members as 66, just before LockPlate at 67.
        /// </summary>
        LW_MoveBackToWH,
        LockPlate,
        LP_LowerWeightSlow,
        LP_MovePlateUpFast,
        LP_MovePlateUp,
        LP_PlateReleasedOff,
        LP_WaitForPlateReleasedOff,
        LP_WaitForPHAfterPlateReleasedOff,
        LP_PlateHighOn,
        LP_MovePlateBelowLocks,
        LP_MovePlateUpAfterError,
        LP_MovePlateDownAfterError,
        LP_MovePlateUpAfterErrorPassiveLocks,
        LP_MovePlateToLocksAfterError,
        UnlockPlate,
        UP_LowerWeightSlow,
        UP_MovePlateUp,
        UP_WaitForPHNotActivated,
        UP_RetractLowerLocks,
        UP_WaitForPlateReleased,
        UP_MovePlateDown,
        UP_ExtendLowerLocks,
        UP_MoveWeightAboveUpperLocks,
        UP_CheckPR,
            
        RaisePlate,
        Pause,
        Resettle,
        RS_LiftPlate,
        RS_LiftPlateMoving,
        /// <summary>
        /// RS_LowerPlate is the last member, 95, which gives 96 members in all. The semicolon after
        /// the closing brace is allowed in C# and has no effect.
        /// </summary>
        RS_LowerPlate

    };
}
