/*
 * Controls a networked motion drive through the DsaDrive library and records its traces.
 * NorlavikDrive4 opens the connection, writes setup registers and powers on. It then homes, moves,
 * drops and reports status by reading and writing numbered registers through small typed helpers.
 * A helper acquisition class reserves a four-channel trace. StartTrace begins recording; StopTrace
 * stops it, uploads the samples into arrays, writes them as a semicolon-separated CSV and prepares
 * a fresh trace. Positions are converted between drive turns and millimetres using 64 mm per turn
 * plus a homing offset. A dropping flag, shared by the drop methods, QuickStop and IsBusy, follows
 * a running drop sequence through register X16. Connect must run first, because every other call
 * uses the drv and acquisition it creates.
 */
using System;
using ch.norlavik.edi.dsa.v40;
using System.Diagnostics;
using System.IO;
using SyvoVio;

namespace Applets
{
    /// <summary>
    /// Holds one reserved acquisition on a drive and the sample arrays it uploads into; Create must
    /// be called before StartTrace or StopTrace.
    /// </summary>
    class NorlavikDrive4Acquisition
    {
        DsaDrive drv;
        double totalTime;
        DsaAcquisition acq = null;

        /// <summary>
        /// totalTime is handed unchanged to configFrequency; Connect passes 2.
        /// </summary>
        public void Create(DsaDrive drv, double totalTime)
        {
            this.drv = drv;
            this.totalTime = totalTime;
            SetupTrace();
        }

        /// <summary>
        /// Reserves the acquisition, configures channels 0 to 3 with an immediate trigger, then
        /// asks the drive for the real point count and allocates the five arrays at that length, so
        /// UploadTraces loops over exactly what the drive returns. On a DsaException the error is
        /// only logged, and acq and the arrays keep whatever state they had reached.
        /// </summary>
        void SetupTrace()
        {
            int trig = DsaAcquisition.TRIG_IMMEDIATE;

            try
            {
                Logger.I.Write("Creating acquisition object");
                acq = new DsaAcquisition(drv);
                acq.reserve();
                Logger.I.Write("acq reserved");
                // Channel indices 0 to 3 here must match the indices read back in UploadTraces and
                // the array each one fills there.
                acq.configTrace(drv, 0, 3, 7, 0); // [inc]
                acq.configTrace(drv, 1, 3, 2, 0);
                acq.configTrace(drv, 2, 3, 91, 0); // [V]
                acq.configTrace(drv, 3, 35, 31, 0);       // [N|Nm]
                acq.configTrigger(drv, trig, 0, 0.0, 0);
                acq.configFrequency(1001, totalTime, DsaAcquisition.SYNCHRO_MODE_COMMON_STI, 0);
                drv_nb_points = acq.getRealNbPoints(drv, 0);
                drv_times = new double[drv_nb_points];
                drv_position = new double[drv_nb_points];
                drv_speed = new double[drv_nb_points];
                drv_dcbus = new double[drv_nb_points];
                drv_current = new double[drv_nb_points];
                Logger.I.Write("Acquisition finished");
            }
            catch (DsaException ex)
            {
                Logger.I.WriteError("Acquisition: {0}", ex.sdiag());
            }
        }

        double[] drv_times;
        double[] drv_position;
        double[] drv_speed;
        double[] drv_dcbus;
        double[] drv_current;
        int drv_nb_points;

        /// <summary>
        /// Recording starts on the acquisition configured by the last SetupTrace.
        /// </summary>
        public void StartTrace()
        {
            Logger.I.WriteDebug("Acquire trace");
            acq.acquire(0);
        }

        /// <summary>
        /// The order is required: stop, then upload (which also unreserves), then SetupTrace
        /// reserves and configures again so the next StartTrace has a ready acquisition. A session
        /// id "S1" gives the file "S1-norlavik.csv".
        /// </summary>
        public void StopTrace(string sessionId)
        {
            acq.stopAcquire();
            UploadTraces(sessionId + "-norlavik.csv");
            SetupTrace();
        }

