/*
 * Runs the per-tick body of the state machine: one switch on the current state, called from
 * HandleTick with that tick's MasterInfo. Each case reads sensors, drive position, the busy flag
 * and force, may issue drive and lock commands, and calls SetState to move on. Nothing loops
 * inside a tick; waits are early returns until the drive is idle or CurrentStateTimeSpan passes a
 * threshold. Multi-step sequences end by jumping to the After* continuation states that
 * RaisePlate, LowerPlate, Resettle and the error paths set beforehand. Error paths usually record
 * the fault with SetErrorInfo, then steer the hardware to a known position through those sequences
 * before stopping in Error.
 */
using System;
using System.Diagnostics;


namespace Applets
{
  public partial class Master
  {
    /// <summary>
    /// Drive position taken when a force-checked descent starts; the homing and lowering-to-locks
    /// states compare the current position with it to limit travel, and in simulation to stand in
    /// for contact.
    /// </summary>
    public double PositionWhenTriggerOnCheckingForce;

    /// <summary>
    /// Uses info for force, power, temperature and lock snapshot values, and queries the drive
    /// directly for position, busy state and mass.
    /// </summary>
    private void HandleTickEvent(MasterInfo info)
    {
      switch (state)
      {
        #region Homing

        // Homing, Idle, NotReady and NotHomed are resting states; nothing happens until
        // HandleCommand moves the machine.
        case FwdState.Homing:
          break;

        case FwdState.Idle:
          break;

        case FwdState.NotReady:
          break;

        case FwdState.NotHomed:
          break;

        case FwdState.Connecting:
          // Waits until FwdFast reports CP15 info. In real mode it then sets lock commands from
          // the sensors; in both modes it sets the lock angles and goes to NotHomed.
          if (FwdFast.CP15InfoReceived == false)
            return;
          if (fwdSimulator == null)
          {
            // initialize lock positions
            if (IsWeightHigh()) Send_WeightLocks(true);
            else Send_WeightLocks(false);

            // Send_PlateLocks(true) runs after the sensor read. LowerLocks_extend therefore ends
            // up true, and the value read becomes Last_LowerLocks_extend; the upper-locks value
            // stays as read.
            locksInfo.UpperLocks_extend = IsUpperLocksExtended();
            locksInfo.LowerLocks_extend = IsLowerLocksExtended();
            Send_PlateLocks(true);
          }
          // Angles follow the commanded positions: 0° when extended, 90° when retracted.
          locksInfo.WeightLocksAngle = locksInfo.UpperLocks_extend ? 0 : 90;
          locksInfo.PlateLocksAngle = locksInfo.LowerLocks_extend ? 0 : 90;

          SetState(FwdState.NotHomed);
          break;

        case FwdState.ConnectToDrive:
          // Retries at most once every 10 s. A failed attempt resets stateTime directly to start
          // the next 10 s wait and reports a system fault. A successful one continues at velocity
          // 1 and acceleration 20 in NotHomed.
          if (CurrentStateTimeSpan().TotalSeconds < 10) return;
          if (ConnectToDrive())
          {
            SetState(FwdState.NotHomed);
            drive.SetVelocity(1);
            drive.SetAcceleration(20);
          }
          else
          {
            stateTime = DateTime.Now;
            FwdCtrlApplet.Send_DriveError(FwdDevice.JobDone, FwdErrorNumber.err_cr285_sysFault);
          }
          break;

        case FwdState.Initializing:
          {
            // Powers on if needed, refreshes shrpMode from the test setup name, starts drive
            // homing and retracts the weight locks while homing runs.
            if (!info.DriveInfo.IsPowerOn)
              GetDrive().PowerOn();

            shrpMode = Messages.MessageData.TestSetupName.StartsWith("SHRP") || Messages.MessageData.TestSetupName.StartsWith("PrEN");
            SyvoVio.Logger.I.WriteDebug("shrpmode: {0}", shrpMode);

            drive.DoHoming();
            SetState(FwdState.DoHoming);

            Send_WeightLocks(false);
            break;
          }

        case FwdState.DoHoming:
          {
            // After homing finishes, moves up slowly (velocity 0.5, acceleration 5): 5 mm, or 25
            // mm when weight-high is on, before measuring the mass.
            if (drive.IsBusy()) return;

            drive.SetVelocity(0.5);
            drive.SetAcceleration(5);

            if (!IsWeightHigh())
            {
              drive.MoveTo(drive.GetPosition() + 5);
            }
            else
            {
              drive.MoveTo(drive.GetPosition() + 25);
            }

            SetState(FwdState.MoveUpAfterHomingToGetMass);

            break;
          }

        case FwdState.MoveUpAfterHomingToGetMass:
          if (drive.IsBusy()) return;

          // The mass is measured once the move ends. Later steps compare GetWeightsMass() against
          // 100 to choose targets and shortcuts.
          drive.SetWeightsMass();

          SetState(FwdState.MoveBackAfterHoming);
          break;

        case FwdState.MoveBackAfterHoming:
          {

            // Chooses how to find the trigger from the plate condition (locked, plate-high only,
            // free) and from whether the upper locks retracted. With locks retracted and no
            // trigger, it drives down (to -200, or -325 with a free plate) in MovingUntilTrigger.
            // With the trigger already on, it first moves up twice DistanceFromTriggerToPlate to
            // clear it. Locks not retracted are re-extended, and the weight is lowered with a
            // force check.
            if (IsPlateLocked())
            {
              if (IsUpperLocksRetracted())
              {
                if (!IsTriggerON())
                {
                  SetState(FwdState.MovingUntilTrigger);
                  drive.MoveTo(-200);
                }
                else
                {
                  drive.MoveTo(drive.GetPosition() + Constants.DistanceFromTriggerToPlate * 2);
                  SetState(FwdState.MovingUntilNoTrigger);
                }
              }
              else
              {
                SyvoVio.Logger.I.WriteDebug("One or both UpperLocks failed to retract. The plate is Locked");
                Send_WeightLocks(true);
                drive.MoveTo(-100);
                SetState(FwdState.MoveUntilLocksCheckingForceBadHoming);
              }
            }
            else
            {
              if (IsPlateHigh())
              {
                // Records the fault but carries on, so the following moves still bring the weight
                // to a known position.
                SetErrorInfo("PH ON but PR also ON. One of them is not working properly, most likely only one of the locks is extended. Other wise the plate is hanging. We will try to move things to safety", FwdErrorNumber.err_cr285_notInAngle);

                if (IsUpperLocksRetracted())
                {
                  if (!IsTriggerON())
                  {
                    SetState(FwdState.MovingUntilTrigger);
                    drive.MoveTo(-200);
                  }
                  else
                  {
                    // Trigger already on: goes straight to the slow (0.1) force-checked descent of
                    // up to 150 mm that searches for the plate, recording the start position.
                    SetState(FwdState.MoveUntilPlateCheckingForce);
                    drive.SetVelocity(0.1);
                    drive.MoveTo(drive.GetPosition() - 150);
                    PositionWhenTriggerOnCheckingForce = drive.GetPosition();
                    SyvoVio.Logger.I.WriteDebug("Force is : {0}", info.DriveInfo.getForce);
                  }
                }
                else
                {
                  SyvoVio.Logger.I.WriteDebug("One or both UpperLocks failed to retract. The plate is not Locked");
                  Send_WeightLocks(true);
                  drive.MoveTo(-100);
                  SetState(FwdState.MoveUntilLocksCheckingForceBadHoming);
                }

              }
              else
              {
                // A free plate gets its locks extended before the search starts.
                Send_PlateLocks(true);

                if (IsUpperLocksRetracted())
                {
                  
                  if (!IsTriggerON())
                  {
                    SetState(FwdState.MovingUntilTrigger);
                    drive.MoveTo(-325);
                    
                  }
                  else
                  {
                    drive.MoveTo(drive.GetPosition() + Constants.DistanceFromTriggerToPlate * 2);
                    SetState(FwdState.MovingUntilNoTrigger);
                  }
                }
                else
                {
                  SyvoVio.Logger.I.WriteDebug("One or both UpperLocks failed to retract. The plate is not Locked");
                  Send_WeightLocks(true);
                  drive.MoveTo(-325);
                  SetState(FwdState.MoveUntilLocksCheckingForceBadHoming);
                }
              }
            }
          }
          break;

        case FwdState.MoveUntilLocksCheckingForceBadHoming:
          // A force below -150 (for example -160) is taken as the weight landing on the locks, and
          // homing ends through RemovePowerAfterBadHoming. If the move ends without contact, a
          // trigger lets homing go on through MovingUntilTrigger; no trigger also ends homing as
          // failed.
          if (info.DriveInfo.getForce < -150)
          {
            StopMovement();
            SyvoVio.Logger.I.WriteDebug("case MoveUntilWeightLocksCheckingForceBadHoming: the weight has found the locks before finishing the movement. Force is: {0}", info.DriveInfo.getForce);
            SetState(FwdState.RemovePowerAfterBadHoming);
          }
          else
          {
            if (!drive.IsBusy())
            {
              if (IsTriggerON())
              {
                SetState(FwdState.MovingUntilTrigger);
                SyvoVio.Logger.I.WriteDebug("The weights finished the movement without finding the UpperLocks but finding the Trigger");
              }
              else
              {
                SetState(FwdState.RemovePowerAfterBadHoming);
                SyvoVio.Logger.I.WriteDebug("The weights finished the movement without finding the UpperLocks");
              }

            }
          }
          break;

        case FwdState.MoveUntilLocksCheckingForce:
          // Same force test outside homing. Contact powers off and stops in Error. Without
          // contact, once the move ends, MoveHome runs with Error as its end state whether or not
          // the trigger is on.
          if (info.DriveInfo.getForce < -150)
          {
            StopMovement();
            GetDrive().PowerOff();
            SetState(FwdState.Error);
          }
          else
          {
            if (!drive.IsBusy())
            {
              if (IsTriggerON())
              {
                AfterMoveHomeState = FwdState.Error;
                SetState(FwdState.MoveHome);
                SyvoVio.Logger.I.WriteDebug("The weights finished the movement without finding the UpperLocks but finding the Trigger");
              }
              else
              {
                AfterMoveHomeState = FwdState.Error;
                SetState(FwdState.MoveHome);
                SyvoVio.Logger.I.WriteDebug("The weights finished the movement without finding the UpperLocks");
              }
            }
          }
          break;
        case FwdState.RemovePowerAfterBadHoming:
          // Waits for the drive to stop, powers off and reports the error. SetErrorState sends
          // RemovePowerAfterBadHoming to NotHomed.
          if (GetDrive().IsBusy()) return;
          GetDrive().PowerOff();
          SetErrorState("The weight locks (upper locks) did not release during homing. Weight not released therefore homing not done", FwdErrorNumber.err_qualelia_unableUnlockWeight);
          break;

        case FwdState.MoveUntilPlateCheckingForce:
          SyvoVio.Logger.I.WriteDebug("Force is : {0}", info.DriveInfo.getForce);

          // In simulation, 10 mm of travel from the start position counts as reaching the plate,
          // before the force test is consulted.
          if (Command.SimulationMode)
          {
            if (Math.Abs(PositionWhenTriggerOnCheckingForce - drive.GetPosition()) > 10)
            {
              StopMovement();
              GetDrive().PowerOff();
              string MSG = "SET MASS " + drive.GetWeightsMass();
              SendMessage(MSG);
              SetState(FwdState.SetZeroPosition);
              break;
            }
          }
          // More than 23 mm of travel without contact is reported as no buffers found; the weight
          // is stopped and sent back to its locks through SetWeightOnLocks. Example: start at 4.0
          // and now at -19.5 is 23.5, above 23.
          if (Math.Abs(PositionWhenTriggerOnCheckingForce - drive.GetPosition()) > 23)
          {
            StopMovement();
            SetErrorInfo("No buffers found after changing the weights. The weights are set back to the upper locks", FwdErrorNumber.err_cr285_platelockwrong);
            SetState(FwdState.SetWeightOnLocks);
          }

          else
          {
            // Contact below -200 and a finished move end homing the same way: power off, send "SET
            // MASS <mass>", then wait in SetZeroPosition.
            if (info.DriveInfo.getForce < -200)
            {
              StopMovement();

              GetDrive().PowerOff();
              string MSG = "SET MASS " + drive.GetWeightsMass();
              SendMessage(MSG);
              SetState(FwdState.SetZeroPosition);
              break;               
            }
            else
            {
              if (!drive.IsBusy())
              {
                GetDrive().PowerOff();
                SetState(FwdState.SetZeroPosition);
                string MSG = "SET MASS " + drive.GetWeightsMass();
                SendMessage(MSG);
              }
            }
          }
          break;

        case FwdState.SetZeroPosition:
          // After a 1 s pause the drive is powered on and zeroed at its current position, the
          // plate locks are commanded extended, and the next state is chosen from the sensors. The
          // drive is powered off at the end of this tick whatever the outcome, the error branches
          // included.
          if (CurrentStateTimeSpan().TotalMilliseconds < 1000) return;

          GetDrive().PowerOn();
          drive.SetZero();

          Send_PlateLocks(true);
          PlateLocksMoving();

          if (IsPlateLocked())
          {
            // A pending LowerPlate operation continues straight into lowering; otherwise a locked
            // plate means transport position.
            if (FwdFast.Operation == FwdState.LowerPlate)
            {
              SetState(FwdState.LowerPlate);
            }
            else
            {
              SetState(FwdState.TransportPosition);
            }
          }
          else
          {
            // Plate-high without the lower locks extended fails homing, and so do weight-high with
            // the upper locks neither retracted nor extended; SetErrorState returns to NotHomed. A
            // free plate with the weight locks commanded retracted is ready for drop; otherwise
            // the weight locks are retracted first.
            if (IsPlateHigh() && !IsLowerLocksExtended())
            {
              SetErrorState("PH ON but PR also ON. Homing was not succesful.", FwdErrorNumber.err_cr285_lockingWrong);
            }
            else if (!IsUpperLocksRetracted() && !IsUpperLocksExtended() && IsWeightHigh())
            {
              SetErrorState("WH ON and only one of the locks extended. Homing was not succesful.", FwdErrorNumber.err_qualelia_unableUnlockWeight);
            }
            else if (!IsPlateLocked() && !info.LocksInfo.UpperLocks_extend)
            {
              SetState(FwdState.ReadyForDrop);
            }
            else
            {
              Send_WeightLocks(false);
              WeightLocksMoving();
              SetState(FwdState.ReadyForDrop);
            }
          }

          GetDrive().PowerOff();
          SyvoVio.Logger.I.WriteDebug("Passive Locks are set to: {0} and Serial Number is: {1}", !Messages.FwdParameters.AutoLocks, Equipment.SerialNumber);
        
          break;

        case FwdState.MoveUntilTrigger:
          // Sends the drive down to -350 and then waits for the trigger in MovingUntilTrigger.
          SetState(FwdState.MovingUntilTrigger);
          drive.MoveTo(-350);
          break;

        case FwdState.MovingUntilTrigger:
          // On the trigger the drive stops. If weight-high is on and the upper locks are not
          // retracted, the plate locks are extended and the weight moves up 100 mm with the
          // lock-contact check. Otherwise the slow (0.1) descent of up to 150 mm searches for the
          // plate from the recorded position. A move that ends with no trigger is a
          // missing-trigger error.
          if (IsTriggerON())
          {
            StopMovement();
            
            if (IsWeightHigh() && !IsUpperLocksRetracted())
            {
              Send_PlateLocks(true);
              drive.MoveTo(drive.GetPosition() + 100);
              SetState(FwdState.MoveUntilLocksCheckingForceBadHoming);
            }
            else
            {
              drive.SetVelocity(0.1);
              PositionWhenTriggerOnCheckingForce = drive.GetPosition();
              drive.MoveTo(drive.GetPosition() - 150);
              SyvoVio.Logger.I.WriteDebug("Force is : {0}", info.DriveInfo.getForce);
              SetState(FwdState.MoveUntilPlateCheckingForce);
            }
          }
          else
          {
            if (!GetDrive().IsBusy())
              SetErrorState("Expected Trigger=true", FwdErrorNumber.err_sp5230_missingTrigger);
          }
          break;

        case FwdState.MovingUntilNoTrigger:
          // Moving up to clear the trigger; when it goes off, the drive is sent back down to find
          // it again. The idle test below runs in the same tick. If the move ends with the trigger
          // still on, the weight is lowered by the same distance plus 1 mm, and an
          // unexpected-trigger error goes through ErrorHandling.
          if (!IsTriggerON())
          {
            StopMovement();
            SetState(FwdState.MovingUntilTrigger);
            drive.MoveTo(drive.GetPosition() - Constants.DistanceFromTriggerToPlate*2);
          }
          if (!drive.IsBusy())
          {
            drive.MoveTo(drive.GetPosition() - Constants.DistanceFromTriggerToPlate*2 - 1);
            SetState(FwdState.ErrorHandling);
            SetErrorInfo("Trigger ON", FwdErrorNumber.err_sp5230_unexpTrig);
          }
          break;
        #endregion

        case FwdState.MoveHome:
          {
            // Brings the weight to position 0 with the trigger on. At 120 mm it moves to 2 at 1.5
            // and comes back to MoveHome from MH_Movingdown. At 2 mm with the trigger on it moves
            // to 0 at 0.2 while checking force. Below 0.4 mm with the trigger on it powers off at
            // once. Below 3 mm without the trigger it waits 300 ms for it.
            bool posOK = drive.GetPosition() < 3;
            if (IsTriggerON() && posOK)
            {
              if (drive.GetPosition() < 0.4)
              {
                GetDrive().PowerOff();
                SetState(FwdState.MH_MoveDownDrop);
              }
              else
              {
                drive.MoveTo(0);
                drive.SetVelocity(0.2);
                SetState(FwdState.MH_UntilPlateCheckingForce);
                 
              }
            }
            else
            {
              if (posOK)
              {
                SetState(FwdState.MH_Waitfortrigger);
              }
              else
              {
                drive.SetVelocity(1.5);
                drive.MoveTo(2);
                SetState(FwdState.MH_Movingdown);
              }
            }
          }
          break;
        #region MoveHome
        case FwdState.MH_Waitfortrigger:
          // A trigger within 300 ms finishes homing the weight; otherwise the drive is powered off
          // and the missing trigger becomes an error state.
          if (CurrentStateTimeSpan().TotalMilliseconds < 300) return;
          if (IsTriggerON())
          {
            GetDrive().PowerOff();
            SetState(FwdState.MH_MoveDownDrop);
          }
          else
          {
            GetDrive().PowerOff();
            SetErrorState("Expected trigger when below 3mm", FwdErrorNumber.err_sp5230_missingTrigger);
          }
          break;
        case FwdState.MH_Movingdown:

          // A weight lock engaging during the descent stops the move, re-extends the weight locks
          // and lowers 325 mm onto them with the force check.
          if (IsAnyWeightLocked())
          {
            StopMovement();
            SetErrorInfo("case MH_Movingdown: Expected WeightUnlocked during movement, AnyWeightLocked=true", FwdErrorNumber.err_qualelia_unableUnlockWeight);
            Send_WeightLocks(true);
            drive.MoveTo(drive.GetPosition() - 325);
            SetState(FwdState.MoveUntilLocksCheckingForce);
          }
          else
          {
            if ( GetDrive().IsBusy()) return;

            // A light weight (mass under 100) that stopped between 2.1 and 7 mm with the trigger
            // on is accepted as home and powered off. Any other stop goes back to MoveHome for the
            // next step.
            if (IsTriggerON() && drive.GetWeightsMass() < 100 && drive.GetPosition() > 2.1 && drive.GetPosition() < 7)
            {
              SyvoVio.Logger.I.WriteDebug("case MH_Movingdown: there is too much friction at pos: {0} probably and the weight only with 50 kg gets stucked before reaching the plate", drive.GetPosition());
              GetDrive().PowerOff();
              SetState(FwdState.MH_MoveDownDrop);
            }
            else
              SetState(FwdState.MoveHome);
          }
          break;
        case FwdState.MH_MoveDownDrop:
          // After 100 ms the sequence ends in AfterMoveHomeState, at velocity 0.2 and with the
          // plate locks commanded extended.
          if (CurrentStateTimeSpan().TotalMilliseconds < 100) return;
          drive.SetVelocity(0.2);
          SetState(AfterMoveHomeState);
          Send_PlateLocks(true);
          break;

        case FwdState.MH_UntilPlateCheckingForce:
          // Contact powers off and finishes. Without contact the state still advances on this
          // tick; power-off happens only if the drive is already idle.
          if (info.DriveInfo.getForce < -150)
          {
            StopMovement();
            GetDrive().PowerOff();
            SetState(AfterMoveHomeState);
          }
          else
          {
            if (!drive.IsBusy())
            {
              GetDrive().PowerOff();
            }
            drive.SetVelocity(0.2);
            SetState(AfterMoveHomeState);
            Send_PlateLocks(true);
          }
          break;

        #endregion



        case FwdState.LockWeight:
          {
            // Raises the weight until weight-high, then extends the weight locks, ending in
            // AfterLockWeightState. The branch depends on whether the plate reads locked, unlocked
            // with or without plate-high, or neither. Positions are compared in mm against windows
            // around the expected weight-lock height.
            if (IsWeightLocked())
            {
              SetState(AfterLockWeightState);
            }
            else if (IsPlateLocked())
            {
              // Plate locked, weight between -2 and 35: fast move to 25 expecting weight-high.
              // Below -2: slower move to 49. Above 35: the weight is first lowered to
              // DistanceToLowerWeightsToLocks with the weight locks retracted.
              if (GetDrive().GetPosition() <= 35 && GetDrive().GetPosition() >= -2)
              {
                SyvoVio.Logger.I.WriteDebug("case LockWeight: PlateLocked and weight below WL");
                drive.SetVelocity(2.5);
                drive.SetAcceleration(5);
                SetState(FwdState.LW_MoveWeightUpFast);
                drive.MoveTo(25);
              }
              else if (GetDrive().GetPosition() <= 35)
              {
                SyvoVio.Logger.I.WriteDebug("case LockWeight: PlateLocked and weight below WL but position negative");
                drive.SetVelocity(1.5);
                drive.SetAcceleration(10);
                SetState(FwdState.LW_MoveWeightUpFast);              
                drive.MoveTo(49);
              }
              else
              {
                Send_WeightLocks(false);
                drive.SetVelocity(1);
                SyvoVio.Logger.I.WriteDebug("case LockWeight: PlateLocked and weight above Weight Locks");
                drive.MoveTo(Constants.DistanceToLowerWeightsToLocks);
                SetState(FwdState.LW_MovingDown);                
              }
            }
            else if (IsPlateUnlocked())
            {
              // Plate-high while the plate does not read locked uses the same windows at lower
              // speed. Any MoveHome that follows in this sequence then ends in Error.
              if (IsPlateHigh())
              {
                SyvoVio.Logger.I.WriteDebug("case LockWeight: PlateUnlocked but Plate High is ON, one of the locks retracted");
                if (GetDrive().GetPosition() <= 35 && GetDrive().GetPosition() >= -2)
                {
                  SyvoVio.Logger.I.WriteDebug("case LockWeight: PlateLocked and weight below WL");
                  drive.SetVelocity(0.5);
                  drive.SetAcceleration(10);
                  SetState(FwdState.LW_WaitForWeightHighOn);
                  drive.MoveTo(50);
                }
                else
                {
                  Send_WeightLocks(false);
                  drive.SetVelocity(1);
                  SyvoVio.Logger.I.WriteDebug("case LockWeight: PlateLocked and weight above Weight Locks");
                  drive.MoveTo(Constants.DistanceToLowerWeightsToLocks);
                  SetState(FwdState.LW_MovingDown);
                }
                AfterMoveHomeState = FwdState.Error;               
              }
              else
              {
                // WL_FromGround is the expected lock height: the stored plate-down position if
                // there is one, else 350. Example at 350: position 10 lies within [-0.1, 250], so
                // the weight moves fast; 350 is capped to 300 and 300-20 = 280 > 250, so the
                // target is 250. Position 280 lies up to 310, so it creeps up at 0.8 toward 450.
                // Position 320 goes down to 250 with the weight locks retracted.
                double WL_FromGround =
                  PositionWeightLocksWhenPlateDown.HasValue ? PositionWeightLocksWhenPlateDown.Value : 350;
                if (shrpMode && !PositionWeightLocksWhenPlateDown.HasValue) // only on first lock plate command when PlateDown state is not yet evaluated
                {
                  WL_FromGround = 100;
                }
                drive.SetVelocity(6);
                drive.SetAcceleration(10);
                if (GetDrive().GetPosition() <= WL_FromGround - 100 && GetDrive().GetPosition() >= -0.1)
                {
                  if (shrpMode)
                  {
                    drive.SetVelocity(1.5);
                    SyvoVio.Logger.I.WriteDebug("shrpMode on, therefore the speed is reduced");
                  }
                  SetState(FwdState.LW_MoveWeightUpFast);
                  // A stored height above 335, such as 340, is capped to 300 before the target is
                  // worked out.
                  if (WL_FromGround > 335) WL_FromGround = 300;
                  if ((WL_FromGround - 20) > 250)
                  {
                    drive.MoveTo(250);
                  }
                  else
                  {
                    drive.MoveTo(WL_FromGround - 20);
                  }
                }
                else if (GetDrive().GetPosition() <= WL_FromGround - 40)
                {
                  SyvoVio.Logger.I.WriteDebug("case LockWeight: PlateUnlocked and weight below WL. WL_from_ground={0}, Position={1}", WL_FromGround, GetDrive().GetPosition());
                  drive.SetVelocity(0.8);
                  SetState(FwdState.LW_WaitForWeightHighOn);
                  drive.MoveTo(WL_FromGround + 100);
                }
                else
                {
                  SyvoVio.Logger.I.WriteDebug("case LockWeight: PlateUnlocked and weight above WL. WL_from_ground={0}", WL_FromGround);
                  drive.SetVelocity(1);
                  // Below 100 the down target is clamped to 0 instead of going negative.
                  if (WL_FromGround < 100)
                    drive.MoveTo(0);
                  else
                    drive.MoveTo(WL_FromGround - 100);
                  Send_WeightLocks(false);
                  WeightLocksMoving();
                  SetState(FwdState.LW_MovingDown);
                }
              }
            }
            else // if PH is OFF
            {
              // Reached when the plate reads neither locked nor unlocked; the error is recorded
              // and the machine stops in Error.
              SetErrorInfo("PH not ON. Case LockWeight", FwdErrorNumber.err_cr285_notInAngle);
              SetState(FwdState.Error);
            }
          }
          break;

        case FwdState.LW_MovingDown:
          // Weight-high seen while lowering means the weight is at lock height: stop and extend
          // the locks. If the move ends without it, RaisePlate restarts the lock sequence and
          // overwrites the After* chain with the transport sequence.
          if (IsWeightHigh())
          {
            StopMovement();
            Send_WeightLocks(true);
            SetState(FwdState.LW_ExtendWL);
          }
          else
          {
            if (!GetDrive().IsBusy())
            {
              SetState(FwdState.RaisePlate);
            }
          }
          break;

        case FwdState.LW_ExtendWL:
          {
            // Waits out the 200 ms lock-travel window before going on to AfterLockWeightState.
            if (WeightLocksMoving())
              return;
            SetState(AfterLockWeightState);
            break;
          }           

        case FwdState.LW_MoveWeightUpFast:
          // On weight-high the drive stops and lifts slowly at 0.6. Below 15 mm it goes to an
          // absolute 35 (mass under 100) or 30; higher up it lifts by
          // DistanceToLiftWeightWhenWHOn. If the fast move ends without weight-high, a slow search
          // continues to 50 (plate locked) or to DistanceToTheTop.
          if (IsWeightHigh())
          {
            StopMovement();
            SetState(FwdState.LW_WeightHighOn);
            drive.SetVelocity(0.6);
            if (GetDrive().GetPosition() < 10 && GetDrive().GetPosition() > -1)
            {
              if (drive.GetWeightsMass() < 100)
                drive.MoveTo(35);
              else
                drive.MoveTo(30);
            }
            else if (GetDrive().GetPosition() < 15)
            {
              if (drive.GetWeightsMass() < 100)
                drive.MoveTo(35);
              else
                drive.MoveTo(30);
            }
            else
            {
              drive.MoveTo(GetDrive().GetPosition() + Constants.DistanceToLiftWeightWhenWHOn);
            }           
          }
          else
          {
            if (!GetDrive().IsBusy()) // arriving here should not happen
            {
              SetState(FwdState.LW_WaitForWeightHighOn);
              drive.SetVelocity(0.5);
              if (IsPlateLocked()) 
              {
                drive.MoveTo(50);
              }
              else
              {
                drive.MoveTo(Constants.DistanceToTheTop);
              }
            }
          }
          break;


        case FwdState.LW_WaitForWeightHighOn:
          // A trigger above PositionAtWhatTheTriggerShouldNotBeOn aborts: the weight returns to 0,
          // and ErrorHandling waits for that move before entering Error.
          if (GetDrive().GetPosition() > Constants.PositionAtWhatTheTriggerShouldNotBeOn && IsTriggerON())
          {
            StopMovement();
            drive.SetVelocity(0.5);
            drive.MoveTo(0);
            SetErrorInfo("Trigger On", FwdErrorNumber.err_sp5230_unexpTrig);
            SetState(FwdState.ErrorHandling);
          }
          else
          {
            if (IsWeightHigh())
            {             
              StopMovement();
              SetState(FwdState.LW_WeightHighOn);
              drive.SetVelocity(0.6);
              drive.MoveTo(GetDrive().GetPosition() + Constants.DistanceToLiftWeightWhenWHOn);
            }
            else
            {
              // The move ended without weight-high. With the plate locked, the weight is unlocked
              // and homed into Error. Otherwise the weight locks are extended, the plate locks
              // retracted, and LW_WaitingForLocksWHBroken takes over.
              if (!GetDrive().IsBusy())
              {
                if (IsPlateLocked())
                {
                  SetErrorInfo("WH not activated. Case LW_MoveWeightUp: Expected WeightLocked during movement", FwdErrorNumber.err_sp5230_weightHighNotActive);
                  AfterUnlockWeightState = FwdState.MoveHome;
                  AfterMoveHomeState = FwdState.Error;
                  SetState(FwdState.UnlockWeight);
                }
                else
                {
                  Send_WeightLocks(true);
                  Send_PlateLocks(false);
                  PlateLocksMoving(0);
                  SetState(FwdState.LW_WaitingForLocksWHBroken);
                }
              }
            }
          }
          break;

        case FwdState.LW_WeightHighOn:
          if (GetDrive().GetPosition() > Constants.PositionAtWhatTheTriggerShouldNotBeOn && IsTriggerON())
          {
            StopMovement();
            drive.SetVelocity(0.5);
            drive.MoveTo(0);
            SetErrorInfo("Trigger On", FwdErrorNumber.err_sp5230_unexpTrig);
            SetState(FwdState.ErrorHandling);
          }
          else
          {
            // When the lift ends the weight locks are extended; WeightLocksMoving(0) only sets
            // their end angle.
            if (GetDrive().IsBusy()) return;
            Send_WeightLocks(true);
            WeightLocksMoving(0);
            SetState(FwdState.LW_WaitForULExtended);
          }
          break;

        case FwdState.UW_WaitForUpperLocksRetracted:
          // Gives the weight locks 1 s more to retract, then repeats the checks UP_MovePlateDown
          // makes after storing the plate-down position. A null PositionWeightLocksWhenPlateDown
          // makes the lifted "<" comparison false, so that case goes on to the trigger test.
          if (CurrentStateTimeSpan().TotalMilliseconds < 1000) return;
          if (IsWeightUnlocked())
          {
            drive.SetAcceleration(20);
            double PositionWLWhenPlateDown_h = shrpMode ? Constants.PositionWLWhenPlateDownTOOLOW_SHRP : Constants.PositionWLWhenPlateDownTOOLOW;
            if (PositionWeightLocksWhenPlateDown < PositionWLWhenPlateDown_h)
            {
              // The message is chosen from the lower-locks and plate-high readings, four
              // combinations in all. The stored position is then discarded and the plate raised
              // again.
              SetErrorInfo(IsLowerLocksExtended() & !IsPlateHigh() ? "PR OFF and PH OFF. Error unlocking plate" :
                IsLowerLocksExtended() & IsPlateHigh() ? "PR OFF but PH ON. Error unlocking plate" :
                !IsLowerLocksExtended() & IsPlateHigh() ? "PR ON and PH ON. Error unlocking plate" : "PR ON and PH OFF. Error unlocking plate, plate not completely lowered" , FwdErrorNumber.err_cr285_lockingWrong);
              PositionWeightLocksWhenPlateDown = null;
              SetState(FwdState.RaisePlate);
            }
            else
            {
              if (IsTriggerON())
              {
                SetErrorInfo("Trigger active ON. Set weightonlocks to check the trigger.", FwdErrorNumber.err_sp5230_unexpTrig);
                SetState(FwdState.SetWeightOnLocks);
              }
              else
              {
                // On success the plate locks are extended again, and the machine continues to
                // AfterUnlockPlateState at velocity 6.
                Send_PlateLocks(true);
                PlateLocksMoving(0);
                drive.SetVelocity(6);
                SetState(AfterUnlockPlateState); 
              }
              
            }
          }
          else //means that upper locks were not retracted
          {
            // Locks still not retracted: the plate locks are retracted and the weight is moved
            // slowly to 5 in LP_MovePlateUpAfterError.
            Send_PlateLocks(false);
            PlateLocksMoving(0);
            drive.SetAcceleration(10);
            drive.SetVelocity(0.5);
            drive.MoveTo(5);
            SetState(FwdState.LP_MovePlateUpAfterError);
            SetErrorInfo("WR1 or WR2 are still extended. It could also be that WH is not working.", FwdErrorNumber.err_qualelia_unableUnlockWeight);

          }
          break;

        case FwdState.LW_MoveBackToWH:
          // Early exit as soon as the weight reads locked. SetState resets the timer, so the 700
          // ms test below then returns for this tick.
          if (IsWeightLocked())
            SetState(AfterLockWeightState);

          if (drive.IsBusy() ||
              CurrentStateTimeSpan().TotalMilliseconds < 700) return;

          // After the move and 700 ms, a weight still not locked is an error; it is unlocked and
          // homed into Error.
          if (IsWeightLocked())
            SetState(AfterLockWeightState);
          else
          {
            SetErrorInfo("Weight not locked. WH not on, problem with feedback", FwdErrorNumber.err_qualelia_weightHigh);
            AfterUnlockWeightState = FwdState.MoveHome;
            AfterMoveHomeState = FwdState.Error;
            SetState(FwdState.UnlockWeight);
          }
          break;

        case FwdState.LW_WaitForULExtended:
          // 200 ms after extending. A locked weight continues. Locks extended with weight-high off
          // send the weight down 30 mm (plate-down position known) or 45 mm, and LW_MoveBackToWH
          // retries. Anything else waits 700 ms more.
          if (CurrentStateTimeSpan().TotalMilliseconds < 200) return;
          if (IsWeightLocked())
          {
            SetState(AfterLockWeightState);
          }
          else
          {
            if (IsUpperLocksExtended() && !IsWeightHigh())
            {
              drive.SetVelocity(1);

              if (PositionWeightLocksWhenPlateDown != null)
                drive.MoveTo(GetDrive().GetPosition() - 30);
              else
                drive.MoveTo(GetDrive().GetPosition() - 45);

              SetState(FwdState.LW_MoveBackToWH);
            }
            else
            {
              SetState(FwdState.LW_WaitExtraForULExtended);
            }
          }
          break;

        case FwdState.LW_WaitExtraForULExtended:
          // Second chance after 700 ms. Extended locks with the plate unlocked are accepted.
          // Extended locks with the plate not unlocked send the weight down as above. Locks not
          // extended with the plate unlocked and not retracted: lower 100 mm, retract the plate
          // locks, and continue via LP_LowerWeightSlow toward unlock-and-home. Otherwise unlock
          // and home into Error.
          if (CurrentStateTimeSpan().TotalMilliseconds < 700) return;
          if (IsWeightLocked())
          {
            SetState(AfterLockWeightState);
          }
          else
          {
            if (IsUpperLocksExtended())
            {
              SyvoVio.Logger.I.Write("WeightHigh no longer active. WeightHigh: {0}", IsWeightHigh());
              if (IsPlateUnlocked())
                SetState(AfterLockWeightState);
              else
              {
                drive.SetVelocity(1);
                if (PositionWeightLocksWhenPlateDown != null)
                  drive.MoveTo(GetDrive().GetPosition() - 30);
                else
                  drive.MoveTo(GetDrive().GetPosition() - 45);
                SetState(FwdState.LW_MoveBackToWH);
              }                
            }
            else //UpperLocks not extended in advance
            {                
              SyvoVio.Logger.I.Write("IsWeightLocked:{0}, UpperLocksExtended:{1}, WeightHigh:{2}", IsWeightLocked(), IsUpperLocksExtended(), IsWeightHigh());

              if (IsPlateUnlocked() && !IsUpperLocksRetracted() )
              {
                drive.SetVelocity(1);
                drive.SetAcceleration(10);
                drive.MoveTo(drive.GetPosition() - 100);
                SyvoVio.Logger.I.Write("WeightLocked1:{0} WeightLocked2:{1}", sensors.IsWeightLocked1(), sensors.IsWeightLocked2());
                SetErrorInfo("WR1 or WR2 not working", FwdErrorNumber.err_qualelia_unableUnlockWeight);
                Send_PlateLocks(false);
                PlateLocksMoving(0);
                AfterLockPlateState = FwdState.UnlockWeight;
                AfterUnlockWeightState = FwdState.MoveHome;
                AfterMoveHomeState = FwdState.Error;
                SetState(FwdState.LP_LowerWeightSlow);
              }
              else
              {
                SetErrorInfo("WR1 and WR2 not working. Case LW_MoveWeightUp: Expected WeightLocked during movement", FwdErrorNumber.err_qualelia_weightHigh);
                SyvoVio.Logger.I.WriteDebug("LW_MoveWeightUp: WL1={0} WL2={1}", sensors.IsWeightLocked1(), sensors.IsWeightLocked2());
                AfterUnlockWeightState = FwdState.MoveHome;
                AfterMoveHomeState = FwdState.Error;
                SetState(FwdState.UnlockWeight);
              }
            }
          }
          break;


        case FwdState.RemoveWeightFromLocks:
          // Re-homing with the weight in place: power on if needed and restart at Initializing.
          if (!info.DriveInfo.IsPowerOn)
            GetDrive().PowerOn();
          SetState(FwdState.Initializing);
          break;

        case FwdState.SetWeightOnLocks:
          // Lowers the weight onto its locks through LockWeight, then LW_LowerToLocks; if it
          // already reads locked, goes straight to WeightOnLocks. AfterLockWeightState is set
          // after SetState, which works because LockWeight first runs on the next tick.
          if (!sensors.IsWeightLocked())
          {
            if (!info.DriveInfo.IsPowerOn)
              GetDrive().PowerOn();
            SetState(FwdState.LockWeight);
            AfterLockWeightState = FwdState.LW_LowerToLocks;
          }
          else
          {
            SetState(FwdState.WeightOnLocks);
          }
          break;

        case FwdState.LW_LowerToLocks:
          // Records the start position for the simulation travel limit, then lowers 100 mm in
          // LW_LoweringToLocksWhenPH when the plate reads locked, or 325 mm otherwise.
          PositionWhenTriggerOnCheckingForce = drive.GetPosition();
          if (sensors.IsPlateLocked())
          {
            drive.MoveTo(drive.GetPosition() - 100);
            SetState(FwdState.LW_LoweringToLocksWhenPH);
          }
          else
          {
            drive.MoveTo(drive.GetPosition() - 325);
            SetState(FwdState.LW_LoweringToLocks);
          }
        break;

        case FwdState.LW_LoweringToLocks:
          // In simulation, 10 mm of travel counts as landing on the locks.
          if (Command.SimulationMode)
          {
            if (Math.Abs(PositionWhenTriggerOnCheckingForce - drive.GetPosition()) > 10)
            {
              StopMovement();
              GetDrive().PowerOff();
              SetState(FwdState.WeightOnLocks);
              break;
            }
          }
          // Contact below -150 ends the descent powered off. If the active error is
          // err_cr285_lockingWrong the rest state is WeightOnLocksAfterError. A move that ends
          // without contact also powers off into WeightOnLocks.
          if (info.DriveInfo.getForce < -150)
          {
            StopMovement();
            GetDrive().PowerOff();

            SyvoVio.Logger.I.WriteDebug(
              "case LW_LoweringToLocks: the weight has found the locks before finishing the movement. Force is: {0}",
              info.DriveInfo.getForce);
            drive.SetVelocity(0.4);
            if (FwdFast.Error == FwdErrorNumber.err_cr285_lockingWrong)
              SetState(FwdState.WeightOnLocksAfterError);
            else
              SetState(FwdState.WeightOnLocks);
          }
          else
          {
            if (drive.IsBusy()) return;

            drive.PowerOff();
            SetState(FwdState.WeightOnLocks);
          }
          break;

        case FwdState.LW_LoweringToLocksWhenPH:

          // Plate-high going off stops the drive but not the state; the force and idle checks
          // below still decide when to finish.
          if (!IsPlateHigh())
          {
            StopMovement();
          }

          if (Command.SimulationMode)
          {
            if (Math.Abs(PositionWhenTriggerOnCheckingForce - drive.GetPosition()) > 10)
            {
              StopMovement();
              GetDrive().PowerOff();
              SetState(FwdState.WeightOnLocks);
              break;
            }
          }
          if (info.DriveInfo.getForce < -150)
          {
            StopMovement();
            GetDrive().PowerOff();
            SyvoVio.Logger.I.WriteDebug(
              "case LW_LoweringToLocksWhenPH: the weight has found the locks before finishing the movement. Force is: {0}",
              info.DriveInfo.getForce);
            SetState(FwdState.WeightOnLocks);
          }
          else
          {
            if (drive.IsBusy()) return;

            drive.PowerOff();
            SetState(FwdState.WeightOnLocks);
          }
          break;


        case FwdState.WeightOnLocks:
          // After 600 ms of settling, an active trigger while the weight rests on its locks is an
          // error.
          if (CurrentStateTimeSpan().TotalMilliseconds < 600) return;
          if (IsTriggerON())
            SetErrorState("Trigger active", FwdErrorNumber.err_sp5230_unexpTrig);
          break;
        case FwdState.WeightOnLocksAfterError:
          if (CurrentStateTimeSpan().TotalMilliseconds < 600) return;
          if (IsTriggerON())
            SetErrorState("Trigger active", FwdErrorNumber.err_sp5230_unexpTrig);
          break;

        case FwdState.LW_WaitingForLocksWHBroken:
          // Velocity and acceleration are re-sent every tick. AfterWLMoveTo waits out the 200 ms
          // lock-travel window, then moves to 5 and enters LW_WHSensorBroken.
          drive.SetVelocity(0.6);
          drive.SetAcceleration(10);
          AfterWLMoveTo(5, FwdState.LW_WHSensorBroken);
          break;

        case FwdState.LW_WHSensorBroken:
          // Picks a recovery from the sensors. Upper locks reading retracted: retract them and
          // home into Error. Plate-high on: re-lock the plate through LP_PlateReleasedOff, chained
          // to unlock and home into Error. Otherwise, once the move ends, extended upper locks
          // lower the weight onto them and retracted ones home into Error.
          if (IsUpperLocksRetracted())
          {
            Send_WeightLocks(false);
            WeightLocksMoving(0);
            AfterMoveHomeState = FwdState.Error;
            SetErrorInfo("WH and WR1 and WR2 not working", FwdErrorNumber.err_qualelia_weightHigh);                
            SetState(FwdState.MoveHome);
          }
          
          else if (IsPlateHigh())
          {
            StopMovement();
            Send_PlateLocks(true);
            PlateLocksMoving(0);
            drive.MoveTo(0);
            AfterUnlockWeightState = FwdState.MoveHome;
            AfterMoveHomeState = FwdState.Error;
            AfterLockPlateState = FwdState.UnlockWeight;
            SetState(FwdState.LP_PlateReleasedOff);
            SetErrorInfo("WH not working", FwdErrorNumber.err_sp5230_weightHighNotActive);
          }
          
          else
          {
            if (!drive.IsBusy())
            {
              Send_PlateLocks(true);
              PlateLocksMoving(0);
              if (IsUpperLocksExtended())
              {
                drive.MoveTo(Constants.DistanceToLowerPlateToLocks);                 
                SetState(FwdState.LW_LoweringToLocks);
                SetErrorInfo("WH not working", FwdErrorNumber.err_qualelia_unableUnlockWeight);
                
              }
              else
              {
                AfterMoveHomeState = FwdState.Error;
                SetState(FwdState.MoveHome);
                SetErrorInfo("WH and power to UpperLocks not working", FwdErrorNumber.err_qualelia_unableUnlockWeight);
              }
            }
          }
          break;

        case FwdState.UnlockWeight:
          // If the weight already reads unlocked, the locks are commanded retracted, and the
          // sequence ends now or after UW_RetractWL waits for lock travel. Otherwise the weight is
          // lifted off the locks while they retract: to 70 with the plate locked, else to 50 from
          // below 1 mm or to DistanceToTheTop.
          if (IsWeightUnlocked())
          {
            SyvoVio.Logger.I.WriteDebug("UpperLocksExtended: {0}", IsUpperLocksExtended());
            Send_WeightLocks(false);
            if (IsUpperLocksRetracted())
            {
              SetState(AfterUnlockWeightState);
            }
            else
            {
              SetState(FwdState.UW_RetractWL);
            }
          }
          else
          {
            SetState(FwdState.UW_MovingUp);
            drive.SetAcceleration(10);
            drive.SetVelocity(1);
            if (IsPlateLocked())
              drive.MoveTo(70);
            else
            {
              if (drive.GetPosition() < 1)
                drive.MoveTo(50);
              else
                drive.MoveTo(Constants.DistanceToTheTop);
            }
            Send_WeightLocks(false);
          }
          break;

        case FwdState.UW_MovingUp:
          // The lock-travel window is 200 ms with the plate locked and 100 ms without; while it
          // runs only a debug line is written.
          if (WeightLocksMoving(IsPlateLocked() ? 200 : 100))
          {            
            SyvoVio.Logger.I.WriteDebug("case UW_MovingUp: waiting for WL ");
          }
          else if (IsWeightUnlocked())
          {
            StopMovement();
            SetState(AfterUnlockWeightState);
            drive.SetVelocity(1); //resetting velocity
          }
          else
          {
            // The move ended with the weight still not unlocked. With passive-lock feedback
            // ignored, this is reported as not homed and the machine continues to LowerPlate.
            // Otherwise the weight is lowered 100 mm onto the locks with the force check.
            if (!GetDrive().IsBusy())
            {
              if (ignoreFeedbackPassiveLocks)
              {
                SetErrorInfo("Expected plate locked during movement", FwdErrorNumber.err_sp5230_notHomed);
                SetState(FwdState.LowerPlate);
              }
              else
              {
                SetErrorInfo("Expected Weight unlocked during movement", FwdErrorNumber.err_qualelia_unableUnlockWeight);
                drive.MoveTo(drive.GetPosition() - 100);
                SetState(FwdState.MoveUntilLocksCheckingForce);
              }
            }
          }
          break;

        case FwdState.UW_RetractWL:
          // Waits for lock travel, then goes on to AfterUnlockWeightState.
          AfterWL(AfterUnlockWeightState);
          break;


        case FwdState.LockPlate:
          // With the weight held by the extended upper locks, brings the plate up into the lower
          // locks. Above 50 mm the weight is first lowered with the plate locks retracted. At or
          // below 50 with the weight locked, the drive moves to 70 (automatic locks) or 160
          // (passive) in LP_MovePlateBelowLocks. A lower-lock extension already commanded here
          // sends the weight to unlock and home instead.
          if (IsPlateLocked())
          {
            SetState(AfterLockPlateState);
          }
          else
          {
            if (IsUpperLocksExtended())
            {
              if (!IsWeightLocked())
                SyvoVio.Logger.I.Write("UpperLocksExtended but WeightHigh OFF");
              if (GetDrive().GetPosition() > 50)
              {
                Send_PlateLocks(false);
                SetState(FwdState.LP_LowerWeightSlow);
                drive.SetAcceleration(20);
                drive.SetVelocity(1);
                drive.MoveTo(drive.GetPosition() - 100);
              }
              else if (GetDrive().GetPosition() <= 50 && IsWeightLocked())
              {
                if (locksInfo.LowerLocks_extend)
                {
                  SyvoVio.Logger.I.WriteDebug("case FwdState.LockPlate: Lower Locks already extended, but plate above locks");
                  AfterUnlockWeightState = FwdState.MoveHome;
                  SetState(FwdState.UnlockWeight);
                  break;
                }
                SetState(FwdState.LP_MovePlateBelowLocks);
                if (Messages.FwdParameters.AutoLocks)
                  drive.MoveTo(70);
                else
                  drive.MoveTo(160);
                
              }else{
                // At or below 50 mm with the weight not locked: retract the weight locks and home
                // into Error.
                SetErrorInfo("Weight should be Locked before locking plate", FwdErrorNumber.err_qualelia_weightHigh);
                Send_WeightLocks(false);
                AfterMoveHomeState = FwdState.Error;
                SetState(FwdState.MoveHome);
                
              }
            }
            else
            {
              SetErrorInfo("WR1 and WR2 should be OFF before locking plate", FwdErrorNumber.err_qualelia_weightHigh);
              Send_WeightLocks(false);
              AfterMoveHomeState = FwdState.Error;
              SetState(FwdState.MoveHome);
            }
          }
          break;

        case FwdState.LP_LowerWeightSlow:
          // Contact or the end of the move decides. With the weight locked, the plate locks are
          // retracted and the plate raised at RaisePlateSpeed (SHRP variant in shrpMode), to 20
          // with passive locks or PositionToLiftPlateFastUntil with automatic ones. After contact,
          // passive locks below 160 first move to 160. A weight not locked restores the plate
          // locks, then unlocks and homes into Error.
          if (info.DriveInfo.getForce < -150)
          {
            StopMovement();
            if (IsWeightLocked())
            {
              Send_PlateLocks(false);
              PlateLocksMoving(0);
              if (!Messages.FwdParameters.AutoLocks && drive.GetPosition() < 160)
              {
                drive.MoveTo(160);
                SetState(FwdState.LP_MovePlateBelowLocks);
              }
              else
              {
                double RaisePlateAtLocksSpeed = shrpMode ? Constants.RaisePlateSpeed_SHRP : Constants.RaisePlateSpeed;
                drive.SetVelocity(RaisePlateAtLocksSpeed);
                drive.SetAcceleration(20);
                SetState(FwdState.LP_MovePlateUpFast);
                if (!Messages.FwdParameters.AutoLocks)
                  drive.MoveTo(20);
                else
                  drive.MoveTo(Constants.PositionToLiftPlateFastUntil);
              }
            }
            else
            {
              Send_PlateLocks(true);
              SetErrorInfo("Weight should be Locked before locking plate", FwdErrorNumber.err_qualelia_weightHigh);
              Send_WeightLocks(false);
              AfterMoveHomeState = FwdState.Error;
              AfterUnlockWeightState = FwdState.MoveHome;
              SetState(FwdState.UnlockWeight);
            }
          }
          else
          {
            if (!GetDrive().IsBusy())
            {
              if (IsWeightLocked())
              {
                Send_PlateLocks(false);
                PlateLocksMoving(0);
                double RaisePlateAtLocksSpeed = shrpMode ? Constants.RaisePlateSpeed_SHRP : Constants.RaisePlateSpeed;
                drive.SetVelocity(RaisePlateAtLocksSpeed);
                drive.SetAcceleration(20);
                SetState(FwdState.LP_MovePlateUpFast);                
                if (!Messages.FwdParameters.AutoLocks)
                  drive.MoveTo(20);
                else
                  drive.MoveTo(Constants.PositionToLiftPlateFastUntil);

              }
              else
              {
                Send_PlateLocks(true);
                SetErrorInfo("Weight should be Locked before locking plate", FwdErrorNumber.err_qualelia_weightHigh);
                Send_WeightLocks(false);
                AfterMoveHomeState = FwdState.Error;
                AfterUnlockWeightState = FwdState.MoveHome;
                SetState(FwdState.UnlockWeight);
              }
            }
          }
          break;

        case FwdState.LP_MovePlateUpFast:
          // Automatic locks reading extended during the fast raise stop it: lock error, then the
          // plate goes toward DistanceToTheTop in LP_MovePlateDownAfterError.
          if (IsLowerLocksExtended() && Messages.FwdParameters.AutoLocks) // if lower locks are extended
          {
            StopMovement();
            SetErrorInfo("PR OFF. PLATE NOT RELEASED. Check if it is the sensor or the power to the locks", FwdErrorNumber.err_cr285_lockingWrong);
            SetState(FwdState.LP_MovePlateDownAfterError);
            drive.SetVelocity(1);
            drive.MoveTo(Constants.DistanceToTheTop);
          }
          else if (IsPlateHigh()) // if plate high is ON
          {
            // Plate-high stops the fast raise, and the rest of the approach is slow: 0.3 to the
            // passive lock position (service-buffer variant under mass 100), or 0.6 to 15 with
            // automatic locks.
            StopMovement();
            if (!Messages.FwdParameters.AutoLocks)
            {
              drive.SetVelocity(0.3);
              if (drive.GetWeightsMass() < 100)
                drive.MoveTo(Constants.PositionToLiftPlateToLockPassiveLocksServiceBuffers);
              else
                drive.MoveTo(Constants.PositionToLiftPlateToLockPassiveLocks);
            }
            else
            {
              drive.SetVelocity(0.6); 
              drive.MoveTo(15);
            }
            SetState(FwdState.LP_PlateHighOn);
          }
          else
          {
            if (!GetDrive().IsBusy()) // the plate has been moving, gone far and the PH sensor has not been activated
            {
              // The fast move ended without plate-high. Continue at 0.2 in LP_MovePlateUp: to a
              // passive target chosen by mass and by the ignore-feedback flag, or to 5 with
              // automatic locks.
              SetState(FwdState.LP_MovePlateUp);
              drive.SetVelocity(0.2);
              if (!Messages.FwdParameters.AutoLocks)
              {
                if (!Messages.FwdParameters.AutoLocks)
                {
                  if (!ignoreFeedbackPassiveLocks)
                  {
                    if (drive.GetWeightsMass() < 100)
                      drive.MoveTo(Constants.PositionToLiftPlateToLockPassiveLocksServiceBuffers);
                    else
                      drive.MoveTo(Constants.PositionToLiftPlateToLockPassiveLocks);
                  }
                  else
                    drive.MoveTo(Constants.PositionToLiftPlateToLockPassiveLocksWhenNoFeedback);
                }
              }
              else
              {
                drive.MoveTo(5);
              }
            }
          }
          break;

        case FwdState.LP_MovePlateUp:
          // Passive locks: lower-lock feedback, or the end of the move when feedback is ignored,
          // sinks the plate to PositionToSinkPlateToLockPassiveLocks via LP_PlateHighOn; a move
          // ending without feedback lowers the plate. Automatic locks: extended lower locks here
          // are an error, plate-high continues to 15, and a move ending with neither is an error.
          if (!Messages.FwdParameters.AutoLocks)
          {
            if (IsLowerLocksExtended() && !ignoreFeedbackPassiveLocks)
            {
              StopMovement();
              SyvoVio.Logger.I.Write("Lower Locks Extended");
              drive.SetVelocity(0.3);
              drive.MoveTo(Constants.PositionToSinkPlateToLockPassiveLocks);
              SetState(FwdState.LP_PlateHighOn);
            }
            else
            {
              if (!GetDrive().IsBusy())
              {
                if (ignoreFeedbackPassiveLocks)
                {
                  SyvoVio.Logger.I.Write("Lower Locks Extended");
                  drive.SetVelocity(0.3);
                  drive.MoveTo(Constants.PositionToSinkPlateToLockPassiveLocks);
                  SetState(FwdState.LP_PlateHighOn);
                }
                else
                {
                  SyvoVio.Logger.I.Write("Not busy");
                  drive.MoveTo(Constants.DistanceToTheTop);
                  SetState(FwdState.LP_MovePlateDownAfterError);
                }
              }
            }
          }
          else
          {
            if (IsLowerLocksExtended())
            {
              StopMovement();
              SetErrorInfo("PR OFF. PLATE NOT RELEASED. Check if it is the sensor or the power to the locks",
                FwdErrorNumber.err_cr285_lockingWrong);
              SetState(FwdState.LP_MovePlateDownAfterError);
              drive.SetVelocity(1);
              drive.MoveTo(Constants.DistanceToTheTop);

            }
            else if (IsPlateHigh())
            {
              StopMovement();
              drive.MoveTo(15);
              SetState(FwdState.LP_PlateHighOn);
            }
            else
            {
              if (!GetDrive().IsBusy())
              {
                SetErrorInfo("Expected PlateLocked during movement. Plate High OFF", FwdErrorNumber.err_cr285_notAllLockingPositionsOpen);
                SetState(FwdState.LP_MovePlateDownAfterError);
                drive.MoveTo(Constants.DistanceToTheTop);
              }
            }
          }
          break;

        case FwdState.LP_PlateHighOn:
          // Passive: lower-lock feedback sinks the plate and checks it in LP_PlateReleasedOff. A
          // finished move goes there directly when feedback is ignored, otherwise waits in
          // LP_WaitForPlateReleasedOff. Automatic: once the move ends, the plate locks are
          // extended and the drive moves to 5.
          if (!Messages.FwdParameters.AutoLocks)
          {
            if (IsLowerLocksExtended() && !ignoreFeedbackPassiveLocks)
            {
              StopMovement();
              drive.MoveTo(Constants.PositionToSinkPlateToLockPassiveLocks);
              SetState(FwdState.LP_PlateReleasedOff);
            }
            else
            {
              if (!GetDrive().IsBusy())
              {
                if (ignoreFeedbackPassiveLocks)
                  SetState(FwdState.LP_PlateReleasedOff);
                else
                  SetState(FwdState.LP_WaitForPlateReleasedOff);
              }
            }
          }
          else
          {
            if (!GetDrive().IsBusy())
            {
              Send_PlateLocks(true);
              PlateLocksMoving(0);
              drive.MoveTo(5);
              SetState(FwdState.LP_PlateReleasedOff);
            }
          }
          break;

        case FwdState.LP_PlateReleasedOff:
          // Once idle, checks that the plate is held. Plate-high with the lower locks extended, or
          // plate-high alone when passive feedback is ignored, completes the lock. Otherwise the
          // plate is moved (1 mm past the passive sink position, or to 20) and
          // LP_WaitForPHAfterPlateReleasedOff waits for plate-high. Automatic locks not extended
          // are commanded again.
          if (!GetDrive().IsBusy())
          {
            if (!Messages.FwdParameters.AutoLocks)
            {
              if (IsPlateHigh() && IsLowerLocksExtended() && !ignoreFeedbackPassiveLocks)
              {
                SyvoVio.Logger.I.Write("Set AfterLockPlateState");
                SetState(AfterLockPlateState);
              }
              else if (IsPlateHigh() && ignoreFeedbackPassiveLocks)
              {
                SyvoVio.Logger.I.Write("Set AfterLockPlateState ignoring Passive Locks feedback");
                SetState(AfterLockPlateState);
              }
              else
              {
                SyvoVio.Logger.I.Write("Drive to 20 and wait for PH activated");
                drive.MoveTo(Constants.PositionToSinkPlateToLockPassiveLocks + 1);
                SetState(FwdState.LP_WaitForPHAfterPlateReleasedOff);
              }
            }
            else
            {
              if (IsLowerLocksExtended())
              {
                if (IsPlateHigh())
                {
                  SyvoVio.Logger.I.Write("Set AfterLockPlateState");
                  SetState(AfterLockPlateState);
                }
                else
                {
                  SyvoVio.Logger.I.Write("Drive to 20 and wait for PH activated");
                  drive.MoveTo(20);
                  SetState(FwdState.LP_WaitForPHAfterPlateReleasedOff);
                }
              }
              else
              {
                Send_PlateLocks(true);
                SetState(FwdState.LP_WaitForPlateReleasedOff);
              }
            }
          }
          break;

        case FwdState.LP_WaitForPlateReleasedOff:
          {
            // Gives the lower locks 500 ms. Extended: done if plate-high is on, else move to 20
            // and wait for it. Not extended: with automatic locks this is an error and the plate
            // is lowered; with passive locks the plate is lowered 2 mm and the machine waits for
            // plate-high.
            if (CurrentStateTimeSpan().TotalMilliseconds < 500) return;
            if (IsLowerLocksExtended())
            {
              if (IsPlateHigh())
              {
                SyvoVio.Logger.I.Write("Go to AfterLockPlateState");
                SetState(AfterLockPlateState);
              }
              else
              {
                SyvoVio.Logger.I.Write("Drive to 20 to get PH activated");
                drive.MoveTo(20);
                SetState(FwdState.LP_WaitForPHAfterPlateReleasedOff);
              }
            }
            else if (!IsLowerLocksExtended())
            {
              if (Messages.FwdParameters.AutoLocks)
              {
                SyvoVio.Logger.I.Write("Error lower locks not extended");
                SetErrorInfo("Expected PlateLocked during movement. Lower Locks RELEASED. 0.5 extra seconds given", FwdErrorNumber.err_cr285_lockingWrong);
                Send_PlateLocks(false);
                PlateLocksMoving(0);
                SetState(FwdState.LP_MovePlateDownAfterError);
                drive.MoveTo(Constants.DistanceToTheTop);
              }
              else
              {
                drive.MoveTo(drive.GetPosition() - 2);
                SetState(FwdState.LP_WaitForPHAfterPlateReleasedOff);
              }
            }
            else
            {
              if (!GetDrive().IsBusy())
              {
                SyvoVio.Logger.I.Write("Error not busy and nothing else is activated");
                SetErrorInfo("Expected PlateLocked during movement. Lower Locks RELEASED. 1 extra second given",
                  FwdErrorNumber.err_cr285_notInAngle);
                if (Messages.FwdParameters.AutoLocks)
                {
                  Send_PlateLocks(false);
                  PlateLocksMoving(0);
                  SetState(FwdState.LP_MovePlateDownAfterError);
                  drive.MoveTo(Constants.DistanceToTheTop);
                }
                else //passively locked plate
                {
                  SetState(FwdState.LP_MovePlateUpAfterErrorPassiveLocks);
                  drive.SetVelocity(0.5);
                  drive.MoveTo(2);
                }
              }
            }
            break;
          }

        case FwdState.LP_WaitForPHAfterPlateReleasedOff:
        { 
          // Plate-high ends the wait at once, with the lower locks extended, or alone when passive
          // feedback is ignored. After 1 s with an idle drive it is an error: the plate locks are
          // retracted, then passive locks move slowly to 2 for another try and automatic locks
          // lower the plate.
          if (IsPlateHigh() && !Messages.FwdParameters.AutoLocks && ignoreFeedbackPassiveLocks)
          {
            StopMovement();
            SetState(AfterLockPlateState);
          }
          else if (IsPlateHigh() && IsLowerLocksExtended())
          {
            StopMovement();
            SetState(AfterLockPlateState);
          }
          else
          {
            if (CurrentStateTimeSpan().TotalMilliseconds < 1000) return;
            if (!GetDrive().IsBusy())
            {              
              SetErrorInfo("Expected PlateLocked during movement. Lower Locks RELEASED. 1 extra second given",FwdErrorNumber.err_cr285_lockingWrong);
              Send_PlateLocks(false);
              PlateLocksMoving(0);
              if (!Messages.FwdParameters.AutoLocks)
              {
                SetState(FwdState.LP_MovePlateUpAfterErrorPassiveLocks);
                drive.SetVelocity(0.5);
                drive.MoveTo(2);
              }
              else
              {
                SetState(FwdState.LP_MovePlateDownAfterError);
                drive.MoveTo(Constants.DistanceToTheTop);
              }
              
            }
          }
          break;
        }

        case FwdState.LP_MovePlateUpAfterErrorPassiveLocks:
          // Retry with passive locks: extended lower locks stop the move and then finish or wait
          // for plate-high; a move that ends without them lowers the plate.
          if (IsLowerLocksExtended())
          {
            StopMovement();
            if (IsPlateHigh())
            {
              SyvoVio.Logger.I.Write("Go to AfterLockPlateState");
              SetState(AfterLockPlateState);
            }
            else
            {
              SyvoVio.Logger.I.Write("Drive to 20 to get PH activated");
              drive.MoveTo(20);
              SetState(FwdState.LP_WaitForPHAfterPlateReleasedOff);
            }
          }
          else if (!GetDrive().IsBusy())
          {
            SetState(FwdState.LP_MovePlateDownAfterError);
            drive.MoveTo(Constants.DistanceToTheTop);
          }
          break;

        case FwdState.LP_MovePlateDownAfterError:
          // Lowers the plate after a failed lock. A plate lock engaging stops, lowers 300 mm and
          // re-extends the plate locks. Weight-high going off stops too: below 100 mm the weight
          // is lowered onto its locks, 300 mm when position < 2 × DistanceToLowerWeightsToLocks,
          // else 100 mm; from 100 mm up it unlocks and homes into Error.
          if (sensors.IsAnyPlateLocked())
          {
            StopMovement();
            SetState(FwdState.LP_MovePlateToLocksAfterError);
            drive.MoveTo(drive.GetPosition() - 300);
            Send_PlateLocks(true);
          }
          else if (!IsWeightHigh())
          {            
            StopMovement();
            Send_PlateLocks(true);
            if (drive.GetPosition() < 100) // there is some weight and the plate has been dropped off
            {
              if (drive.GetPosition() - 2 * Constants.DistanceToLowerWeightsToLocks < 0)
              {
                SetState(FwdState.LP_MovePlateToLocksAfterError);
                drive.MoveTo(drive.GetPosition() - 300);
              }
              else
              {
                SetState(FwdState.LW_LoweringToLocks);
                drive.MoveTo(drive.GetPosition() - 100);
              }
              SetErrorInfo("Error unlocking plate. The feedback from the locks is wrong or some of the jaws are stucked", FwdErrorNumber.err_cr285_lockingWrong);
            }
            else
            {
              AfterMoveHomeState = FwdState.Error;
              AfterUnlockWeightState = FwdState.MoveHome;
              SetState(FwdState.UnlockWeight);
            }
          }
          else
          {
            // The move ended with weight-high still on: unlock and home, keeping whatever
            // AfterMoveHomeState was set earlier.
            if (!drive.IsBusy())
            {
              AfterUnlockWeightState = FwdState.MoveHome;
              SetState(FwdState.UnlockWeight);
            } 
          }
          break;

        case FwdState.LP_MovePlateToLocksAfterError:
          // Only a contact below -150 ends this state; no contact means nothing happens on the
          // tick. On contact with the plate locked, the weight is unlocked and homed to
          // TransportPosition; otherwise the drive powers off into Error.
          if (info.DriveInfo.getForce < -150)
          {
            StopMovement();
            if (IsPlateLocked())
            {
              AfterMoveHomeState = FwdState.TransportPosition;
              AfterUnlockWeightState = FwdState.MoveHome;
              SetState(FwdState.UnlockWeight);
            }
            else
            {
              GetDrive().PowerOff();
              SyvoVio.Logger.I.WriteDebug("case LP_MovePlateToLocksAfterError: the plate has found the plate locks. Force is: {0}", info.DriveInfo.getForce);
              SetState(FwdState.Error);
            }
            
          }
          break;

        case FwdState.LP_MovePlateBelowLocks:
          // Automatic lower locks extending early stop the move, then unlock and home.
          if (Messages.FwdParameters.AutoLocks)
          {
            if (IsLowerLocksExtended()) // Lower locks are extended while the plate is being moved below the weight locks
            {
              StopMovement();
              Send_PlateLocks(true);
              AfterUnlockWeightState = FwdState.MoveHome;
              SetState(FwdState.UnlockWeight);
              break;
            }
          }
          // Weight-high off during the move records a locking error and selects UnlockWeight. The
          // code below still runs in this tick, and once the drive is idle it sets LockPlate
          // (automatic locks) or a raise to 20 at velocity 3 in LP_MovePlateUpFast (passive).
          if (!IsWeightHigh())
          {
            if (Messages.FwdParameters.AutoLocks)
              SetErrorInfo("PH=ON and PR=OFF. PlateLocks power not working. Did not expect PlateLocked during movement", FwdErrorNumber.err_cr285_lockingWrong);
            else
              SetErrorInfo("PH=ON and PR=ON. Plate Retained activated during movement. Did not expect PlateLocked during movement", FwdErrorNumber.err_cr285_lockingWrong);

            AfterMoveHomeState = FwdState.Error;
            AfterUnlockWeightState = FwdState.MoveHome;
            SetState(FwdState.UnlockWeight);
          }
          if (GetDrive().IsBusy())
            return;
          drive.SetVelocity(1);
          if (Messages.FwdParameters.AutoLocks)
          {
            SetState(FwdState.LockPlate);            
          }
          else
          {
            drive.SetVelocity(3);
            drive.SetAcceleration(20);
            drive.MoveTo(20);
            SetState(FwdState.LP_MovePlateUpFast);
          }
          break;

        case FwdState.UnlockPlate:
          // Plate not locked and at or beyond DistanceAtWhatThePlateIsBelowLowerLocks: passive
          // locks lift to the unlock position, automatic ones lower toward DistanceToTheTop at
          // LowerPlateSpeed. Closer in, the plate is lifted at 0.2 to the unlock position. Plate
          // locked: the weight must be locked, and is then lowered 100 mm at 0.5 before lifting.
          if (!IsPlateLocked())
          {
            if (GetDrive().GetPosition() >= Constants.DistanceAtWhatThePlateIsBelowLowerLocks)
            {
              if (!Messages.FwdParameters.AutoLocks)
              {
                drive.SetAcceleration(20);
                drive.SetVelocity(1);
                drive.MoveTo(Constants.PositionToLiftPlateToUnlockPassiveLocks);
                SetState(FwdState.UP_MovePlateUp);
              }else{
                double updownSpeed = shrpMode ? Constants.LowerPlateSpeed_SHRP : Constants.LowerPlateSpeed;
                drive.SetVelocity(updownSpeed);
                drive.MoveTo(Constants.DistanceToTheTop);
                SetState(FwdState.UP_MovePlateDown); 
              }
            }
            else
            {
              drive.SetVelocity(0.2);
              if (!Messages.FwdParameters.AutoLocks)
                drive.MoveTo(Constants.PositionToLiftPlateToUnlockPassiveLocks);
              else drive.MoveTo(Constants.PositionToLiftPlateToUnlockAutomatedLocks);

              SetState(FwdState.UP_MovePlateUp);
            }
          }
          else
          {
            // A weight not locked stops the move, then unlocks and homes into Error.
            if (!IsWeightLocked())
            {
              StopMovement();
              SetErrorInfo("Weight not locked when starting to unlock the plate", FwdErrorNumber.err_qualelia_weightHigh);
              AfterUnlockWeightState = FwdState.MoveHome;
              AfterMoveHomeState = FwdState.Error;
              SetState(FwdState.UnlockWeight); // because the weight is not at the right position and probably all the weight is on the plate
            }
            else
            {
              drive.SetAcceleration(20);
              drive.SetVelocity(0.5);
              drive.MoveTo(drive.GetPosition() - 100);
              SetState(FwdState.UP_LowerWeightSlow);
            }
          }
          break;


        case FwdState.UP_LowerWeightSlow:
          // Contact, or in simulation a position below 5, ends the slow descent; the plate is then
          // lifted to the unlock position for its lock type.
          if (info.DriveInfo.getForce < -150 || 
            Command.SimulationMode && drive.GetPosition() < 5)
          {
            StopMovement();
            drive.SetAcceleration(20);
            drive.SetVelocity(1);
            if (!Messages.FwdParameters.AutoLocks)
              drive.MoveTo(Constants.PositionToLiftPlateToUnlockPassiveLocks);
            else
              drive.MoveTo(Constants.PositionToLiftPlateToUnlockAutomatedLocks);
            SetState(FwdState.UP_MovePlateUp);
          }
          break;

        case FwdState.UP_MovePlateUp:
          // Weight-high lost during the lift is an error: unlock and home into Error. The checks
          // below still run in this tick. Passive locks retract the plate locks when the move
          // ends. Automatic locks retract them as soon as plate-high goes off, or wait in
          // UP_WaitForPHNotActivated if the move ends with plate-high still on.
          if (!IsWeightHigh())
          {
            StopMovement();
            System.Diagnostics.Debug.Write("WH=OFF while unlocking the plate. Therefore the weights were not locked properly");
            SetErrorInfo("Weight not Locked when unlocking the Plate", FwdErrorNumber.err_qualelia_weightHigh);
            AfterUnlockWeightState = FwdState.MoveHome;
            AfterMoveHomeState = FwdState.Error;
            SetState(FwdState.UnlockWeight); // because the weight is not at the right position and probably all the weight is on the plate
          }
          if (!Messages.FwdParameters.AutoLocks)
          {
            if (!GetDrive().IsBusy())
            {
              Send_PlateLocks(false);
              PlateLocksMoving();
              SetState(FwdState.UP_RetractLowerLocks);
            }
          }
          else
          {
            if (!IsPlateHigh())
            {
              StopMovement();
              Send_PlateLocks(false);
              PlateLocksMoving();
              SetState(FwdState.UP_RetractLowerLocks);
            }
            else
            {
              if (!GetDrive().IsBusy())
              {
                SetState(FwdState.UP_WaitForPHNotActivated);
              }
            }
          }
          break;

        case FwdState.UP_WaitForPHNotActivated:
          // After 300 ms, plate-high off allows the retract. If it is still on, upper locks
          // extended (with or without weight-high) re-extend the plate locks, then unlock and home
          // into Error. Otherwise the weight moves up 30 mm with the force check after a
          // lock-failure error.
          if (CurrentStateTimeSpan().TotalMilliseconds < 300) return;
          if (!IsPlateHigh())
          {
            Send_PlateLocks(false);
            PlateLocksMoving();
            SetState(FwdState.UP_RetractLowerLocks);
          }
          else
          {            
            if (IsWeightHigh() && IsUpperLocksExtended())
            {
              Send_PlateLocks(true);
              PlateLocksMoving();
              SetErrorInfo("PH=WH=UL=LL=ON. Weight not locked properly when starting to unlock the plate. The locks were not completely extended.", FwdErrorNumber.err_qualelia_unableUnlockWeight);
              AfterUnlockWeightState = FwdState.MoveHome;
              AfterMoveHomeState = FwdState.Error;
              SetState(FwdState.UnlockWeight);
            }
            else if (IsUpperLocksExtended())
            {
              Send_WeightLocks(false);
              WeightLocksMoving();
              Send_PlateLocks(true);
              PlateLocksMoving();
              SetErrorInfo("PH=WH=LL=ON. Weight not locked properly when starting to unlock the plate. The locks were not completely extended.", FwdErrorNumber.err_qualelia_unableUnlockWeight);
              AfterUnlockWeightState = FwdState.MoveHome;
              AfterMoveHomeState = FwdState.Error;
              SetState(FwdState.UnlockWeight);
            }
            else
            {
              Send_PlateLocks(true);
              PlateLocksMoving();
              drive.SetVelocity(0.5);
              drive.SetAcceleration(10);
              drive.MoveTo(drive.GetPosition() + 30);
              SetErrorInfo("PH is ON. Plate cannot be locked", FwdErrorNumber.err_cr285_unexpected_LockFailure);
              SetState(FwdState.MoveUntilLocksCheckingForce);
            } 
          }
          break;

        case FwdState.UP_RetractLowerLocks:
          // Lower locks still extended, with feedback in use, get extra time in
          // UP_WaitForPlateReleased; otherwise the plate is lowered toward DistanceToTheTop at
          // LowerPlateSpeed.
          if (IsLowerLocksExtended() && !ignoreFeedbackPassiveLocks)
          {
            SyvoVio.Logger.I.WriteDebug("Need extra time to release lower locks. Passive Locks set to: {0}",!Messages.FwdParameters.AutoLocks);
            SetState(FwdState.UP_WaitForPlateReleased);
          }
          else
          {
            double UpDownSpeedPlateClosed = shrpMode ? Constants.LowerPlateSpeed_SHRP : Constants.LowerPlateSpeed;
            drive.SetVelocity(UpDownSpeedPlateClosed);
            SetState(FwdState.UP_MovePlateDown);
            drive.MoveTo(Constants.DistanceToTheTop);
          }
          break;

        case FwdState.UP_WaitForPlateReleased:
          // After 500 ms, automatic locks still extended restart RaisePlate with an error. Passive
          // locks still extended move up 150 mm and are checked in UP_CheckPR. Released locks
          // start the descent.
          if (CurrentStateTimeSpan().TotalMilliseconds < 500) return;
          if (IsLowerLocksExtended() && Messages.FwdParameters.AutoLocks)
          {
            SetErrorInfo("LowerLocks did not retract", FwdErrorNumber.err_cr285_lockingWrong);
            SyvoVio.Logger.I.WriteDebug("Passive Locks set to: {0}", !Messages.FwdParameters.AutoLocks);
            SetState(FwdState.RaisePlate);
          }
          else if (IsLowerLocksExtended() && !Messages.FwdParameters.AutoLocks)
          {
            drive.MoveTo(drive.GetPosition() + 150);
            SetState(FwdState.UP_CheckPR);
          }
          else
          {
            double UpDownSpeedPlateClosed = shrpMode ? Constants.LowerPlateSpeed_SHRP : Constants.LowerPlateSpeed;
            drive.SetVelocity(UpDownSpeedPlateClosed);
            SetState(FwdState.UP_MovePlateDown);
            drive.MoveTo(Constants.DistanceToTheTop);
          }
          break;
          
        #region Powerless Unlock Plate

        case FwdState.UP_CheckPR:
          // Weight-high lost during the check is an error: unlock and home into Error. When the
          // move ends with plate-high off, the plate is re-locked through LP_MovePlateUp, chained
          // to unlock weight → MoveHome → TransportPosition.
          if (!IsWeightHigh())
          {
            StopMovement();
            SetErrorInfo("PH=ON and PR=OFF. PlateLocks power not working. Did not expect PlateLocked during movement", FwdErrorNumber.err_cr285_notInAngle);
            AfterMoveHomeState = FwdState.Error;
            AfterUnlockWeightState = FwdState.MoveHome;
            SetState(FwdState.UnlockWeight);
          }
          else if (!GetDrive().IsBusy())
          {
            if (!IsPlateHigh())
            {
              SetErrorInfo("PH=OFF and PR=OFF. PR not working, it said the locks were in the way when it weren't. So the plate was not Locked as initially thought", FwdErrorNumber.err_cr285_lockingWrong);              
              AfterLockPlateState = FwdState.UnlockWeight;
              AfterUnlockWeightState = FwdState.MoveHome;
              AfterMoveHomeState = FwdState.TransportPosition;
              drive.SetVelocity(1);
              SetState(FwdState.LP_MovePlateUp);
              if (!Messages.FwdParameters.AutoLocks)
                if (!ignoreFeedbackPassiveLocks)
                {
                  if (drive.GetWeightsMass() < 100)
                    drive.MoveTo(Constants.PositionToLiftPlateToLockPassiveLocksServiceBuffers);
                  else
                    drive.MoveTo(Constants.PositionToLiftPlateToLockPassiveLocks);
                }
                else
                  drive.MoveTo(Constants.PositionToLiftPlateToLockPassiveLocksWhenNoFeedback);
              else
                drive.MoveTo(5);
            }
          }
          break;

        #endregion
        
        case FwdState.UP_MovePlateDown:
          // With passive locks the descent must run at least 500 ms (5 s in shrpMode) before any
          // sensor is acted on.
          if (!Messages.FwdParameters.AutoLocks && shrpMode && CurrentStateTimeSpan().TotalMilliseconds < 5000)
            return;
          if (!Messages.FwdParameters.AutoLocks && CurrentStateTimeSpan().TotalMilliseconds < 500)
            return;
          if (IsPlateLocked()) // stopping as early as possible so the jaws can go back to their slots
          {
            StopMovement();
            drive.MoveTo(drive.GetPosition() + 150);
            SetState(FwdState.UP_CheckPR);
          }
          else
          {
            // Above 250 mm any weight-lock extension still commanded is withdrawn.
            if ((drive.GetPosition() > 250) && locksInfo.UpperLocks_extend)
            {
              Send_WeightLocks(false);
              WeightLocksMoving(0);
            }

            // Weight-high going off ends the descent. With plate-high still on and the position
            // below PositionWLWhenPlateDownTOOLOW, this is an unlock error: passive locks lower
            // the weight back onto extended locks, automatic locks restart RaisePlate. At or above
            // that limit, a plate-lock error leads to unlock and home.
            if (!IsWeightHigh())
            {
              if (locksInfo.UpperLocks_extend)
              {
                Send_WeightLocks(false);
                WeightLocksMoving(0);
              }
              StopMovement();
              if (IsPlateHigh())
              {
                if (GetDrive().GetPosition() < Constants.PositionWLWhenPlateDownTOOLOW)
                {
                  if (IsLowerLocksExtended())
                    SetErrorInfo("PR OFF but PH ON. Error unlocking plate.", FwdErrorNumber.err_cr285_lockingWrong);
                  else
                    SetErrorInfo("PR ON and PH ON. Error unlocking plate. The feedback from the locks is wrong",
                      FwdErrorNumber.err_cr285_lockingWrong);
                  if (!Messages.FwdParameters.AutoLocks)
                  {
                    Send_WeightLocks(true);
                    WeightLocksMoving(0);
                    drive.SetVelocity(0.2);
                    drive.MoveTo(drive.GetPosition() - 100);
                    SetState(FwdState.LW_LoweringToLocks);
                  }
                  else
                  {
                    SetState(FwdState.RaisePlate);
                  }
                }
                else
                {
                  SetErrorInfo("PH=ON and PR=OFF. PlateLocks power not working. Did not expect PlateLocked during movement", FwdErrorNumber.err_cr285_lockingWrong);
                  AfterMoveHomeState = FwdState.Error;
                  AfterUnlockWeightState = FwdState.MoveHome;
                  SetState(FwdState.UnlockWeight); // because the weight is not at the right position and probably all the weight is on the plate
                }
              }
              else
              {
                // Stored for later: LockWeight uses it as the expected weight-lock height, and
                // LW_WaitForULExtended uses its presence to choose a 30 mm rather than a 45 mm
                // step.
                PositionWeightLocksWhenPlateDown = GetDrive().GetPosition();
                SyvoVio.Logger.I.WriteDebug("Set PositionWeightJawsWhenPlateDown to {0}",PositionWeightLocksWhenPlateDown);
                if (IsWeightUnlocked())
                {
                  drive.SetAcceleration(20);
                  double PositionWLWhenPlateDown_h = shrpMode ? Constants.PositionWLWhenPlateDownTOOLOW_SHRP : Constants.PositionWLWhenPlateDownTOOLOW;
                  // Below the SHRP or standard too-low limit, the stored value is dropped, the
                  // message is chosen from lower-locks and plate-high, and the plate is raised
                  // again. Otherwise an active trigger leads to SetWeightOnLocks, and a clear one
                  // re-extends the plate locks and continues to AfterUnlockPlateState at velocity
                  // 6.
                  if (PositionWeightLocksWhenPlateDown < PositionWLWhenPlateDown_h)
                  {
                    if (IsLowerLocksExtended() & !IsPlateHigh())
                    {
                      SetErrorInfo("PR OFF and PH OFF. Error unlocking plate", FwdErrorNumber.err_cr285_lockingWrong);
                    }
                    else if (IsLowerLocksExtended() & IsPlateHigh())
                    {
                      SetErrorInfo("PR OFF but PH ON. Error unlocking plate. The feedback from the locks is wrong", FwdErrorNumber.err_cr285_lockingWrong);
                    }
                    else if (!IsLowerLocksExtended() & IsPlateHigh())
                    {
                      SetErrorInfo("PR ON and PH ON. Error unlocking plate", FwdErrorNumber.err_cr285_unexpected_LockFailure);
                    }
                    else 
                    {
                      SetErrorInfo("PR ON and PH OFF. Error unlocking plate. The plate is too high to be completely lowered", FwdErrorNumber.err_cr285_platehighwrong);
                    }

                    PositionWeightLocksWhenPlateDown = null;
                    SetState(FwdState.RaisePlate);
                  }
                  else
                  {
                    if (IsTriggerON())
                    {
                      SetErrorInfo("Trigger active ON. Set weightonlocks to check the trigger.", FwdErrorNumber.err_sp5230_unexpTrig);
                      SetState(FwdState.SetWeightOnLocks);
                    }
                    else
                    {
                      Send_PlateLocks(true);
                      PlateLocksMoving(0);
                      drive.SetVelocity(6);
                      SetState(AfterUnlockPlateState);
                    }
                  }
                }
                else
                {
                  // Weight locks not yet retracted get 1 s more in UW_WaitForUpperLocksRetracted,
                  // which repeats these checks.
                  SetState(FwdState.UW_WaitForUpperLocksRetracted);
                  SyvoVio.Logger.I.Write("We need to give more time to the WL (UL) to retract");
                }                
              }
            }
            else
            {
              // The descent ended with weight-high on. Extended upper locks home the weight into
              // Error. Retracted ones are reported as the plate driven too far down and hand over
              // to LW_WaitingForLocksWHBroken. A reading without weight-high unlocks and homes.
              if (!GetDrive().IsBusy())
              {
                if (sensors.IsWeightHigh())
                {
                  if (IsUpperLocksExtended())
                  {
                    SetErrorInfo("case UB_MovePlateDown: WH is still ON",FwdErrorNumber.err_sp5230_weightHighActive);
                    Send_WeightLocks(false);
                    Send_PlateLocks(true);
                    PlateLocksMoving(0);
                    AfterMoveHomeState = FwdState.Error;
                    SetState(FwdState.MoveHome);
                  }
                  else
                  {
                    SetErrorInfo("case UB_MovePlateDown: Plate has been driven too much down",FwdErrorNumber.err_qualelia_unableUnlockWeight);
                    Send_WeightLocks(true);
                    Send_PlateLocks(false);
                    PlateLocksMoving(0);
                    SetState(FwdState.LW_WaitingForLocksWHBroken);
                  }
                }
                else
                {
                  SetErrorInfo("case UB_MovePlateDown: Expected WeightUnlocked during movement, WR1 or/and WR2 OFF",FwdErrorNumber.err_qualelia_unableUnlockWeight);
                  AfterUnlockWeightState = FwdState.MoveHome;
                  AfterMoveHomeState = FwdState.Error;
                  SetState(FwdState.UnlockWeight);
                }
              }
            }
          }
          break;
        case FwdState.LP_MovePlateUpAfterError:
          // Plate-high during the move up re-locks the plate through LP_PlateReleasedOff, chained
          // to unlock and home into Error. If the move ends without it, the plate locks are
          // re-extended. Weight-high on is then a plate-high sensor error; trigger on with the
          // upper locks retracted continues to AfterUnlockPlateState at velocity 6; every other
          // case homes into Error.
          if (IsPlateHigh())
          {
            Send_PlateLocks(true);
            PlateLocksMoving(0);
            AfterMoveHomeState = FwdState.Error;
            AfterUnlockWeightState = FwdState.MoveHome;
            AfterLockPlateState = FwdState.UnlockWeight; 
            SetState(FwdState.LP_PlateReleasedOff);
          }
          else if (!drive.IsBusy())
          {
            Send_PlateLocks(true);
            PlateLocksMoving(0);
            if (IsWeightHigh())
            {
              SetErrorInfo("PH does not work. Plate cannot be locked",FwdErrorNumber.err_cr285_notAllLockingPositionsOpen);
              AfterMoveHomeState = FwdState.Error;
              AfterUnlockWeightState = FwdState.MoveHome;
              SetState(FwdState.UnlockWeight);
            }
            else if (IsTriggerON() && !IsWeightHigh() && IsUpperLocksRetracted())
            {
              SyvoVio.Logger.I.WriteDebug("WR did retract after all and Plate is ReadyForDrop because the UpperLocks are retracted");
              Send_PlateLocks(true);
              PlateLocksMoving(0);
              drive.SetVelocity(6); 
              SetState(AfterUnlockPlateState); 
            }
            else if (IsTriggerON() && !IsWeightHigh() && !IsUpperLocksRetracted())
            {
              SetErrorInfo("WR did retract after all but the sensor feedback from WR1 or WR2 is wrong",FwdErrorNumber.err_qualelia_unableUnlockWeight);
              AfterMoveHomeState = FwdState.Error;
              SetState(FwdState.MoveHome);
            }
            else
            {
              SetErrorInfo("The feedback sensors are not working",FwdErrorNumber.err_qualelia_unableUnlockWeight);
              AfterMoveHomeState = FwdState.Error;
              SetState(FwdState.MoveHome);
            }
          }
          break;

        case FwdState.UP_ExtendLowerLocks:
          {
            // Waits for plate-lock travel; PlateLocksMoving() uses a 0 ms window, so this
            // continues on the first tick.
            AfterLowerLocks(AfterUnlockPlateState, () => { });
          }
          break;

        case FwdState.UP_MoveWeightAboveUpperLocks:
          // Continues to AfterUnlockPlateState once the drive is idle.
          Next(AfterUnlockPlateState);
          break;

        case FwdState.RaisePlate:
          // Stops any motion, powers on and starts the full transport chain: LockWeight →
          // LockPlate → UnlockWeight → MoveHome → TransportPosition. The After* fields are
          // overwritten even if an earlier error path set them.
          drive.QuickStop();
          if (!info.DriveInfo.IsPowerOn)
            GetDrive().PowerOn();
          SetState(FwdState.LockWeight);
          AfterLockWeightState = FwdState.LockPlate;
          AfterLockPlateState = FwdState.UnlockWeight;
          AfterUnlockWeightState = FwdState.MoveHome;
          AfterMoveHomeState = FwdState.TransportPosition;
          break;

        case FwdState.TransportPosition:
          // Watches the parked machine every tick. A plate that stops reading locked gets a 2 s
          // grace in TP_WaitForPHOnAgain, unless plate-high is on, which is an error. The trigger,
          // weight-high and encoder checks below run in the same tick, so several can fire, and
          // each SetErrorState overwrites lastErrorText.
          if (!IsPlateLocked())
          {
            if (IsPlateHigh())
            {
              SetErrorState("PR ON. Plate Released while Plate High active", FwdErrorNumber.err_cr285_lockingWrong);
              if (!Messages.FwdParameters.AutoLocks) SyvoVio.Logger.I.WriteDebug("Ignore Feedback set to : {0} ",ignoreFeedbackPassiveLocks);
            }
            else
            {
              SetState(FwdState.TP_WaitForPHOnAgain);
            }
          }
          if (!IsTriggerON())
            SetErrorState("Trigger not active", FwdErrorNumber.err_sp5230_missingTrigger);
          if (IsWeightHigh())
            SetErrorState("WH ON", FwdErrorNumber.err_sp5230_weightHighActive);
          if (GetDrive().GetPosition() < -1.5)
            SetErrorState("The reading from the encoder is less than -1.5mm", FwdErrorNumber.err_cr285_drive);
          break;

        case FwdState.TP_WaitForPHOnAgain:
          // After 2 s plate-high must be back on; TransportPosition then checks the plate lock
          // again on the next tick.
          if (CurrentStateTimeSpan().TotalSeconds < 2)
            return;
          if (IsPlateHigh())
            SetState(FwdState.TransportPosition);
          else SetErrorState("PH OFF. Plate High not active", FwdErrorNumber.err_cr285_notAllLockingPositionsOpen);
          break;

        case FwdState.LowerPlate:
          // Starts the lowering chain: LockWeight → UnlockPlate → UnlockWeight → MoveToDropHeight.
          if (!info.DriveInfo.IsPowerOn)
            GetDrive().PowerOn();
          SetState(FwdState.LockWeight);
          AfterLockWeightState = FwdState.UnlockPlate;
          AfterUnlockPlateState = FwdState.UnlockWeight;
          AfterUnlockWeightState = FwdState.MoveToDropHeight;

          break;

        // Error Handling

        case FwdState.ErrorHandling:
          // Waits for the recovery move issued with the error to finish before resting in Error.
          if (drive.IsBusy())
            return;
          SetState(FwdState.Error);
          break;

        case FwdState.Error:
          // Entering Error while recording ends the session and writes the trace files.
          if (recording)
            StopRecording();
          break;

        case FwdState.ErrorCheckPlateLocked:
          // Records the error again and re-commands the plate locks on every tick; this case
          // itself never changes state.
          SetErrorInfo("PH=ON and PR=OFF. PlateLocks power not working. Did not expect PlateLocked during movement", FwdErrorNumber.err_cr285_notInAngle);
          Send_PlateLocks(true);
          break;

        case FwdState.MoveToDropHeight:
          // Needs the weight locks retracted; otherwise it goes through RaisePlate with Error
          // after MoveHome. Upward moves run at velocity 6 with acceleration 40, downward ones at
          // 2 with 10. Example: drop height 350 from position 20 gives 330 > 0, so the move is
          // upward.
          if (!sensors.IsUpperLocksRetracted())
          {
            SetErrorInfo("WR1 or WR2 OFF", FwdErrorNumber.err_qualelia_unableUnlockWeight);
            AfterMoveHomeState = FwdState.Error;            
            SetState(FwdState.RaisePlate);
          }
          else
          {
            if (FwdFast.DropHeight.Default - drive.GetPosition() > 0)
            {
              drive.SetAcceleration(40);
              drive.SetVelocity(6);
              SyvoVio.Logger.I.WriteDebug("Velocity set to 6.0");
            }
            else
            {
              drive.SetAcceleration(10);
              drive.SetVelocity(2);
              SyvoVio.Logger.I.WriteDebug("Velocity set to 2.0");
            }            
            drive.MoveTo(FwdFast.DropHeight.Default);
            SetState(FwdState.MTDH_MovingToDropHeight);            
          }
          break;

        case FwdState.MTDH_MovingToDropHeight:
          // While moving: weight locks engaging restart RaisePlate, a plate lock leads to unlock
          // and home, and weight-high below 50 mm stops the move and homes into Error. Otherwise
          // ReadyForDrop follows once the move ends.
          if (!sensors.IsUpperLocksRetracted())
          {
            SetErrorInfo("WL1 or WL2 ON", FwdErrorNumber.err_qualelia_unableUnlockWeight);
            SyvoVio.Logger.I.Write("WL1 = {0}; WL2={1}", sensors.IsWeightLocked1(), sensors.IsWeightLocked2());
            AfterMoveHomeState = FwdState.Error;
            SetState(FwdState.RaisePlate);
          }
          else if (sensors.IsAnyPlateLocked())
          {
            SetErrorInfo("AnyPlateLocked", FwdErrorNumber.err_cr285_notInAngle);
            AfterMoveHomeState = FwdState.Error;
            AfterUnlockWeightState = FwdState.MoveHome;
            SetState(FwdState.UnlockWeight);
          }
          else if (sensors.IsWeightHigh() && drive.GetPosition() < 50)
          {
            SetErrorInfo("WH ON too early in Moving To DropHeight", FwdErrorNumber.err_qualelia_weightHighTooEarly);
            StopMovement();
            drive.SetVelocity(1);
            AfterMoveHomeState = FwdState.Error;
            SetState(FwdState.MoveHome);
          }
          else
          {
            if (GetDrive().IsBusy()) return;

            SetState(FwdState.ReadyForDrop);
          }
          break;

        case FwdState.MovingToDropHeightAndDrop:
          // Same early weight-high check as MTDH_MovingToDropHeight; once the move ends, the
          // pending drop runs.
          if (sensors.IsWeightHigh() && drive.GetPosition() < 50)
          {
            SetErrorInfo("WH ON too early in Moving To DropHeight", FwdErrorNumber.err_qualelia_weightHighTooEarly);
            StopMovement();
            drive.SetVelocity(1);
            AfterMoveHomeState = FwdState.Error;
            SetState(FwdState.MoveHome);
          }
          else
          {
            if (GetDrive().IsBusy()) return;

            SetState(FwdState.Drop);
          }
          break;

        case FwdState.ReadyForDrop:
          // After StandbyTimeout seconds with no trigger and the weight above 3 mm, the weight
          // goes down to 0 for standby. Otherwise a trigger above 20 mm selects
          // RFD_WaitForTriggerOff, and the checks below run in the same tick. A missing trigger
          // below 3 mm (outside shrpMode), weight-high below 3 mm and plate-high are all errors.
          if (GetDrive().IsBusy()) return;
          if (CurrentStateTimeSpan().TotalSeconds > Constants.StandbyTimeout && !IsTriggerON() && drive.GetPosition() > 3)
          {
            drive.SetVelocity(1);
            drive.MoveTo(0);
            SetState(FwdState.SB_MoveToZero); // stand by: move down to zero position to protect the trigger sensor
          }
          else
          {
            if (drive.GetPosition() > 20
                && IsTriggerON())
            {
              SetState(FwdState.RFD_WaitForTriggerOff);
            }

            shrpMode = Messages.MessageData.TestSetupName.StartsWith("SHRP") || Messages.MessageData.TestSetupName.StartsWith("PrEN");
            if (drive.GetPosition() < 3 && !IsTriggerON() && !shrpMode)
              SetErrorState("Trigger not active", FwdErrorNumber.err_sp5230_missingTrigger);

            if (drive.GetPosition() < 3 && IsWeightHigh())
              SetErrorState("WH active", FwdErrorNumber.err_sp5230_weightHighActive); 
                    
            if (IsPlateHigh())
              SetErrorState("PlateLocked", FwdErrorNumber.err_cr285_unexpected_LockFailure);
          }
          break;

        case FwdState.RFD_WaitForTriggerOff:
          // The trigger gets 300 ms to go off; still on after that is an error.
          if (CurrentStateTimeSpan().TotalMilliseconds < 300 && 
            IsTriggerON()) return;
          if (!IsTriggerON())
            SetState(FwdState.ReadyForDrop);
          else
          {
            SetErrorInfo("Trigger active", FwdErrorNumber.err_sp5230_unexpTrig);
            drive.SetVelocity(1);
            drive.MoveTo(0);
            SetState(FwdState.ErrorHandling);
          }
          break;

        case FwdState.SB_MoveToZero:
          // A weight lock engaging during the standby descent stops it and lowers onto the locks
          // with the force check. When the move ends the trigger must be on; the drive is then
          // powered off and returns to ReadyForDrop, whose standby timer starts again.
          if (IsAnyWeightLocked())
          {
            StopMovement();
            Send_WeightLocks(true);
            SetErrorInfo("case SB_MoveToZero: Expected WeightUnlocked during movement, AnyWeightLocked=true", FwdErrorNumber.err_qualelia_unableUnlockWeight);
            drive.MoveTo(0);
            SetState(FwdState.MoveUntilLocksCheckingForce);
          }
          else
          {
            if (GetDrive().IsBusy())
              return;
            if (!IsTriggerON())
            {
              SetErrorState("Expected trigger during standby", FwdErrorNumber.err_sp5230_missingTrigger);
            }
            else
            {
              drive.PowerOff();
              SetState(FwdState.ReadyForDrop);
            }
          }
          break;

        case FwdState.Drop:
          // Any current move is quick-stopped first. Weight locks not retracted lead to unlock and
          // home into Error. A plate lock leads through LockWeight to ErrorCheckPlateLocked. More
          // than 5 mm from the drop height, the weight moves there first (at velocity 2 when
          // coming down) and drops from MovingToDropHeightAndDrop. Example: position 347 with
          // height 350 is within 5, so the drop starts now.
          if (drive.IsBusy()) drive.QuickStop();
          if (!IsUpperLocksRetracted())
          {
            SetErrorInfo("WL1 or WL2 sensor ON", FwdErrorNumber.err_qualelia_unableUnlockWeight);
            SyvoVio.Logger.I.Write("WL1 = {0}; WL2={1}", sensors.IsWeightLocked1(), sensors.IsWeightLocked2());
            AfterUnlockWeightState = FwdState.MoveHome;
            AfterMoveHomeState = FwdState.Error;
            SetState(FwdState.UnlockWeight);
          }
          else if (sensors.IsAnyPlateLocked())
          {
            SetErrorInfo("PH=ON and PR=OFF", FwdErrorNumber.err_cr285_notInAngle);
            AfterLockWeightState = FwdState.ErrorCheckPlateLocked;
            SetState(FwdState.LockWeight);
          }
          else
          {
            if (!info.DriveInfo.IsPowerOn)
            {
              GetDrive().PowerOn();
            }
            if (Math.Abs(GetDrive().GetPosition() - FwdFast.DropHeight.Default) > 5)
            {
              drive.SetAcceleration(40);
              drive.SetVelocity(6);
              if (GetDrive().GetPosition() > FwdFast.DropHeight.Default) drive.SetVelocity(2);
              drive.MoveTo(FwdFast.DropHeight.Default);
              SetState(FwdState.MovingToDropHeightAndDrop);
            }
            else
            {
              SyvoVio.Logger.I.WriteDebug("i2t = {0}; ctemp={1}; Alarm={2}, fpstemp={3}, fpshumid={4}",
                info.DriveInfo.i2t, info.DriveInfo.ctemp, info.DriveInfo.AlarmMotor, Messages.MessageData.TemperatureFPS600.Default, Messages.MessageData.HumidityFPS600);
              // A fast drop needs fastDropMode, a drop height of at least 100 and a mass of at
              // least 100. The next height is scaled the same way as in SetHeight (/64 × 4096 ×
              // 10000) and passed with the drop command.
              if (fastDropMode && FwdFast.DropHeight.Default >= 100 && drive.GetWeightsMass() >= 100)
              {
                double DroppingSpeed = FwdFast.NextDropHeight.Default / 64;
                double DroppingSpeedIncrements = DroppingSpeed * 4096 * 10000;
                int DroppingSpeedIncrementsInt = (int) DroppingSpeedIncrements;
                SyvoVio.Logger.I.WriteDebug("DoDrop and move to NextDropHeightInIncrements is={0}", DroppingSpeedIncrements);
                drive.DoDropAndGoToNextDropHeight(DroppingSpeedIncrementsInt);
                SetState(FwdState.Dropping);
              }
              else
              {
                drive.DoDrop();
                SetState(FwdState.Dropping);
              }
            }
          }
          break;

        case FwdState.Dropping:
          // When the drop finishes, the velocity for the next move is chosen by direction, the
          // drop is counted unless counting is off, and NextDropHeight becomes the current height.
          // FwdFast.AfterDropState can request RaisePlate or Resettle. A height of 0 homes to
          // ReadyForDrop. Otherwise within 2.5 mm the weight is ready, else MoveToDropHeight moves
          // it. Example: height 350 at 348.5 gives 1.5, so ReadyForDrop.
          if (GetDrive().IsBusy()) return;
          
          if (FwdFast.DropHeight.Default - drive.GetPosition() > 0)
          {
            drive.SetAcceleration(40);
            drive.SetVelocity(6);
            SyvoVio.Logger.I.WriteDebug("Dropping Velocity set to 6.0, moving weight up");
          }
          else
          {
            drive.SetAcceleration(20);
            drive.SetVelocity(2);
            SyvoVio.Logger.I.WriteDebug("Dropping Velocity set to 2.0, moving weight down");
          }

          if (countDrops) dropCounter.Increment();
          SyvoVio.Logger.I.WriteDebug("DropHeight={0} NextDropHeight={1}", FwdFast.DropHeight.Default, FwdFast.NextDropHeight.Default);
          FwdFast.DropHeight.Default = FwdFast.NextDropHeight.Default;

          if (FwdFast.AfterDropState == FwdState.RaisePlate)
          {
            FwdFast.Operation = FwdState.RaisePlate;
            SetState(FwdState.RaisePlate);
          }
          else if (FwdFast.AfterDropState == FwdState.Resettle)
          {
            SetState(FwdState.Resettle);
          }
          else if (FwdFast.DropHeight.Default == 0)
          {
            AfterMoveHomeState = FwdState.ReadyForDrop;
            SetState(FwdState.MoveHome);
          }
          else
          {
            if (Math.Abs(GetDrive().GetPosition() - FwdFast.DropHeight.Default) < 2.5)
            {
              SetState(FwdState.ReadyForDrop);
            }
            else
            {
              SetState(FwdState.MoveToDropHeight);
            }
          }
          break;

        case FwdState.MoveWeight:
          // Moves to the drop height without dropping: acceleration 20 either way, velocity 6
          // upward or 2 downward. MW_Moving applies the early weight-high check and returns to
          // ReadyForDrop.
          if (!info.DriveInfo.IsPowerOn)
          {
            GetDrive().PowerOn();
          }
          if (FwdFast.DropHeight.Default - drive.GetPosition() > 0)
          {
            drive.SetAcceleration(20);
            drive.SetVelocity(6);
            SyvoVio.Logger.I.WriteDebug("MoveWeight Velocity set to 6.0");
          }
          else
          {
            drive.SetAcceleration(20);
            drive.SetVelocity(2);
            SyvoVio.Logger.I.WriteDebug("MoveWeight Velocity set to 2.0");
          }
          drive.MoveTo(FwdFast.DropHeight.Default);
          SetState(FwdState.MW_Moving);
          break;

        case FwdState.MW_Moving:
          if (sensors.IsWeightHigh() && drive.GetPosition() < 50)
          {
            SetErrorInfo("WH ON too early in Moving To DropHeight", FwdErrorNumber.err_qualelia_weightHighTooEarly);
            StopMovement();
            drive.SetVelocity(1);
            AfterMoveHomeState = FwdState.Error;
            SetState(FwdState.MoveHome);
          }
          else
          {
            if (GetDrive().IsBusy()) return;

            SetState(FwdState.ReadyForDrop);
          }
          break;
        case FwdState.Resettle:
          // Locks the weight, moves 100 mm down and 100 mm back up, then unlocks the weight and
          // returns to ReadyForDrop.
          if (!info.DriveInfo.IsPowerOn)
            GetDrive().PowerOn();
          AfterLockWeightState = FwdState.RS_LiftPlate;
          SetState(FwdState.LockWeight);
          break;
        case FwdState.RS_LiftPlate:
          drive.MoveTo(drive.GetPosition() - 100);
          SetState(FwdState.RS_LiftPlateMoving);
          break;
        case FwdState.RS_LiftPlateMoving:
          if (drive.IsBusy()) return;
          drive.MoveTo(drive.GetPosition() + 100);
          SetState(FwdState.RS_LowerPlate);
          break;
        case FwdState.RS_LowerPlate:
          if (drive.IsBusy()) return;
          AfterUnlockWeightState = FwdState.ReadyForDrop;
          SetState(FwdState.UnlockWeight);
          break;
        case FwdState.CoolDown:
          // Cooling starts only when the too-hot flag has been on for more than
          // TimeTooHotActiveBeforeCooling seconds. tooHotTimer is set whenever tooHot is true, and
          // the && keeps the timer from being read while it is null. Otherwise the machine goes
          // straight back to ReadyForDrop.
          if (tooHot && tooHotTimer.Elapsed.TotalSeconds > Constants.TimeTooHotActiveBeforeCooling)
          {
            SyvoVio.Logger.I.Write("TOO HOT ctemp = {0}, i2t = {1}, Alarm={2}", info.DriveInfo.ctemp, info.DriveInfo.i2t, info.DriveInfo.AlarmMotor);
            SetState(FwdState.Cooling);
            drive.PowerOff();

          }
          else
          {
            SetState(FwdState.ReadyForDrop);
          }
          break;
        case FwdState.Cooling:
          // Checks only after 10 minutes powered off. It resumes when ctemp and i2t are both under
          // 50 and no motor alarm is set; otherwise it checks again on every later tick.
          if (CurrentStateTimeSpan().TotalMinutes < 10) return;
          if (info.DriveInfo.ctemp < 50 && info.DriveInfo.i2t < 50 && !info.DriveInfo.AlarmMotor)
          {
            drive.PowerOn();
            SetState(FwdState.ReadyForDrop);
          }
          break;
        case FwdState.Pause:
          // Stays paused for 10 s with power off, then powers on and returns to TransportPosition.
          if (CurrentStateTimeSpan().TotalSeconds < 10) return;
          drive.PowerOn();
          SetState(FwdState.TransportPosition);
          break;
        case FwdState.Stop:
          // Stays stopped. With the plate and weight reading released and the same standby
          // conditions as ReadyForDrop, it goes down to standby.
          if (IsPlateUnlocked() && IsWeightUnlocked())
          {
            if (CurrentStateTimeSpan().TotalSeconds > Constants.StandbyTimeout && !IsTriggerON() && drive.GetPosition() > 3)
            {
              drive.SetVelocity(1);
              drive.MoveTo(0);
              SetState(FwdState.SB_MoveToZero); // stand by: move down to zero position to protect the trigger sensor
            }
          }
          break;

        default:
          // A state without a case here is an error; since it is not a homing state, SetErrorState
          // ends it in Error.
          SetErrorState(state + " CASE NOT HANDLED!", FwdErrorNumber.err_cr285_notAllSerialsOpen);
          break;
      }
    }
  }
}
