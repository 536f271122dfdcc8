/*
 * Connects a Master controller and a FwdCtrlDisplay form to the kernel message channel, and
 * reports the device state back as text messages. MainStart builds both objects, publishes the
 * form's window handle and sets the list of requested message topics. Incoming kernel messages are
 * moved onto the form's UI thread. They turn kernel commands into FwdFast.Command and drop
 * heights, or turn sensor broadcasts into FwdFast.Sensors. InitiateOperation and
 * TerminateOperation bracket each operation: the job number moves from FwdDevice.JobNumber to
 * JobInProgress to JobDone, and termination checks sensor state through master. The shared state
 * lives in the static FwdFast and FwdDevice members.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// The applet ties the kernel messaging calls to the Master controller, which moves the
    /// hardware, and to the display form that drives operations.
    /// </summary>
    public class FwdCtrlApplet : AppletBase, IDisposable
    {
        /// <summary>
        /// Static, so static members such as Send_DriveError and other code can reach the form
        /// without an applet instance; it is assigned only in MainStart.
        /// </summary>
        public static FwdCtrlDisplay Display;
        private Master master;

        /// <summary>
        /// Construction performs the whole startup, so a failure here is logged and shown in a
        /// message box rather than thrown to the caller.
        /// </summary>
        public FwdCtrlApplet()
        {
            MainStart();
        }

        #region Start and Stop

        public override bool MainStart()
        {
            // The base result never reaches the caller: the try block overwrites it with true on
            // success, and the catch block overwrites it with false.
            bool isStarted = base.MainStart();
            try
            {
                master = new Master();
                Display = new FwdCtrlDisplay(master);
                isStarted = true;

            }
            catch(Exception e)
            {
                SyvoVio.Logger.I.WriteException(1, e, "MainStart");
                Debug.WriteLine(string.Format("Error occurred in MainStart: {0}", e.Message));
                MessageBox.Show(e.Message, "Error");
                isStarted = false;
            }
            // The handle is only taken when the setup above succeeded and Display was created.
            if( isStarted )
                Messages.DisplayWindowHandle = Display.Handle;
            if( Command.SimulationMode ) {
                Messages.Requested = "FWD INPUTS";
            } else {
                Messages.Requested = "FWD INPUTS";
            }
            // Requested is one space-separated topic string; both branches above start it with
            // "FWD INPUTS", so the result is "FWD INPUTS OUTPUTS SET TEMPERATURE HUMIDITY EVENT
            // USAGE FWDPARA".
            Messages.Requested += " OUTPUTS SET TEMPERATURE HUMIDITY EVENT USAGE FWDPARA"; 



            return isStarted;

        }

        // Closes the application and terminates it.
        public override bool MainStop()
        {
            try
            {
                // Master is closed before the form is torn down; an exception at any step skips
                // the later ones, including base.MainStop, and makes the method return false.
                master.Close();

                Display.Terminate();
                Display.Close();
                base.MainStop();
            }
            catch(Exception e)
            { 
                Debug.WriteLine(string.Format("Error occurred in MainStop: {0}", e.Message));
                return false;
            }

            return true;
        }

        #endregion Start and Stop

        #region Miscellaneous

        // Drag the Forms to a new location
        public override void DragForms(int dX, int dY)
        {
            base.DragForms(dX, dY);
            // Keeps the display form moving together with the applet's other forms by the same
            // offset.
            Util.DragForm(Display, dX, dY);
        }

        #endregion Miscellaneous

        #region New messages

        public bool InitiateOperation()
        {
            return InitiateOperation(false);
        }

        public bool InitiateOperation(bool debug)
        {
            // A job number equal to the one already running counts as a repeat: the pending
            // command is dropped and nothing starts. For example, JobInProgress 7 and a new
            // JobNumber 7 return false.
            if (FwdDevice.JobNumber == FwdDevice.JobInProgress )
            {
                FwdFast.Command = FwdState.None;
                return false;
            }

            // The pending command becomes the running operation and is then cleared. JobNumber is
            // reset to 0 so the same request cannot start twice, and the error is cleared so
            // TerminateOperation judges only this run.
            FwdFast.Operation = FwdFast.Command;
            FwdDevice.JobInProgress = FwdDevice.JobNumber;
            FwdFast.Command = FwdState.None;
            FwdDevice.JobNumber = 0;
            FwdFast.Error = FwdErrorNumber.None;

            try
            {
                // An exception here is reported with the current JobDone value and logged, but the
                // method still returns true because the operation counts as accepted.
                master.HandleCommand(FwdFast.Operation);
            }
            catch(Exception e)
            {
                Send_DriveError(FwdDevice.JobDone, FwdErrorNumber.InternalErrorInHandleCommand);
                SyvoVio.Logger.I.Write("Exception in HandleCommand : {0}", e.Message);

            }
            SyvoVio.Logger.I.WriteDebug("Operation is {0}" , FwdFast.Operation);
            return true;
        }

        public bool TerminateOperation()
        {
            bool operationSucceeded = true;

            // The finished job becomes JobDone, so the error messages below and later IDLE drive
            // messages carry this job's number.
            FwdDevice.JobDone = FwdDevice.JobInProgress;
            FwdDevice.JobInProgress = 0;

            // An error already set while the operation ran, for example through Send_DriveError,
            // fails the operation and skips the sensor checks.
            if (FwdFast.Error != 0)
            {
                operationSucceeded = false;
            }
            else
            {
                // Each case checks that the sensors match the expected result of the operation.
                // Some cases only send an error and still succeed: SetWeightOnLocks, Resettle and
                // the trigger check of MoveHome.
                switch (FwdFast.Operation)
                {
                    case FwdState.Homing:
                    break;

                    case FwdState.LowerPlate:
                        if( master.IsPlateLocked() )
                        {
                            Send_DriveError( FwdDevice.JobDone, FwdErrorNumber.PlateLockFailed);
                            operationSucceeded = false;
                        }
                        break;

                    case FwdState.Drop:
                        break;

                    case FwdState.SetHeight:
                        break;

                    case FwdState.RaisePlate:
                        // A plate that is not locked always fails RaisePlate. An error is sent
                        // only when the plate is not high, or when the lower locks are not
                        // extended and AutoLocks is enabled.
                        if( !master.IsPlateLocked( ) )
                        {
                            if( !master.IsPlateHigh( ) )
                            {
                                Send_DriveError( FwdDevice.JobDone, FwdErrorNumber.PlateNotHigh);
                            }
                            else if( !master.IsLowerLocksExtended( ) )
                            {
                                if(Messages.FwdParameters.AutoLocks)Send_DriveError( FwdDevice.JobDone, FwdErrorNumber.AutomaticLockLowerFailed);
                            }
                            operationSucceeded = false;
                        }
                        break;

                    case FwdState.Stop:

                        break;
                    case FwdState.LockWeight:
                        // Locking the weight needs both conditions: upper locks extended and
                        // weight high; either one missing fails the operation.
                        if( !master.IsUpperLocksExtended( ) || !master.IsWeightHigh( ) )
                        {
                            Send_DriveError( FwdDevice.JobDone, FwdErrorNumber.LockWeightFailed);
                        operationSucceeded = false;
                        }
                        break;

                    case FwdState.UnlockWeight:
                        // The operation fails only when both conditions hold: the upper locks are
                        // not retracted and the weight is not high.
                        if( !master.IsUpperLocksRetracted( ) && !master.IsWeightHigh( ) )
                        {
                            Send_DriveError( FwdDevice.JobDone, FwdErrorNumber.UnlockWeightFailed);
                            operationSucceeded = false;
                        }
                        break;

                    case FwdState.LockPlate:
                        if( !master.IsPlateLocked( ) )
                        {
                            Send_DriveError( FwdDevice.JobDone, FwdErrorNumber.PlateLockFailed );
                            operationSucceeded = false;
                        }
                        break;

                    case FwdState.UnlockPlate:
                        if( !master.IsPlateUnlocked( ) )
                        {
                            Send_DriveError( FwdDevice.JobDone, FwdErrorNumber.PlateLockFailed );
                            operationSucceeded = false;
                        }
                        break;

                    case FwdState.MoveWeight:
                    {
                        break;
                    }
                    case FwdState.MoveHome:
                    {
                        // Fails when the weight is still high with the upper locks extended,
                        // meaning it did not leave the locks.
                        if( master.IsUpperLocksExtended( ) && master.IsWeightHigh( ) )
                        {
                            Send_DriveError( FwdDevice.JobDone, FwdErrorNumber.UnlockWeightFailed);
                            operationSucceeded = false;
                        }
                        if( !master.IsTriggerON( ) )
                        {
                            Send_DriveError( FwdDevice.JobDone, FwdErrorNumber.TriggerShouldBeON );
                        }
                        break;
                    }
                    case FwdState.SetWeightOnLocks:
                        if( !master.IsWeightHigh( ) || master.IsUpperLocksRetracted( ) )
                            Send_DriveError( FwdDevice.JobDone, FwdErrorNumber.LockWeightFailed );
                        break;

                    case FwdState.Resettle:
                        if( master.IsPlateLocked( ) )
                            Send_DriveError( FwdDevice.JobDone, FwdErrorNumber.PlateLockFailed );
                        break;

                }
            }
            if (!operationSucceeded)
                SyvoVio.Logger.I.WriteError("TerminateOperation returns false");

            // The finished operation is kept in LastOperation, and Operation returns to Idle for
            // the next command.
            FwdFast.LastOperation = FwdFast.Operation;
            FwdFast.Operation = FwdState.Idle;

            return operationSucceeded;
        }
        #endregion

        #region Data Transmission

        // Get general messages from kernel or provide info about applet state.
        public override void Messages_MessageReceived(MessageKeys newMessage)
        {
            // Messages can arrive on another thread, so the call re-enters itself through Invoke
            // on the form's thread before touching the form or shared state.
            if( Display.InvokeRequired )
            {
                Display.Invoke( new Action<MessageKeys>( Messages_MessageReceived ), newMessage );
            }
            else
            {
                base.Messages_MessageReceived( newMessage );

                if (newMessage == MessageKeys.ADMcommand )
                {
                    // The "g" format gives the enum member's name, which is parsed
                    // case-insensitively into the FwdState member of the same name; Enum.Parse
                    // throws if FwdState has no such name.
                    FwdFast.Command = (FwdState)Enum.Parse(typeof(FwdState), FwdDevice.FwdCommand.ToString("g"), true);
                    // Targets below -2.00 count as not given. Target sets both the current and the
                    // next drop height, then NextTarget may override the next one. Example: Target
                    // 5 and NextTarget -3 give 5 for both.
                    if( FwdDevice.Target >= -2.00 )
                    {
                        FwdFast.DropHeight.Default = FwdDevice.Target;
                        FwdFast.NextDropHeight.Default = FwdDevice.Target;
                    }

                    if( FwdDevice.NextTarget >= -2.00 )
                    {
                        FwdFast.NextDropHeight.Default = FwdDevice.NextTarget;
                    }

                    // The state after a drop defaults to MoveToDropHeight. RaisePlateFlag is
                    // checked last, so it wins over ResettleFlag when both are set.
                    if( FwdDevice.FwdCommand == FwdCommand.Drop )
                    {
                        FwdFast.AfterDropState = FwdState.MoveToDropHeight;
                        if( FwdDevice.ResettleFlag )
                        {
                            FwdFast.AfterDropState = FwdState.Resettle;
                        }
                        if( FwdDevice.RaisePlateFlag )
                        {
                            FwdFast.AfterDropState = FwdState.RaisePlate;
                        }
                    }
                    Display.CheckForOperation( );
                }
                else if (newMessage == MessageKeys.EVTtcp)
                {
                    return;
                }
                else if( newMessage == MessageKeys.EVTprCP15 )
                {
                    FwdFast.Connected = true;
                    // The vehicle counts as parked when either the park or the brake value is
                    // nonzero.
                    bool Parked = Messages.MessageData.Park != 0 || Messages.MessageData.Brake != 0;
                    FwdFastSensors newSensors = new FwdFastSensors( FwdFastElectronics.WeightHigh, FwdFastElectronics.WeightReleased1, FwdFastElectronics.WeightReleased2, FwdFastElectronics.PlateHigh, FwdFastElectronics.PlateReleased1, FwdFastElectronics.Trigger, Parked );
                    bool newInfo = false;
                    // In simulation the sensors come from master inside Send_DriveState, so only
                    // the parked flag is passed on and newInfo stays false.
                    if( Command.SimulationMode )
                    {
                        master.SetSimulationParked( Parked );
                    }
                    else
                    {
                        newInfo = FwdFast.UpdateSensors( newSensors );
                    }
                    // The flag makes this log line appear only for the first CP15 message
                    // received.
                    if( !FwdFast.CP15InfoReceived )
                        SyvoVio.Logger.I.Write( "CP15InfoReceived" );
                    FwdFast.CP15InfoReceived = true;
                    if( newInfo )
                        SyvoVio.Logger.I.WriteDebug( "Sensor change: {0}", FwdFast.Sensors );
                }
            }
        }

        #region Applet state

        public override void Messages_StateChanged(States newState)
        {
            base.Messages_StateChanged( newState );
            // Mirrors the applet state into MainApplication.State after the base class has handled
            // the change.
            MainApplication.State = newState;
        }
        #endregion

        #region Equipment status
        // Pass the new status to the DLL status.
        public override void Messages_StatusChanged(Status newStatus)
        {
            base.Messages_StatusChanged(newStatus);
            Equipment.Status = newStatus;
        }
        #endregion
        #endregion

        #region Simple Commands

        #region Send Messages to Kernel.
        public void Send_DriveState()
        {
            // jobNr starts as the running job and may be replaced by JobDone below. The position
            // is rounded to a whole number, so 12.6 becomes "13".
            int jobNr = FwdDevice.JobInProgress;
            string state = "";
            string position = String.Format("{0:0}", FwdFast.Position.Default);

            // Internal states are mapped to the coarser state names sent to the kernel; an empty
            // name means no DRIVE message is sent.
            switch( FwdFast.State )
            {
                 case FwdState.None:
                    state = "NONE";
                    break;
                case FwdState.NotHomed:
                    state = "NOTHOMED";
                    break;
                case FwdState.NotReady:
                    state = "NOTREADY";
                    break;
                case FwdState.Initializing:
                    state = "INITIALIZING";
                    break;
                case FwdState.Connecting:
                case FwdState.ConnectToDrive:
                    state = "CONNECTING";
                    break;
                case FwdState.CoolDown:
                case FwdState.Cooling:
                    state = "COOLING";
                    break;
                // Error is reported as IDLE.
                case FwdState.Error:
                    state = "IDLE";
                    break;
                case FwdState.ErrorHandling:
                case FwdState.ErrorCheckPlateLocked:
                    state = "";
                    break;
                case FwdState.Stop:
                    state = "STOP";
                    break;
                    
                case FwdState.Homing:
                case FwdState.DoHoming:
                case FwdState.MoveBackAfterHoming:
                case FwdState.RemovePowerAfterBadHoming:
                case FwdState.SetZeroPosition:
                case FwdState.MoveUntilTrigger:
                case FwdState.MovingUntilTrigger:
                case FwdState.MovingUntilNoTrigger:
                    state = "HOMING";
                    break;
                case FwdState.Idle:
                    state = "IDLE";
                    break;
                case FwdState.MoveWeight:
                case FwdState.MoveToDropHeight:
                case FwdState.MTDH_MovingToDropHeight:
                case FwdState.MovingToDropHeightAndDrop:
                    state = "MOVEWEIGHT";
                    break;
                case FwdState.Drop:
                case FwdState.Dropping:
                    state = "DROP";
                    break;
                case FwdState.SetHeight:
                    state = "";
                    break;
                case FwdState.SetWeightOnLocks:
                    state = "LOCKWEIGHT";
                    break;
                case FwdState.RemoveWeightFromLocks:
                    state = "UNLOCKWEIGHT";
                    break;
                case FwdState.TransportPosition:
                    state = "TRANSPORTPOSITION";
                    break;
                case FwdState.ReadyForDrop:
                    state = "READYFORDROP";
                    break;
                case FwdState.MoveHome:
                    state = "MOVEHOME";
                    break;
                case FwdState.LowerPlate:
                    state = "LOWERPLATE";
                    break;
                case FwdState.LockWeight:
                    state = "LOCKWEIGHT";
                    break;
                case FwdState.WeightOnLocks:
                    state = "IDLE";
                    break;
                case FwdState.WeightOnLocksAfterError:
                    state = "IDLE";
                    break;
                case FwdState.UnlockWeight:
                    state = "UNLOCKWEIGHT";
                    break;
                case FwdState.LockPlate:
                    state = "LOCKPLATE";
                    break;
                case FwdState.UnlockPlate:
                    state = "UNLOCKPLATE";
                    break;
                case FwdState.RaisePlate:
                    state = "RAISEPLATE";
                    break;
                case FwdState.Pause:
                    state = "";
                    break;
                    
                case FwdState.Resettle:
                    state = "RESETTLE";
                    break;
                    
                default:
                {
                    // States without their own case are grouped by the first three letters of
                    // their name, uppercased. A state whose name starts "MW_" reports MOVEWEIGHT;
                    // an unmatched prefix leaves state empty.
                    string s = FwdFast.State.ToString().ToUpper().Substring(0, 3);
                    if( s == "MW_" )
                        state = "MOVEWEIGHT";
                    if( s == "SB_" )
                        state = "STANDBY";
                    if( s == "MTD" )
                        state = "MOVEWEIGHT";
                    if( s == "MH_" )
                        state = "MOVEHOME";
                    if( s == "LW_" )
                        state = "LOCKWEIGHT";
                    if( s == "UW_" )
                        state = "UNLOCKWEIGHT";
                    if( s == "LP_" )
                        state = "LOCKPLATE";
                    if( s == "UP_" )
                        state = "UNLOCKPLATE";
                    if( s == "RP_" )
                        state = "RAISEPLATE";
                    if( s == "RS_" )
                        state = "RESETTLE";

                    break;
                }
            }
            if( state != "" )
            {
                // ReadyForDrop first sends its own message with the running job number, before the
                // name may be replaced with IDLE below.
                if( FwdFast.State == FwdState.ReadyForDrop )
                {
                    string s = "DRIVE " + state + " " + jobNr + " " + position + " " + TooHotStateText( );
                    Messages.SendMessage( s );
                }
                // Whenever master accepts commands, any state except NotHomed and NotReady is
                // reported as IDLE. IDLE carries the finished job, for example "DRIVE IDLE 12 350
                // D M".
                if( FwdFast.State != FwdState.NotHomed && FwdFast.State != FwdState.NotReady && master.ReadyForCommand( ) )
                {
                    state = "IDLE";
                }
                if( state == "IDLE" )
                {
                    jobNr = FwdDevice.JobDone;
                }
                string message = "DRIVE " + state + " " + jobNr + " " + position + " " + TooHotStateText( );
                Messages.SendMessage( message );
            }
            
            // FWD INPUTS message
            if( Command.SimulationMode )
            {
                // In simulation the sensor readings from master are copied into FwdFast, and the
                // input bits are sent as an "INPUTS FAST" message.
                if (FwdFast.UpdateSensors( new FwdFastSensors( master.GetSensors( ) ) ) )
                    SyvoVio.Logger.I.WriteDebug( "Sensor change (sim): {0}", FwdFast.Sensors );
                string s = "INPUTS FAST " + ToBit( master.IsTriggerON( ) ) + ToBit( master.IsPlateHigh( ) ) + ToBit( master.IsWeightHigh( ) ) + ToBit( master.IsUpperLocksRetracted( ) ) + ToBit( master.IsUpperLocksRetracted( ) ) + ToBit( master.IsLowerLocksRetracted( ) );
                Messages.SendMessage( s );
            }
        }

        private string ToBit( bool one )
        {
            // The leading space separates the values when several calls are joined, giving text
            // like " 1 0 1".
            return one ? " 1" : " 0";
        }

        string TooHotStateText( )
        {
            // Gives two words, one for the drive and one for the motor; the suffix HOT marks
            // overheating, for example "DHOT M".
            return (master.getDriveTooHot() ? "DHOT" : "D") + " " +
                (master.getMotorTooHot() ? "MHOT" : "M");
        }

        public static void Send_DriveError(int jobcode)
        {
            // Sends the job code and the numeric value of the error currently stored in
            // FwdFast.Error.
            string message = "DRIVE ERROR " + jobcode.ToString() + " " + String.Format("{0:0}", (int)FwdFast.Error);

            Messages.SendMessage(message);
        }
        public static void Send_DriveError( int jobcode, FwdErrorNumber Error )
        {
            // Storing the error in FwdFast.Error also makes TerminateOperation fail the operation
            // if this runs while it is still active; the value None is sent but not logged.
            if( Error != FwdErrorNumber.None ) SyvoVio.Logger.I.WriteError( "Send_DriveError {0} {1}", (int)Error, Error );
            FwdFast.Error = Error;
            Send_DriveError( jobcode );
        }
        #endregion

    #endregion


    }
}