        public void UploadTraces(string fileName)
        {
            Logger.I.Write("store trace in {0}", fileName);
            // reading uploaded trace
            acq.uploadTrace(drv, 0, drv_times, drv_position, 0);
            // All four uploads write into the same drv_times array, so the time column holds the
            // values from the last upload.
            acq.uploadTrace(drv, 1, drv_times, drv_speed, 0);
            acq.uploadTrace(drv, 2, drv_times, drv_dcbus, 0);
            acq.uploadTrace(drv, 3, drv_times, drv_current, 0);
            // The reservation is released as soon as the data is in the arrays, before the file is
            // written.
            acq.unreserve();
            using (StreamWriter w = new StreamWriter(fileName))
            {
                w.WriteLine("Time [s]; Position [mm]; Tracking error [turn]; DC Bus [V]; Current [A]");

                for (int i = 0; i < drv_nb_points; i++)
                {
                    // Each raw float is converted to ISO units by the drive; position comes back
                    // in turns and is multiplied by 64 to give millimetres, so 0.5 turn is written
                    // as 32.0000. The homing offset is not added here, unlike in GetPosition.
                    w.WriteLine("{0:F4} ;{1:F4}; {2:F4}; {3:F3}; {4:F4};",
                        drv_times[i],
                        64 * drv.convertFloat32ToIso((float)(drv_position[i]), DsaUnit.DSA_UNIT_TORUS_POSITION),
                        drv.convertFloat32ToIso((float)(drv_speed[i]), DsaUnit.DSA_UNIT_TORUS_POSITION),
                        drv.convertFloat32ToIso((float)(drv_dcbus[i]), DsaUnit.DSA_UNIT_DC_VOLTAGE),
                        drv.convertFloat32ToIso((float)(drv_current[i]), DsaUnit.DSA_UNIT_A_RMS)
                        );
                }
            }
        }
    }
    
    /// <summary>
    /// Implements INorlavikDrive over one DsaDrive, keeping the homing offset, last target, drop
    /// state, last error text and connection flag between calls.
    /// </summary>
    public class NorlavikDrive4 : INorlavikDrive
    {
        /// <summary>
        /// Used to convert the tracking error limit to turns in the Connect log; SetHomingOffset
        /// divides by the same value written as a literal.
        /// </summary>
        const long IncrementsPerTurn = 40960000;
        /// <summary>
        /// Used by MoveTo and SetHomingOffset; GetPosition multiplies by the literal 64.
        /// </summary>
        const long MilimitersPerTurn = 64;
        DsaDrive drv;
        NorlavikDrive4Acquisition acquisition;
        const int sidx0 = 0;

        /// <summary>
        /// Offset in millimetres: MoveTo subtracts it and GetPosition adds it back.
        /// </summary>
        double homingOffset = 0;
        /// <summary>
        /// Stays NaN until the first MoveTo and is reported as Target in the info.
        /// </summary>
        double target = double.NaN;
        /// <summary>
        /// Set by the drop methods and cleared by QuickStop, or by IsBusy once X16 is read
        /// non-zero.
        /// </summary>
        bool dropping = false;
        /// <summary>
        /// The last error message; GetNorlavikDriveInfo prefers it over the drive's own error text.
        /// </summary>
        string errorText = "";
        bool connected = false;

        public NorlavikDrive4()
        {
        }

        public bool IsConnected()
        {
            return connected;
        }

