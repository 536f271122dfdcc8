/*
 * Runs the supervisory state machine of the falling-weight controller. It owns the current
 * FwdState, the drive object and the sensor source, and it copies every state change into
 * FwdFast.State. The constructor wires the sensor-change event and connects to a real or simulated
 * drive. After that, an outside caller calls HandleTick repeatedly: it polls the drive, publishes
 * a MasterInfo snapshot, maps drive error codes to FwdErrorNumber values, forces a plate raise
 * when the plate is neither parked nor locked, optionally records a trace row, and hands control
 * to HandleTickEvent. Operator requests enter through HandleCommand, which clears errors and
 * checks the request against the current state before moving the machine.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

// SyvoVio
using SyvoVio;



namespace Applets
{
  public partial class Master
  {

    #region Constructor

    /// <summary>
    /// The stopwatch is started before anything can call SetState, because SetState restarts it and
    /// recording reads its elapsed time. The drive is only created by the final ConnectToDrive
    /// call, so no method that touches the drive may run before the constructor returns.
    /// </summary>
    public Master()
    {
      // Publishes the initial Connecting state before any transition is logged.
      FwdFast.State = state;

      stateStopwatch = Stopwatch.StartNew();

      FwdFast.SensorChangeEvent += HandleSensorChangeEvent;

      ConnectToDrive();
    }
    #endregion

    public delegate void MasterInfoEventHandler(MasterInfo info);

    /// <summary>
    /// Raised synchronously from SendMasterInfoEvent on every HandleTick, so handlers run on the
    /// thread that calls HandleTick; UI handlers can marshal through InvokeIfRequired.
    /// </summary>
    public event MasterInfoEventHandler MasterInfoEvent;

    /// <summary>
    /// TP_WaitForPHOnAgain counts as transport position because it is the 2-second grace state
    /// entered from TransportPosition when the plate stops reading locked.
    /// </summary>
    public bool IsInTransportPosition()
    {
      return state == FwdState.TransportPosition || state == FwdState.TP_WaitForPHOnAgain;
    }

    /// <summary>
    /// Read only in the Drop state: with drop mode on, a drop height of at least 100 and a mass of
    /// at least 100, the drive drops and moves on to the next height in one command.
    /// </summary>
    public void SetDropMode(bool mode)
    {
      fastDropMode = mode;
    }

    /// <summary>
    /// Runs the action on the control's UI thread when called from another thread, blocking until
    /// it finishes. If the control has already been disposed, the ObjectDisposedException is
    /// swallowed and the action is dropped without notice.
    /// </summary>
    public static void InvokeIfRequired(System.Windows.Forms.Control control, System.Windows.Forms.MethodInvoker action)
    {
      try
      {
        if (control.InvokeRequired)
        {
          control.Invoke(action);
        }
        else
        {
          action.Invoke();
        }
      }
      catch (ObjectDisposedException)
      {
      }
    }

    public void SetConstantsGroup(string group)
    {
      Constants.SetGroup(group);
    }

    #region Private Members

    /// <summary>
    /// Change this through SetState, so the timers, trace statistics and FwdFast.State stay in
    /// step. HandleCommand is the one place that assigns it directly.
    /// </summary>
    private FwdState state = FwdState.Connecting;
    /// <summary>
    /// State in which the last error was raised, captured by SetErrorInfo.
    /// </summary>
    private FwdState errorState = FwdState.Connecting;
    /// <summary>
    /// State that was active when the Stop command arrived, recorded by HandleCommand.
    /// </summary>
    private FwdState stopState = FwdState.Stop;

    /// <summary>
    /// stateTime is wall-clock time and drives CurrentStateTimeSpan and every per-state delay.
    /// stateStopwatch measures the same interval for the recorded transition statistics. SetState
    /// resets both together.
    /// </summary>
    private DateTime stateTime = DateTime.Now;
    private Stopwatch stateStopwatch;
    /// <summary>
    /// Holds the commanded lock positions and the animated lock angles. In simulation mode the
    /// drive simulator and the plant simulator get this same object.
    /// </summary>
    private LocksInfo locksInfo = new LocksInfo();
    /// <summary>
    /// Drive error code from the previous tick, used so that only the appearance or clearing of a
    /// code is logged.
    /// </summary>
    private int driveError = 0;

    public readonly FwdConstants Constants = new FwdConstants();

    private INorlavikDrive drive;

    private FwdSimulator fwdSimulator;
    /// <summary>
    /// Either the FwdFast sensor block or the simulator, chosen in ConnectToDrive. In real mode
    /// HandleTick re-reads it every tick and skips its state handling while it is null.
    /// </summary>
    private ISensors sensors;

    /// <summary>
    /// Cleared by HandleCommand, set by SetErrorInfo and copied into each MasterInfo.
    /// </summary>
    private string lastErrorText = "";

    /// <summary>
    /// Started when the too-hot condition turns on and set to null when it turns off, so it is
    /// non-null whenever tooHot is true.
    /// </summary>
    private Stopwatch tooHotTimer;
    private bool tooHot = false;
    private bool driveTooHot = false;
    private bool motorTooHot = false;
    /// <summary>
    /// True when the test setup name starts with SHRP or PrEN. It selects slower speeds, separate
    /// position limits and a lower first weight-lock estimate in the lock sequences.
    /// </summary>
    private bool shrpMode = false;

    private DropCounter dropCounter = new DropCounter();
    private bool countDrops = true;
    /// <summary>
    /// With passive locks, lets the lock-plate and unlock-plate steps go on without lower-lock
    /// sensor feedback.
    /// </summary>
    private bool ignoreFeedbackPassiveLocks = false;

    /// <summary>
    /// In simulation mode, copies the parked flag from FwdFast sensor changes into the simulator.
    /// </summary>
    private void HandleSensorChangeEvent(FwdFastSensors previous, FwdFastSensors current)
    {
      if (Command.SimulationMode)
      {
        fwdSimulator.SetParked(current.Parked);
      }
    }

    /// <summary>
    /// Continuation states. Sequences such as LockWeight, UnlockWeight, LockPlate, UnlockPlate and
    /// MoveHome end by jumping to the matching After* state, so callers set these before entering a
    /// sequence. Example: RaisePlate chains LockWeight → LockPlate → UnlockWeight → MoveHome →
    /// TransportPosition.
    /// </summary>
    private FwdState AfterUnlockWeightState;
    private FwdState AfterMoveHomeState;
    private FwdState AfterLockWeightState;
    private FwdState AfterLockPlateState;
    private FwdState AfterUnlockPlateState;

    private bool fastDropMode = false;
    /// <summary>
    /// Drive position stored when the plate came down during UnlockPlate. It is null until measured
    /// and is reset to null when that position is too low. LockWeight uses it as the expected
    /// weight-lock height and falls back to 350.
    /// </summary>
    public double? PositionWeightLocksWhenPlateDown = null;

    #region Recording/Tracing
    /// <summary>
    /// Set by Record and cleared by StopRecording. While it is true, SetState adds transition
    /// timings and HandleTick appends one CSV row per tick.
    /// </summary>
    private bool recording = false;
    private string traceSessionId;
    private DateTime traceSessionStartTime;
    private StreamWriter dotWriter;

    /// <summary>
    /// Keyed "From-&gt;To"; each entry collects the time spent in the From state before that
    /// transition.
    /// </summary>
    private Dictionary<string, TransitionInfo> transitionsDict =
      new Dictionary<string, TransitionInfo>();
    #endregion

    /// <summary>
    /// Created by Record; HandleTick and StopRecording need it to exist while recording.
    /// </summary>
    private List<string> traceLines;

    #endregion

    /// <summary>
    /// Returns false only when the real drive's Connect fails; in simulation the connect result is
    /// ignored and true is returned. It runs once from the constructor and again from the
    /// ConnectToDrive state every 10 s until it succeeds, each time building a new drive object.
    /// </summary>
    private bool ConnectToDrive()
    {
      bool connected = true;

      if (Command.SimulationMode)
      {
        // The drive simulator and the plant simulator share locksInfo, so lock commands sent from
        // this class reach both. The plant simulator also serves as the sensor source, and the
        // default drop height starts at 0.
        drive = new NorlavikDriveSimulator(locksInfo);
        fwdSimulator = new FwdSimulator(this, FwdSimulatorInitialState.TriggerOnAndPlateLocked, locksInfo);
        sensors = fwdSimulator;
        FwdFast.DropHeight.Default = 0;
        drive.Connect("");
      }
      else
      {
        sensors = FwdFast.Sensors;
        Logger.I.Write("Connected Sensors to FwdFast");
        drive = new NorlavikDrive4();
        // The drive address comes from the database entry Drive/Address, with a built-in fallback.
        connected = drive.Connect(App.DataBase.LoadString("Drive", "Address", "etb:ETN://127.0.0.18:1"));
        Logger.I.Write("Connected");
      }
      return connected;
    }

    #region Public Methods

    /// <summary>
    /// Returns null outside simulation mode.
    /// </summary>
    public FwdSimulator GetFwdSimulator()
    {
      return Command.SimulationMode ? fwdSimulator : null;
    }



    #endregion

    public void setOfficialMode(bool countDrops)
    {
      this.countDrops = countDrops;
    }
    public void setIgnoreFeedbackLowerLocksMode(bool ignoreFeedbackFromLL)
    {
      ignoreFeedbackPassiveLocks = ignoreFeedbackFromLL;
    }

    public void Close()
    {
    }

    public LocksInfo GetLocksInfo()
    {
      return locksInfo;
    }

    public ISensors GetSensors()
    {
      return sensors;
    }

    public INorlavikDrive GetDrive()
    {
      return drive;
    }

    /// <summary>
    /// Records an error without changing state. It remembers the state where the error happened,
    /// builds lastErrorText from the text, state and error number, logs it, sets FwdFast.Error and
    /// reports it. Many tick handlers call this and then choose their own recovery state.
    /// </summary>
    private void SetErrorInfo(string text, FwdErrorNumber fwdError)
    {
      errorState = state;
      lastErrorText = text + " (state " + state + ") Fwd.Error=" + fwdError;
      Logger.I.WriteError("case {0}: {1}", state, text);

      FwdFast.Error = fwdError;
      FwdCtrlApplet.Send_DriveError(FwdDevice.JobInProgress, FwdFast.Error);
    }

    /// <summary>
    /// During the homing states an error returns the machine to NotHomed, so it must be homed
    /// again; anywhere else it goes to Error. In the homing branch the state changes before
    /// SetErrorInfo runs, so lastErrorText names NotHomed; in the other branch it names the state
    /// where the fault occurred.
    /// </summary>
    private void SetErrorState(string text, FwdErrorNumber fwdError)
    {
      Logger.I.Write(text);
      if (state == FwdState.NotHomed ||
        state == FwdState.Initializing ||
        state == FwdState.RemovePowerAfterBadHoming ||
        state == FwdState.MoveUntilTrigger ||
        state == FwdState.MoveUntilPlateCheckingForce ||
        state == FwdState.MovingUntilTrigger ||
        state == FwdState.SetZeroPosition)
      {
        SetState(FwdState.NotHomed);
        Logger.I.Write("Homing was not finished. Transition {0} -> {1} at pos {2:F2}mm ({3:F2}t)", state, state, drive.GetPosition(), drive.GetPositionInTurns());
        SetErrorInfo(text, fwdError);
      }
      else
      {
        Logger.I.Write("Set Error State");
        SetErrorInfo(text, fwdError);
        SetState(FwdState.Error);
      }
    }

    /// <summary>
    /// Every state change goes through here. It logs the transition with the drive position when
    /// connected, ignoring any exception from the position read. When recording, it adds the time
    /// spent in the old state to the statistics. It then resets both state timers and copies the
    /// new state into FwdFast.State. No drive command is issued here.
    /// </summary>
    public void SetState(FwdState state)
    {
      string transition = this.state + "->" + state;

      if (drive.IsConnected() == false)
        Logger.I.Write("Transition {0} -> {1} (drive not connected)", this.state, state);
      else
      {
        try
        {
          Logger.I.Write("Transition {0} -> {1} at pos {2:F2}mm ({3:F2}t)", this.state, state, drive.GetPosition(), drive.GetPositionInTurns());
        }
        catch { }
      }
      
      if (recording)
      {
        // Example: a state entered at t=0 and left at t=1.2 s adds 1200 ms to its "Old->New"
        // entry.
        TimeSpan elapsed = stateStopwatch.Elapsed;
        if (transitionsDict.ContainsKey(transition))
        {
          transitionsDict[transition].Add(elapsed);
        }
        else
        {
          transitionsDict[transition] = new TransitionInfo(elapsed);
        }
      }

      this.state = state;
      stateTime = DateTime.Now;
      stateStopwatch.Restart();

      FwdFast.State = state;
    }

    public bool getMotorTooHot()
    {
      return motorTooHot;
    }

    public bool getDriveTooHot()
    {
      return driveTooHot;
    }

    /// <summary>
    /// Builds this tick's snapshot from the state, the locks and the drive info, updates the
    /// overheating flags, and raises MasterInfoEvent when send is true. An exception reported in
    /// the drive info becomes an error state right here, before the snapshot is finished.
    /// </summary>
    private MasterInfo SendMasterInfoEvent(bool send)
    {
      MasterInfo info = new MasterInfo();

      info.State = state;
      info.LocksInfo = locksInfo;
      info.DriveInfo = GetDrive().GetNorlavikDriveInfo();

      if (info.DriveInfo.Exception != null)
      {
        string text = string.Format("Exception from GetNorlavikDriveInfo {0}", info.DriveInfo.Exception.Message);
        Logger.I.Write(text);
        SetErrorState(text, FwdErrorNumber.err_cr285_sysFault);
      }

      info.LastErrorText = lastErrorText;
      info.DropCount = dropCounter.GetCount();
      info.FwdError = FwdFast.Error;
      info.ShrpMode = shrpMode;

      // The motor counts as too hot on a motor alarm or an i2t above 95; the drive counts as too
      // hot when ctemp is above 69. Example: i2t 96 with ctemp 40 gives motorTooHot true and
      // tooHot true.
      motorTooHot = info.DriveInfo.AlarmMotor || info.DriveInfo.i2t > 95;
      driveTooHot = (info.DriveInfo.ctemp > 69);

      bool tooHot = motorTooHot || driveTooHot;
      // Log changes
      if (tooHot != this.tooHot)
      {
        Logger.I.Write("TooHot changed to {0}, T1: {1}, T2: {2}, T3: {3}, i2t: {4} and driveTooHot: {5}",
          tooHot, Messages.MessageData.TemperatureMotor1.UserText, Messages.MessageData.TemperatureMotor2.UserText, Messages.MessageData.TemperatureMotor3.UserText, info.DriveInfo.i2t, driveTooHot);

        Logger.I.Write("TooHot changed to {0}", tooHot);
        // The timer starts only on the rising edge, so CoolDown can measure how long the condition
        // has lasted.
        tooHotTimer = tooHot ? Stopwatch.StartNew() : null;
        this.tooHot = tooHot;
      }
      info.TooHot = tooHot;

      if (send && MasterInfoEvent != null)
      {
        MasterInfoEvent(info);
      }

      return info;
    }

    #region HandleTick
    /// <summary>
    /// Per-tick entry point, and the order matters: connection check, drive poll, simulator step or
    /// sensor refresh, snapshot, drive error mapping, automatic raise check, trace row, then
    /// HandleTickEvent for the current state. Any exception ends the tick in SetErrorState; DSA
    /// exceptions are also handed to the drive's own handler.
    /// </summary>
    public void HandleTick()
    {
        try{
            // A lost connection switches to ConnectToDrive once. The tick goes on, and
            // HandleTickEvent then retries the connection every 10 s.
            if (!drive.IsConnected())
            {
                if (state != FwdState.ConnectToDrive)
                {
                    SetState(FwdState.ConnectToDrive);
                }
            }

            drive.Poll();
            if (Command.SimulationMode){
                fwdSimulator.Calculate();
            }
            else{
              sensors= FwdFast.Sensors;
            }

            MasterInfo pr = SendMasterInfoEvent(true);

            int driveErrorCode = pr.DriveInfo.ErrorCode;
            string msg = string.Format("Drive error {0}: {1} ", driveErrorCode, pr.DriveInfo.ErrorText);
            // Logs only when the code changes between zero and non-zero, not on every tick that it
            // persists.
            if (driveError == 0 && driveErrorCode != 0)
                Logger.I.WriteError(msg);
            else if (driveError != 0 && driveErrorCode == 0)
                Logger.I.Write("drive error {0} fixed", driveError);

            driveError = driveErrorCode;

            #region Drive poll error check
            // Error and NotReady are exempt, so a code that persists does not restart error
            // handling from those states. Any other state, NotHomed included, goes through
            // SetErrorState again on each tick while the code stays non-zero.
            if(driveError != 0
              && state != FwdState.Error
              && state != FwdState.NotReady)
            {
                Logger.I.Write("Set error because drive not available");

                // Codes map to error numbers as written: 2–3 clutch, 4 overspeed, 6 emergency
                // stop, 7 tracking, 9 position range, 11 clutch failure, 16–22, 27, 31 and 35
                // drive, 61–62 plate lock, 132 homing. Anything else is a system fault. Because &&
                // binds tighter than ||, the 16–22 test is one range ORed with the single codes.
                if (driveError == 2 || driveError == 3)
                    SetErrorState(msg, FwdErrorNumber.err_cr285_clutchError);

                else if (driveError == 4)
                    SetErrorState(msg, FwdErrorNumber.err_cr285_overspeed);

                else if (driveError == 6)
                    SetErrorState(msg, FwdErrorNumber.err_cr285_emergStopError);

                else if (driveError == 7)
                    SetErrorState(msg, FwdErrorNumber.err_cr285_trackingError);

                else if (driveError == 9)
                    SetErrorState(msg, FwdErrorNumber.err_cr285_posRangeError);

                else if (driveError == 11)
                    SetErrorState(msg, FwdErrorNumber.err_cr285_clutch_failure);

                else if (driveError >= 16 && driveError <= 22 || driveError == 27 || driveError == 31 || driveError == 35)
                    SetErrorState(msg, FwdErrorNumber.err_cr285_drive);
                else if (driveError == 61 || driveError == 62)
                    SetErrorState(msg, FwdErrorNumber.err_cr285_platelockwrong);

                else if (driveError == 132)
                    SetErrorState(msg, FwdErrorNumber.err_cr285_homingError);

                else
                    SetErrorState(msg, FwdErrorNumber.err_cr285_sysFault);
            }
            #endregion

            // Without a sensor source the rest of the tick, HandleTickEvent included, is skipped.
            if (sensors == null)
                return;

            // Outside the connecting, unhomed and transport states, a plate that is neither parked
            // nor held by the plate locks triggers an automatic RaisePlate. This does not happen
            // when a raise is already the operation or a drop is in progress.
            if (state != FwdState.Connecting && 
              state != FwdState.NotHomed && 
              state != FwdState.TransportPosition)
            {
              if (drive.IsConnected()
                  && !sensors.IsParked()
                  && !sensors.IsPlateLocked()
                  && FwdFast.Operation != FwdState.RaisePlate
                  && state != FwdState.Dropping
                  && state != FwdState.DroppingFast)
              {
                Logger.I.Write("Sensors: {0}", FwdFast.Sensors);
                Logger.I.Write("NOT PARKED AND PLATE NOT IN PLATE LOCKS => Raise Plate");
                Logger.I.Write("State is: {0}", state);
                FwdFast.Operation = FwdState.RaisePlate;
                SetState(FwdState.RaisePlate);
              }
            }

            #region Trace
            if (recording)
            {
                TimeSpan delta = DateTime.Now - traceSessionStartTime;
                // In real mode the active inputs are counted, 0 to 2: WL from the two
                // weight-locked inputs, PL from plate-high plus lower-locks-extended. Simulation
                // writes 3 or 0 from the combined readings instead.
                int WL = (sensors.IsWeightLocked1() ? 1 : 0) + (sensors.IsWeightLocked2() ? 1 : 0);
                int PL = (sensors.IsPlateHigh() ? 1 : 0) + (sensors.IsLowerLocksExtended() ? 1 : 0);

                if (Command.SimulationMode)
                {
                    WL = sensors.IsWeightLocked() ? 3 : 0;
                    PL = sensors.IsPlateLocked() ? 3 : 0;
                }

                // The columns match the header written by StopRecording. Invariant culture keeps
                // the decimal point, so ';' stays the only separator.
                traceLines.Add(string.Format(CultureInfo.InvariantCulture, "{0}; {1:F3}; {2}; {3}; {4}; {5}; {6}; {7:F6}; {8:F2}; {9:F2}; {10}; {11}; {12}; {13}; {14}; {15}; {16}",
                  delta.TotalSeconds, pr.DriveInfo.Position,
                  WL, PL,
                  IsTriggerON() ? 1 : 0,
                  locksInfo.UpperLocks_extend ? 1 : 0,
                  locksInfo.LowerLocks_extend ? 1 : 0,
                  pr.DriveInfo.ActualVelocity, pr.DriveInfo.DemandVelocity, pr.DriveInfo.DemandAcceleration, pr.DriveInfo.RealForceMF31,
                  pr.DriveInfo.CurrentPhase1, pr.DriveInfo.CurrentPhase2, pr.DriveInfo.CurrentPhase3, FwdFast.Operation.ToString(), state.ToString(),
                  pr.DriveInfo.TrackingErrorM2));
            }

            #endregion

            HandleTickEvent(pr);
        }
        catch (ch.norlavik.edi.dsa.v40.DsaException e)
        {
            string context = "v40: case " + state;

            drive.HandleDsaException(new DriveException(e, e.sdiag()), context);
            SetErrorState(e.Message, FwdErrorNumber.err_cr285_sysFault);
        }
        catch (Exception e)
        {
            SetErrorState(e.Message, FwdErrorNumber.err_623_ERROR);
        }
    }

    /// <summary>
    /// Starts a session. The id is "acq-" plus milliseconds since DateTime.MinValue (ticks / 10000)
    /// and names the CSV file. transitionsDict is not cleared here, so transition statistics gather
    /// across sessions.
    /// </summary>
    public void Record()
    {
      recording = true;
      traceSessionStartTime = DateTime.Now;
      traceSessionId = String.Format("acq-{0}", traceSessionStartTime.Ticks / 10000);
      traceLines = new List<string>();
    }

    /// <summary>
    /// Writes the buffered rows to "&lt;id&gt;-master.csv", overwriting it, then writes the
    /// recorded transitions as a DOT graph to state_trace.dot. Edge labels are in milliseconds: one
    /// sample shows its value, more show min/avg/max; samples 100 and 300 give "100/200/300". The
    /// "#" format prints nothing for zero. Record must have run first.
    /// </summary>
    public void StopRecording()
    {
      recording = false;

      using (StreamWriter writer = new StreamWriter(traceSessionId + "-master.csv", false))
      {
        writer.WriteLine("Time; Position; WL; BL; TR; WJ_extend; BL_extend; Velocity; Demand_Velocity; Demand_Acceleration; RealForce; Current1; Current2; Current3; Operation; State; TrackingError");

        foreach (string line in traceLines)
          writer.WriteLine(line);
      }

      dotWriter = new StreamWriter("state_trace.dot", false);
      dotWriter.WriteLine("digraph G {");
      dotWriter.WriteLine("edge [fontsize=8]");
      dotWriter.WriteLine("start -> NotReady;");

      foreach (KeyValuePair<string, TransitionInfo> pair in transitionsDict)
      {
        if (pair.Value.Count == 1)
          dotWriter.WriteLine(pair.Key + " [label= \"" + pair.Value.Sum.TotalMilliseconds.ToString("#") + "\"];");
        else
          dotWriter.WriteLine(pair.Key + " [label= \"" + pair.Value.Min.TotalMilliseconds.ToString("#") + "/" +
                               (pair.Value.Sum.TotalMilliseconds / pair.Value.Count).ToString("F0") + "/" +
                               pair.Value.Max.TotalMilliseconds.ToString("#") + "\"];");
      }
      // The final edge starts from the state that is current when recording stops; the Error state
      // calls this on entry.
      dotWriter.WriteLine(state + " -> end;");
      dotWriter.WriteLine("}");
      dotWriter.Close();
      dotWriter = null;
    }
    #endregion


    /// <summary>
    /// Pass-throughs to the current sensor source; they need sensors to be non-null.
    /// </summary>
    public bool IsWeightHigh() { return sensors.IsWeightHigh(); }
    public bool IsWeightLocked() { return sensors.IsWeightLocked(); }
    public bool IsWeightUnlocked() { return sensors.IsWeightUnlocked(); }
    public bool IsAnyWeightLocked() { return sensors.IsAnyWeightLocked(); }
    public bool IsUpperLocksExtended() { return sensors.IsUpperLocksExtended(); }
    public bool IsUpperLocksRetracted() { return sensors.IsUpperLocksRetracted(); }
    public bool IsLowerLocksExtended() { return sensors.IsLowerLocksExtended(); }
    public bool IsLowerLocksRetracted() { return sensors.IsLowerLocksRetracted(); }
    public bool IsPlateLocked() { return sensors.IsPlateLocked(); }
    public bool IsTriggerON() { return sensors.IsTriggerON(); }
    public bool IsPlateHigh() { return sensors.IsPlateHigh(); }
    public bool IsPlateUnlocked() { return sensors.IsPlateUnlocked(); }
    public bool IsParked() { return sensors.IsParked(); }

    /// <summary>
    /// Needs simulation mode, since fwdSimulator is only created there.
    /// </summary>
    public void SetSimulationParked(bool parked)
    {
      fwdSimulator.SetParked(parked);
    }

    /// <summary>
    /// Lists the resting states in which a new command may be accepted; every moving or waiting
    /// state returns false.
    /// </summary>
    public bool ReadyForCommand()
    {
      switch (state)
      {
        case FwdState.NotHomed:
        case FwdState.NotReady:
        case FwdState.Stop:
        case FwdState.Idle:
        case FwdState.SB_MoveToZero:
        case FwdState.TransportPosition:
        case FwdState.ReadyForDrop:
        case FwdState.WeightOnLocks:
        case FwdState.WeightOnLocksAfterError:
          return true;
      }
      return false;
    }

    #region State transitions helpers

    /// <summary>
    /// Helpers meant to be called every tick. They do nothing while the drive is busy or the locks
    /// are still moving, so the transition happens on the first tick the wait is over.
    /// </summary>
    public void Next(FwdState nextState)
    {
      if (GetDrive().IsBusy()) return;
      SetState(nextState);
    }

    public void Next(FwdState nextState, Action action)
    {
      if (GetDrive().IsBusy()) return;
      if (action != null) action();
      SetState(nextState);
    }

    /// <summary>
    /// The state changes before the move, so the new state's timer starts when the move is issued.
    /// </summary>
    public void NextMoveTo(double position, FwdState nextState)
    {
      if (GetDrive().IsBusy()) return;
      SetState(nextState);
      drive.MoveTo(position);
    }

    public void NextWL(bool extend, FwdState nextState)
    {
      if (GetDrive().IsBusy()) return;
      SetState(nextState);
      Send_WeightLocks(extend);
    }

    public void NextBL(bool extend, FwdState nextState)
    {
      if (GetDrive().IsBusy()) return;
      SetState(nextState);
      Send_PlateLocks(extend);
    }

    public void AfterWLMoveTo(double position, FwdState nextState)
    {
      if (WeightLocksMoving()) return;
      SetState(nextState);
      drive.MoveTo(position);
    }

    public void AfterWL(FwdState nextState)
    {
      if (WeightLocksMoving()) return;
      SetState(nextState);
    }

    public bool WeightLocksMoving()
    {
      return WeightLocksMoving(200);
    }

    /// <summary>
    /// Animates lock travel on a 1500 ms, 90° scale. Only within movingTime ms of entering the
    /// state, and only if the last Send_WeightLocks changed the command, does it report moving.
    /// Otherwise it snaps to 0° (extended) or 90° (retracted). Example, 100 ms in: extending gives
    /// elapsed 1400 and 84°, retracting gives 6°. With movingTime 0 it only sets the end angle.
    /// </summary>
    public bool WeightLocksMoving(int movingTime)
    {
      double elapsed = CurrentStateTimeSpan().TotalMilliseconds;
      if (elapsed < movingTime && locksInfo.UpperLocks_extend != locksInfo.Last_UpperLocks_extend)
      {
        if (locksInfo.UpperLocks_extend) elapsed = 1500 - elapsed;
        locksInfo.WeightLocksAngle = 90.0 * elapsed / 1500.0;
        return true;
      }
      else
      {
        locksInfo.WeightLocksAngle = locksInfo.UpperLocks_extend ? 0 : 90;
        return false;
      }
    }

    public void AfterLowerLocksMoveTo(double position, FwdState nextState)
    {
      if (PlateLocksMoving()) return;
      SetState(nextState);
      drive.MoveTo(position);
    }

    public void AfterLowerLocks(FwdState nextState, Action action)
    {
      if (PlateLocksMoving()) return;
      SetState(nextState);
      if (action != null) action();
    }

    public bool PlateLocksMoving()
    {
      return PlateLocksMoving(0);
    }

    /// <summary>
    /// Same model for the plate locks. The no-argument overload passes 0, so it never reports
    /// moving and only sets the end angle.
    /// </summary>
    public bool PlateLocksMoving(int movingTime)
    {
      double elapsed = CurrentStateTimeSpan().TotalMilliseconds;
      if (elapsed < movingTime && locksInfo.LowerLocks_extend != locksInfo.Last_LowerLocks_extend)
      {
        if (locksInfo.LowerLocks_extend) elapsed = 1500 - elapsed;
        locksInfo.PlateLocksAngle = 90.0 * elapsed / 1500.0;
        return true;
      }
      else
      {
        locksInfo.PlateLocksAngle = locksInfo.LowerLocks_extend ? 0 : 90;
        return false;
      }
    }

    #endregion

    #region HandleCommand
    /// <summary>
    /// Entry for operator requests. It clears the last error text, resets drive errors, enforces
    /// homing first, then checks the request against the current state and either starts the
    /// matching state or reports an error number without moving.
    /// </summary>
    public void HandleCommand(FwdState fwdState)
    {
      Logger.I.Write("HandleCommand {0}", fwdState);
      lastErrorText = "";

      // An active error or the Error state is cleared by resetting the drive and dropping to
      // NotReady. The field is assigned directly, so this change is not logged, timed or published
      // to FwdFast.State.
      if (FwdFast.Error != FwdErrorNumber.err_623_OK  || state == FwdState.Error)
      {
        Logger.I.Write("reset error {0}. Being in state Error", FwdFast.Error);
        drive.ResetError();
        state = FwdState.NotReady;
      }
      else if (FwdFast.Error != FwdErrorNumber.err_623_OK || state == FwdState.NotReady)
      {
        Logger.I.Write("reset error {0}. Being in state NotReady", FwdFast.Error);
        drive.ResetError();
        state = FwdState.NotReady;
      }

      // The error is cleared before the checks, so a request rejected below reports its own error
      // afresh.
      FwdFast.Error = FwdErrorNumber.err_623_OK;

      // An unhomed machine accepts only Homing.
      if (state == FwdState.NotHomed && fwdState != FwdState.Homing)
      {
        FwdCtrlApplet.Send_DriveError(FwdDevice.JobInProgress, FwdErrorNumber.err_cr285_notAllSerialsOpen);
        return;
      }

      if(fwdState == FwdState.Homing)
      {
        if(drive.GetNorlavikDriveInfo().AlarmMotor)
        {
          Logger.I.Write("Alarm is ON before Homing. Please check if the cable is connected");
          FwdCtrlApplet.Send_DriveError(FwdDevice.JobInProgress, FwdErrorNumber.err_cr285_motorError);
          return;
        }
      }

      // fwdState is NotHomed here, so the inner Homing test is always true and the request is
      // refused after the alarm check.
      if(fwdState == FwdState.NotHomed)
      {
        if(drive.GetNorlavikDriveInfo().AlarmMotor)
        {
          Logger.I.Write("Alarm is ON before Homing. Please check if the cable is connected");
          FwdCtrlApplet.Send_DriveError(FwdDevice.JobInProgress, FwdErrorNumber.err_cr285_motorError);
          return;
        }
      
        if (fwdState != FwdState.Homing)
        {
            FwdCtrlApplet.Send_DriveError(FwdDevice.JobInProgress, FwdErrorNumber.err_cr285_notAllSerialsOpen);
            return;
        }
      }

      switch (fwdState)
      {
        case FwdState.Homing:
          // Homing starts at Initializing, which powers on and starts drive homing on the next
          // tick.
          SetState(FwdState.Initializing);
          break;

        case FwdState.LowerPlate:
          if (state == FwdState.ReadyForDrop || state == FwdState.SB_MoveToZero)
          {
            Logger.I.Write("I am already ready for drop");
            break;
          }

          // Lowering needs the parked input. From WeightOnLocks the machine re-homes first through
          // RemoveWeightFromLocks. Otherwise a negative drop height is replaced by 350 for both
          // the current and the next height, and shrpMode is refreshed.
          if (IsParked())
          {
            if (state == FwdState.WeightOnLocks)
            {
              SetState(FwdState.RemoveWeightFromLocks);
            }
            else
            {
              if (FwdFast.DropHeight.Default < 0)
              {
                FwdFast.DropHeight.Default = FwdFast.NextDropHeight.Default = 350;
              }
              shrpMode = Messages.MessageData.TestSetupName.StartsWith("SHRP") || Messages.MessageData.TestSetupName.StartsWith("PrEN");
              SetState(FwdState.LowerPlate);
            }
          }
          else
          {
            SetErrorState("Not parked", FwdErrorNumber.err_sp5230_inputProblem);
          }
          break;

        case FwdState.Drop:
          
          Logger.I.Write("Drop command called when FwdState is : {0}", state);
          // From ReadyForDrop or standby a drop needs the weight locks retracted and no plate lock
          // engaged. From Stop it starts only when those read released, and is silently ignored
          // otherwise.
          if (state == FwdState.ReadyForDrop || state == FwdState.SB_MoveToZero)
          {
            if (!sensors.IsUpperLocksRetracted())
            {
              FwdCtrlApplet.Send_DriveError(FwdDevice.JobInProgress, FwdErrorNumber.err_qualelia_unableUnlockWeight);
              break;
            }
            else if (sensors.IsAnyPlateLocked())
            {
              FwdCtrlApplet.Send_DriveError(FwdDevice.JobInProgress, FwdErrorNumber.err_cr285_lockingWrong);
              break;
            }
            else
              SetState(FwdState.Drop);
          }
          else if (state == FwdState.Stop)
          {
            if (sensors.IsUpperLocksRetracted() && sensors.IsPlateUnlocked())
              SetState(FwdState.Drop);
          }
          else
          {
            Logger.I.Write("Command Not Allowed for DROP");
            FwdCtrlApplet.Send_DriveError(FwdDevice.JobInProgress, FwdErrorNumber.err_623_ERROR);
          }
          break;

        case FwdState.MoveHome:
          // The end state of MoveHome depends on the plate: locked gives TransportPosition,
          // plate-high without a lock records an error and gives Error, a free plate gives
          // ReadyForDrop.
          if (IsAnyWeightLocked())
          {
            FwdCtrlApplet.Send_DriveError(FwdDevice.JobInProgress, FwdErrorNumber.err_qualelia_unableUnlockWeight);
          }
          else
          {
            if (IsPlateLocked())
            {
              AfterMoveHomeState = FwdState.TransportPosition;
              Logger.I.Write("Plate is Locked: {0}", IsPlateLocked());
            }
            else if (IsPlateHigh())
            {
              SetErrorInfo("PH ON but plate not locked", FwdErrorNumber.err_cr285_notInAngle);
              AfterMoveHomeState = FwdState.Error;
            }
            else
            {
              AfterMoveHomeState = FwdState.ReadyForDrop;
            }

            SetState(FwdState.MoveHome);
          }

          break;

        case FwdState.MoveWeight:
          if (!sensors.IsUpperLocksRetracted())
          {
            FwdCtrlApplet.Send_DriveError(FwdDevice.JobInProgress, FwdErrorNumber.err_qualelia_unableUnlockWeight);
          }
          else if (state == FwdState.ReadyForDrop)
          {
            SetState(FwdState.MoveWeight);
          }
          else if (state == FwdState.Stop)
          {
            if (sensors.IsPlateUnlocked() && sensors.IsWeightUnlocked())
            {
              Logger.I.Write("MoveWeight from Stop State");
              SetState(FwdState.MoveWeight);
            }
            else
            {
              SetErrorState("HandleCommand " + fwdState, FwdErrorNumber.err_cr285_lockingWrong);
            }
          }
          else
          {
            Logger.I.Write("Command Not Allowed");
            SetErrorState("HandleCommand " + fwdState, FwdErrorNumber.err_623_ERROR);
          }
          break;

        case FwdState.RaisePlate:
          // A raise is ignored in transport position and in the middle of a drop.
          if (state != FwdState.TransportPosition &&
            state != FwdState.Dropping &&
            state != FwdState.DroppingFast)
            SetState(FwdState.RaisePlate);
          break;
        case FwdState.SetWeightOnLocks:
          // Returns early when the weight already reads locked, without reporting an error.
          if (sensors.IsWeightLocked()) return;
          SetState(FwdState.SetWeightOnLocks);
          break;

        case FwdState.RemoveWeightFromLocks:
          SetState(FwdState.RemoveWeightFromLocks);
          break;

        case FwdState.Pause:
          if (state == FwdState.TransportPosition)
          {
              SetState(FwdState.Pause);
              drive.PowerOff();
          }
          break;

        case FwdState.Stop:
          // Remembers the interrupted state and quick-stops the drive. The Stop case of the tick
          // handler only moves to standby once the locks and plate read released.
          stopState = state;
          SetState(FwdState.Stop);
          StopMovement();
          break;

        case FwdState.SetHeight:
          // Example: a default of 350 gives 350/64 = 5.46875, and × 4096 × 10000 gives 224,000,000
          // increments passed to the drive. The machine state is not changed.
          double dropHeightMM = FwdFast.DropHeight.Default / 64d;
          double dropHeightM = dropHeightMM * 4096d * 10000;
          int DropHeightIncrements = (int)dropHeightM;
          drive.SetNewDropHeight(DropHeightIncrements);
          SyvoVio.Logger.I.WriteDebug("Drop height changed, now is={0}", DropHeightIncrements);
          break;
        case FwdState.Resettle:
          // Resettle and CoolDown are only allowed from ReadyForDrop; in any other state the
          // request becomes an error state.
          if (state == FwdState.ReadyForDrop)
          {
            SetState(FwdState.Resettle);
          }
          else
          {
            SetErrorState("HandleCommand " + fwdState, FwdErrorNumber.err_623_ERROR);
          }
          break;
        case FwdState.CoolDown:
          if (state == FwdState.ReadyForDrop)
          {
            SetState(FwdState.CoolDown);
          }
          else
          {
            SetErrorState("HandleCommand " + fwdState, FwdErrorNumber.err_623_ERROR);
          }
          break;

        // Every other request becomes an err_623_ERROR error state.
        default:
          SetErrorState("HandleCommand " + fwdState, FwdErrorNumber.err_623_ERROR);
          break;
      }
    }

    private void StopMovement()
    {
      GetDrive().QuickStop();
    }

    private void SendMessage(String msg)
    {
      Applets.Messages.SendMessage(msg);
    }

    /// <summary>
    /// The previous command is stored before the new one, which is what lets WeightLocksMoving see
    /// a change. The output message is sent every time, even when the command is unchanged.
    /// </summary>
    public void Send_WeightLocks(bool extend)
    {
      Logger.I.WriteDebug("&&& Send_WeightLocks {0}", extend);
      String msgCmd = "OUTPUT WEIGHT LOCK";
      if (!extend)
      {
        msgCmd = "OUTPUT WEIGHT UNLOCK";
      }

      locksInfo.Last_UpperLocks_extend = locksInfo.UpperLocks_extend;
      locksInfo.UpperLocks_extend = extend;
      SendMessage(msgCmd);
    }

    /// <summary>
    /// Same pattern as Send_WeightLocks, for the plate locks and their Last_ field.
    /// </summary>
    public void Send_PlateLocks(bool extend)
    {
      Logger.I.WriteDebug("&&& Send_PlateLocks {0}", extend);
      String msgCmd = "OUTPUT BASE LOCK";
      if (!extend)
      {
        msgCmd = "OUTPUT BASE UNLOCK";
      }

      locksInfo.Last_LowerLocks_extend = locksInfo.LowerLocks_extend;
      locksInfo.LowerLocks_extend = extend;
      SendMessage(msgCmd);
    }

    /// <summary>
    /// brake true sends the lock message; locksInfo is not touched.
    /// </summary>
    public void Send_SpindleLock(bool brake)
    {
      String msgCmd = "OUTPUT SPINDLE UNLOCK";
      if (brake)
      {
        msgCmd = "OUTPUT SPINDLE LOCK";
      }
      SendMessage(msgCmd);
    }

    public FwdState CurrentState()
    {
      return state;
    }

    /// <summary>
    /// Wall-clock time since the last SetState, or since stateTime was last reset directly; every
    /// per-state delay in the tick handler uses it.
    /// </summary>
    TimeSpan CurrentStateTimeSpan()
    {
      return DateTime.Now - stateTime;
    }
    #endregion

  }
}