        /// <summary>
        /// Logs the exception and records errorText, and uses the isOpen and getErrorCode reads as
        /// a connection probe. If any of these steps throws while connected, for example because
        /// the link is gone, the drive is marked disconnected, a close is attempted and drv is
        /// dropped. Returns the resulting connected flag.
        /// </summary>
        public bool HandleDsaException(DriveException ex, string context)
        {
            try
            {
                Logger.I.WriteException(LogLevel.VerboseDebug, ex, "{0}: {1}", context, ex.Message);
                Logger.I.Write("isOpen {0}", drv.isOpen());
                errorText = String.Format("{0} (context: {1})", ex.Message, context);
                int errorCode = (int)drv.getErrorCode();
                Logger.I.Write("errorCode {0} sdiag={1}", errorCode, ex.Sdiag);
            }
            catch (Exception lostEx)
            {
                if (connected)
                {
                    Logger.I.WriteError("*** NORLAVIK Connection lost *** \"{0}\"", lostEx.Message);
                    connected = false;
                    try
                    {
                        this.drv.close();
                    }
                    catch
                    {
                        Logger.I.WriteError(" this.drv.close();");
                    }
                    // After this, GetNorlavikDriveInfo returns early on the connected flag, while
                    // the other methods that use drv would throw a NullReferenceException.
                    drv = null;
                }
            }
            return connected;
        }

        /// <summary>
        /// After the drive error is reset, X16 is set to the non-zero value that IsBusy treats as
        /// the end of a drop. If K63 is 1, the value GetForceMode reports as force mode, it is set
        /// back to 0.
        /// </summary>
        public void ResetError()
        {
            drv.resetError(10000);
            SetX(16, 1);
            Logger.I.Write("Set X16 to something different than 0");
            if (GetK(63) == 1)
            {
                SetK(63, 0);
                Logger.I.WriteDebug("K63 set to 0 meaning that Force/torque reference is coming from position regulator. That should only be necessary after an error during drop");
            }
        }

        /// <summary>
        /// Runs in three stages with separate try blocks. A failed open records errorText and
        /// returns false with connected still false. A setup DsaException goes to
        /// HandleDsaException, but Connect still goes on to power on. A power-on failure only
        /// records errorText. The method returns true whenever the open succeeded, even if the
        /// later stages failed.
        /// </summary>
        public bool Connect(string ipAddress)
        {
            try
            {
                Logger.I.Write("Before calling new DsaDrive");
                drv = new DsaDrive(); 
                Logger.I.Write("After calling new DsaDrive");
                drv.open(ipAddress);
                Logger.I.Write("Openned ipAddress");
                connected = true;
            }
            catch (Exception ex)
            {
                errorText = "Connect to " + ipAddress + ": " + ex.Message;
                return false;
            }
            try
            {
                
                acquisition = new NorlavikDrive4Acquisition();
                acquisition.Create(this.drv, 2);
                int errorCode = (int)drv.getErrorCode();
                if (errorCode != 0)
                    Logger.I.WriteDebug("previous error was: {0} {1}", errorCode, drv.getErrorText(errorCode));
                drv.resetError(10000);
                drv.setProfileVelocity(0, 0.2); // [1/s]
                // The limits are in increments: 256000000 / 40960000 = 6.25 turns = 400 mm, and
                // -204800000 / 40960000 = -5 turns = -320 mm.
                drv.setRegisterInt64(66, 35, 0, 256000000L); // K35 Positive software limit
                drv.setRegisterInt64(66, 34, 0, -204800000L); // K34 Negative software limit
                // K31 Maximum speed 1/s 
                // K30 Tracking error limit [inc]
                int K63 = drv.getRegisterInt32(2, 63, 0, 0);
                Console.WriteLine("K63 is equal to " + K63);
                SetK(63, 0);
                K63 = drv.getRegisterInt32(2, 63, 0, 0);
                Console.WriteLine("K63 is now equal to " + K63);
                Logger.I.Write("KL206 is equal to {0}", GetKL(206));
                SetKL(206, 8600000);
                Logger.I.Write("KL206 is equal to {0}", GetKL(206)); // Max current for homing [A]
                // GetK(30) / IncrementsPerTurn is integer division of an int by a long, so the
                // logged limit is truncated to whole turns; for example 20480000 logs as 0.
                Logger.I.Write("speed limit (K31) {0}; tracking error limit (K30)={1}",
                    GetK(31), GetK(30) / IncrementsPerTurn);

                Logger.I.Write("KL305 0x{0:x}", GetKL(305)); // Drive Profile Configuration
            }
            catch (DsaException ex)
            {
                HandleDsaException(new DriveException(ex, ex.sdiag()), "Connect setup");
            }
            try
            {
                this.drv.powerOn(10000);
            }
            catch (Exception ex)
            {
                errorText = "Could not power on: " + ex.Message;
            }
            return true;
        }

        public void StartTrace()
        {
            acquisition.StartTrace();
        }

        public void StopTrace(string sessionId)
        {
            acquisition.StopTrace(sessionId);
        }

        /// <summary>
        /// Clearing dropping and setting X16 non-zero makes IsBusy fall back to the drive's moving
        /// status.
        /// </summary>
        public void QuickStop()
        {
            drv.quickStop(2, 3);
            dropping = false;
            SetX(16, 1);
        }

        public void Close()
        {
            drv.close();
        }

        public void DoHoming()
        {
            drv.homingStart(10000);
        }

        /// <summary>
        /// ML5 is read as increments and converted to turns, then to millimetres; for example
        /// 20480000 increments gives 0.5 turn and an offset of 32 mm.
        /// </summary>
        public void SetHomingOffset()
        {
            double pos = GetML(5);
            double realpos = pos / 40960000.0; // [turn]
            homingOffset = realpos * MilimitersPerTurn; // [mm]
            Logger.I.Write("SetHomingOffset {0} inc, {1}mm", pos, homingOffset);
        }

        public void SetZero()
        {
            drv.executeCommand(22, false, true, 6000);
        }

        /// <summary>
        /// PowerOff writes K171 = 0, and PowerOn writes K171 = 2.
        /// </summary>
        public void PowerOff() 
        {
            drv.powerOff();
            SetK(171, 0);          
        }

        public void PowerOn()
        {
                drv.powerOn();
                SetK(171, 2); 
        }

        /// <summary>
        /// If the drive is in force mode (K63 = 1), it is switched back and X16 is set non-zero
        /// before the target is sent. Millimetres become turns as (target - offset) / 64; a target
        /// of 100 with an offset of 32 gives 68 / 64 = 1.0625 turns.
        /// </summary>
        public void MoveTo(double target)
        {
            if (GetK(63) == 1)
            {
                SetK(63, 0); // drv.REG_CLOSED_LOOP - force/torque control off
                SetX(16, 1); // set interrupt input to value other than 0
            }
            Logger.I.WriteDebug("MoveTo {0}", target);
            this.target = target;
            drv.setTargetPosition(sidx0, (target - homingOffset) / MilimitersPerTurn);
        }

        /// <summary>
        /// X16 = 0 marks a drop in progress; IsBusy reports busy until X16 reads non-zero again.
        /// Sequence 5 is then started.
        /// </summary>
        public void DoDrop()
        {
            SetX(16, 0);
            dropping = true;
            Logger.I.WriteDebug("Inside DoDrop");
            drv.executeSequence(5);
        }

        /// <summary>
        /// Picks X5 and X3 from the mass in X4, which SetWeightsMass sets to 50, 150, 250 or 350.
        /// Masses of 50 and 150 take the first branch, 250 the second and 350 the third. At the
        /// commented scale of 65536 per mm, 2048576 is about 31.3 mm and 3548576 about 54.1 mm; a
        /// force of 8000 is 800 N.
        /// </summary>
        public void DoDropAndGoToNextDropHeight(int NextDropHeight)
        {
            SetX(16, 0); // Reset drop and go to next drop height
            dropping = true;
            // smaller 200, equal or bigger than 200 but smaller than 300, and equal or larget than 300
            if (GetX(4) < 200)
            {
                drv.setRegisterInt32(1, 5, 0, 2048576); // X5 is DropHeight                [65536 = 1mm]
                drv.setRegisterInt32(1, 3, 0, 8000); // X3 is Force                     [1 = 0.1N]
            }
            else if (GetX(4) < 300)
            {
                drv.setRegisterInt32(1, 5, 0, 2048576); // X5 is DropHeight                [65536 = 1mm]
                drv.setRegisterInt32(1, 3, 0, 9250);// X3 is Force                      [1 = 0.1N]

            }
            else
            {
                drv.setRegisterInt32(1, 5, 0, 3548576); // X5 is DropHeight               [65536 = 1mm]
                drv.setRegisterInt32(1, 3, 0, 12000); // X3 is Force                      [1 = 0.1N]
            }
            drv.setRegisterInt32(1, 7, 0, 0); // X7 is the variable that is x used to indicate PrevDropHeight
            drv.setRegisterInt32(1, 11, 0, NextDropHeight); // X11 is NextDropHeight

            Logger.I.WriteDebug("NextDropHeight is: {0} and Force is: {1} ", NextDropHeight, drv.getRegisterInt32(1, 3, 0, 0)); 
            // X7 is zeroed and X11 is set before sequence 25 starts, so the sequence sees the new
            // values.
            drv.executeSequence(25);
        }

        /// <summary>
        /// X11 written here is what SetNewForceVariables later reads back as the previous height.
        /// </summary>
        public void SetNewDropHeight(int DropHeight)
        {
            drv.setRegisterInt32(1, 11, 0, DropHeight);
        }

        /// <summary>
        /// Compares the new height and the stored X11 height against 61440000 and 85333333, and
        /// does not update X11 itself. For example, a new height of 90000000 with a previous height
        /// of 50000000 fails the first test because the new height is too large, passes the second
        /// because the previous height is lower, and sets the force to 12000. 4718592 is 72 mm at
        /// 65536 per mm.
        /// </summary>
        public void SetNewForceVariables(int DropHeight)
        {
            int PrevDropHeight = drv.getRegisterInt32(1, 11, 0, 0);
            if ((DropHeight < 61440000 || PrevDropHeight < 61440000) && DropHeight < 85333333)
            {
                drv.setRegisterInt32(1, 5, 0, 2048576); // X5 is DropHeight [65536 = 1mm]
                drv.setRegisterInt32(1, 3, 0, 13000); // X3 is Force    [1 = 0.1N]
            }
            else if (DropHeight < 85333333 || PrevDropHeight < 85333333)
            {
                drv.setRegisterInt32(1, 5, 0, 4718592); // X5 is DropHeight                [65536 = 1mm]
                drv.setRegisterInt32(1, 3, 0, 12000); // X3 is Force        
            }
            else
            {
                drv.setRegisterInt32(1, 5, 0, 4718592); // X5 is DropHeight                [65536 = 1mm]
                drv.setRegisterInt32(1, 3, 0, 11000); // X3 is Force        
            }
            Logger.I.WriteDebug("PrevDropHeight is: {0} and Force is: {1} ", PrevDropHeight, drv.getRegisterInt32(1, 3, 0, 0));
        }

        /// <summary>
        /// MF31 is bucketed in steps of 3000 into a mass of 50, 150, 250 or 350. The logged count
        /// is (X4 - 50) / 50, so a reading of 4500 sets 150 and logs 2.
        /// </summary>
        public void SetWeightsMass()
        {
            double ForceIq = GetMF(31);
            if (ForceIq < 3000.0)
                drv.setRegisterInt32(1, 4, 0, 50); // X4 is TotalMassOneRail                   [mass units is 1g]
            else if (ForceIq < 6000.0)
                drv.setRegisterInt32(1, 4, 0, 150); // X4 is TotalMassOneRail                   [mass units is 1g]
            else if (ForceIq < 9000.0)
                drv.setRegisterInt32(1, 4, 0, 250); // X4 is TotalMassOneRail                   [mass units is 1g]
            else
                drv.setRegisterInt32(1, 4, 0, 350); // X4 is TotalMassOneRail                   [mass units is 1g]

            Logger.I.WriteDebug("ForceIqMeasured is: {0} and Mass set to: {1} and number of weights is: {2}", ForceIq, GetX(4), (GetX(4) - 50) / 50);
        }
        public int GetWeightsMass()
        {
            return GetX(4);
        }
        /// <summary>
        /// While dropping, busy means X16 is still 0. The first call that reads X16 non-zero clears
        /// dropping and returns false without checking motion; later calls report the drive's
        /// moving status.
        /// </summary>
        public bool IsBusy()
        {
            
            if (dropping)
            {
                bool busy = GetX(16)==0;
                if (!busy) dropping = false;
                return busy;
            }
            DsaStatus status = drv.getStatus();
            return status.isMoving();
        }

        public void Poll()
        {
        }

        /// <summary>
        /// The first argument selects the register family: 1 for X, 2 for K and 3 for M as 32-bit
        /// values, 66 and 67 for 64-bit K and M, 35 for float M and 33 for float X.
        /// </summary>
        int GetM(int key) { return drv.getRegister(3, key, 0, 0); }

        Int64 GetML(int key) { return drv.getRegisterInt64(67, key, 0, 0); }
        float GetMF(int key) { return drv.getRegisterFloat32(35, key, 0, 0); }

        int GetX(int key) { return drv.getRegister(1, key, 0, 0); }

        int GetK(int key) { return drv.getRegister(2, key, 0, 0); }

        Int64 GetKL(int key) { return drv.getRegisterInt64(66, key, 0, 0); }

        void SetK(int key, int value)
        {
            this.drv.setRegisterInt32(2, key, 0, value);
        }

        /// <summary>
        /// The int value is widened to the 64-bit register.
        /// </summary>
        void SetKL(int key, int value)
        {
            this.drv.setRegisterInt64(66, key, 0, value);
        }
 
        void SetX(int key, int value)
        {
            this.drv.setRegister(1, key, 0, value);

        }
 
        void SetXFloat32(int key, float value)
        {
            this.drv.setRegisterFloat32(33, key, 0, value);
        }

        public double GetPositionInTurns()
        {
            return drv.getPositionActualValue();
        }

        /// <summary>
        /// The inverse of the MoveTo conversion: 1.0625 turns with an offset of 32 gives 68 + 32 =
        /// 100 mm.
        /// </summary>
        public double GetPosition()
        {
            return 64 * drv.getPositionActualValue() + homingOffset;
        }

        public bool GetForceMode()
        {
            return drv.getRegisterInt32(2, 63, 0, 0) == 1;
        }

        public double GetVelocity()
        {
            // Logs both the library velocity and raw M11, but returns only the library value.
            Logger.I.Write("GetVelocity {0} {1}", drv.getVelocityActualValue(), GetM(11));
            return drv.getVelocityActualValue();
        }

        public void SetVelocity(double vel)
        {
            drv.setProfileVelocity(0, vel);
        }

        public void SetAcceleration(double acc)
        {
            drv.setProfileAcceleration(0, acc);
        }

        /// <summary>
        /// Returns an info object in every case. When not connected, it carries a fixed message.
        /// When drv is null, it carries only the stored text. A DsaException is passed to
        /// HandleDsaException, which may disconnect, and is attached to the info. Any other
        /// exception is only logged. The fields filled before a failure are still returned.
        /// </summary>
        public NorlavikDriveInfo GetNorlavikDriveInfo()
        {
            NorlavikDriveInfo info = new NorlavikDriveInfo();
            info.ErrorText = errorText;
            info.IsConnected = connected;
            if (!connected)
            {
                info.ErrorText = "Not connected to drive";
                return info;
            }
            if (drv == null) 
                return info;
            try
            {
                DsaStatus status = drv.getStatusFromDrive();
                info.Position = GetPosition();
                info.ErrorCode = (int)drv.getErrorCode();
                // The drive's error text is used only when no errorText has been recorded.
                if (String.IsNullOrEmpty(info.ErrorText) && info.ErrorCode != 0)
                {
                    info.ErrorText = drv.getErrorText(info.ErrorCode);
                }

                info.ActualVelocity = drv.getVelocityActualValue(); 
                info.DemandVelocity = drv.getProfileVelocity(sidx0);
                info.DemandAcceleration = drv.getProfileAcceleration(sidx0);
                // Integer arithmetic: a mass of 250 gives (250 - 50) / 50 = 4.
                info.DemandNumberofWeightsPerSide =(GetX(4) - 50) / 50;
                info.CurrentPhase1 = drv.getCLCurrentPhase1();
                info.CurrentPhase2 = drv.getCLCurrentPhase2();
                info.CurrentPhase3 = drv.getCLCurrentPhase3();
                info.RealForceMF31 = drv.getCLActualValue();

                info.TrackingErrorM2 = drv.convertInt32ToIso(GetM(2), DsaUnit.DSA_UNIT_TORUS_POSITION);
                info.i2t = (GetMF(67) ) / 12714891.0f;
                info.ctemp = GetM(90);
                info.Target = target;
                info.ForceMode = GetForceMode();
                info.Moving = status.isMoving();
                info.IsHomed = status.isHomingDone();
                info.IsPowerOn = status.isPowerOn();
                info.getForce = GetMF(31);
                // For this serial number, the alarm and error flags come from two motor
                // temperatures compared against 100 and 130. Otherwise they come from the FPS
                // flags when that link is up, or else from M50, where a cleared bit 1 (value 2)
                // means alarm and a cleared bit 0 (value 1) means error. For example, M50 = 0b01
                // gives alarm true and error false.
                if (Equipment.SerialNumber == "8012-999")
                {
                    double motorTemp1 = Messages.MessageData.TemperatureMotor1.Default;
                    double motorTemp2 = Messages.MessageData.TemperatureMotor2.Default;
                    info.AlarmMotor = motorTemp1 > 100 || motorTemp2 > 100;
                    info.ErrorMotor = motorTemp1 > 130 || motorTemp2 > 130;
                }
                else
                {
                    if (FwdFastElectronics.FpsCommunication)
                    {
                        info.AlarmMotor = FwdFastElectronics.FpsMotorAlarm;
                        info.ErrorMotor = FwdFastElectronics.FpsMotorError;
                    }
                    else
                    {
                        info.AlarmMotor = (GetM(50) & 2) == 0;
                        info.ErrorMotor = (GetM(50) & 1) == 0;
                    }
                }
                int iox = GetM(60);
                info.IO =" DIN=" +Convert.ToString(GetM(50), 2); // This gives a binary number of DIn module conected to pin 50,for each index in this: 1-OK, 0-error
                info.IO += " FDIN=" + Convert.ToString(GetM(52), 2);// This gives a binary number of FDIN module conected to pin 52,for each index in this: 1-OK, 0-error
                info.IO += " CDIN=" + Convert.ToString(GetM(54), 2);// This gives a binary number of DIn module conected to pin 54,for each index in this: 1-OK, 0-error

                // An unhomed drive adds the prefix "!H ", so i2t 12.34 and temperature 45 give "!H
                // i2t=12.3 T=45.0°".
                info.Debug  = "";
                info.Debug += (info.IsHomed ? "" : "!H ");
                info.Debug += " i2t=" + info.i2t.ToString("F1");
                info.Debug += " T=" + info.ctemp.ToString("F1") + "°";

            }
            catch (DsaException ex)
            {
                HandleDsaException(new DriveException(ex, ex.sdiag()), "GetNorlavikDriveInfo");
                info.Exception = ex;
            }
            catch (Exception ex)
            {
                Logger.I.WriteError("GetNorlavikDriveInfo {0}", ex.Message);
                Logger.I.Write("Exception here");
            }
            return info;
        }
    }
}
