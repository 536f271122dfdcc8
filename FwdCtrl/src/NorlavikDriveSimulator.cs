/*
 * Simulates a drop-weight drive in software behind INorlavikDrive, advancing its state from
 * wall-clock time whenever Poll is called. Callers power it, set a velocity, home it, then move it
 * to targets or trigger drops. Calculate is the only place position changes over time: it either
 * follows a free fall, one rebound and a hold, or steps linearly toward the target. A counter
 * rises by 4 for each drop from above 50 mm and decays one unit per second, feeding the reported
 * i2t, temperature and alarm flags. The upper-lock state in LocksInfo cancels drops and chooses
 * the homing start position.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Applets
{
    public class NorlavikDriveSimulator : INorlavikDrive
    {
        double v = 0.0;         // Nuvarande hastighet i mm per ms
        double p = 0;           // Nuvarande position i mm
        double target = 0;      // Destinationsposition i mm

        double target_v = 0.0;  // Velocity used while positioning
        /// <summary>
        /// Stored only to be reported back as DemandAcceleration; no motion uses it.
        /// </summary>
        double target_acc = 0;

        double g = 9.81;        // Acceleration due to gravity in m/s^2

        double p0;              // Position when drop is set from the start. (They will differ if drop is set while moving.)
        double v1;              // Velocity on first stage         -gt
        double v2;              // Velocity on second stage        -at + 2gp0/a
        double p2;              // Position at end of drop stage

        /// <summary>
        /// Heat counter behind i2t, ctemp, AlarmMotor and ErrorMotor; Calculate lowers it by
        /// elapsed seconds and never below 0.
        /// </summary>
        double tempInc = 0;

        // Times relative to drop event, when:
        DateTime t0;            // Drop event starts
        DateTime t1;            // Phase 1, constant acceleration, ends
        DateTime t2;            // Phase 2, constant velocity, ends
        DateTime lastCalc;      // Previous call to Calculate

        bool tracing = false;
        DateTime tracingStartTime;
        List<string> traceLines;

        bool drop = false;
        bool homed = false;
        bool isPowerOn = false;

        double homingOffset = 0.0;

        LocksInfo locksInfo;

        public NorlavikDriveSimulator(LocksInfo locksInfo)
        {
            // Starting lastCalc now keeps the first Poll's time step small.
            lastCalc = DateTime.Now;
            target_v = 0.0;
            this.locksInfo = locksInfo;
        }

        public void DoDrop()
        {
            SyvoVio.Logger.I.Write("WL_extend: {0} PL_extend", locksInfo.UpperLocks_extend);
            if (locksInfo.UpperLocks_extend)
            {
                SyvoVio.Logger.I.Write("Cancel drop due to WL_extend");
                drop = false;
            } else
            {
                t0 = DateTime.Now;
                t0 = DateTime.Now;
                drop = true;
                // Position goes from mm to metres so the fall formulas below use g in m/s^2.
                p0 = GetPosition() / 1000.0;

                double g = this.g;
                // Drop model in metres and seconds: free fall from p0, rebound at half the impact
                // speed, rise to the apex p2, which is always p0/4. Example with g 9.81 and p0 0.5
                // m: fall 0.319 s, impact -3.13 m/s, rebound 1.57 m/s, rise 0.160 s, apex 0.125 m.
                double sqrt = Math.Sqrt(2 * p0 / g);
                t1 = t0.AddSeconds(sqrt);
                v1 = -g * sqrt;
                v2 = -0.5 * v1;
                t2 = t1.AddSeconds(v2 / g);
                p2 = 0.5 * v2 * v2 / g;

                SyvoVio.Logger.I.Write("DoDrop {0}", GetPosition());
                // Only drops from above 50 mm add heat, so 21 quick drops from 500 mm reach 84 and
                // raise AlarmMotor.
                if (GetPosition() > 50)
                    tempInc += 4;
            }
        }

        public void DoDropAndGoToNextDropHeight(int NextDropHeight)
        {
            DoDrop();
        }

        public void SetNewDropHeight(int DropHeight)
        {
        }

        public void SetNewForceVariables(int DropHeight)
        {
        }

        public void SetWeightsMass()
        {
        }

        public int GetWeightsMass()
        {
            // With the fixed 6 weights per side this is 6*2*25+50 = 350.
            return GetNorlavikDriveInfo().DemandNumberofWeightsPerSide * 2 * 25 + 50;
        }

        public void MoveTo(double target)
        {
            SyvoVio.Logger.I.WriteDebug("MoveTo {0}", target);
            if (!isPowerOn)
                throw new Exception("Cannot move without power!");
            if (IsBusy())
                throw new Exception("Already moving");
            this.target = target;

            // Within 0.001 mm v stays 0, so the drive counts as not busy at once. If SetVelocity
            // was never called, target_v is 0 and the move does not run.
            if (Math.Abs(target - GetPosition()) < 0.001)
            {
                v = 0;
            }
            else
                v = this.target < GetPosition() ? -target_v : target_v;
            
        }

        public double GetPosition()
        {
            return p + homingOffset;
        }

        public double GetPositionInTurns()
        {
            // Converts mm to turns at 64 mm per turn.
            return GetPosition() / 64;
        }

        void SetLogicalPos(double posFromPlate)
        {
            p = posFromPlate - homingOffset;
        }

        public double GetVelocity()
        {
            // v is mm per ms, so 1000*v is mm per second and dividing by 64 gives turns per
            // second; SetVelocity applies the inverse, e.g. 10 gives target_v 0.64 mm/ms.
            return 1000 * v / 64;
        }

        public void SetVelocity(double vel)
        {
            target_v = vel * 64 / 1000;
        }

        public void SetAcceleration(double acc)
        {
            target_acc = acc;
        }

        public void Poll()
        {
            Calculate();
        }

        void Calculate()
        {
            DateTime now = DateTime.Now;
            double dTime = (now - lastCalc).TotalSeconds;
            lastCalc = now;

            // Gaps over 1000 s skip the step entirely, though lastCalc is already moved on.
            if (dTime > 1000)
            {
                // Break debug at statement to prevent breaking here.
                return;
            }

            if (tempInc > dTime)
                tempInc -= dTime;
            else
                tempInc = 0;

            if (drop)
            {
                // An unhomed drop has no timings, so each Poll returns here, skipping tracing, and
                // IsBusy stays true until QuickStop or PowerOn clears drop.
                if (!homed)
                    return;

                if (now < t1)
                {
                    // Phase 1: constant acceleration

                    double t = (now - t0).TotalSeconds;
                    SetLogicalPos((p0 - 0.5 * g * t * t) * 1000);
                    v = -g * t;
                }
                else if (now < t2)
                {
                    // Phase 2: when half of potential and kinetic energy is at plates
                    double t = (now-t1).TotalSeconds;
                    // Rebound height is measured from the plate (0), not from p0.
                    SetLogicalPos((v2 * t - 0.5 * g * t * t) * 1000);
                    v = v2 - g * t;
                }
                else
                {
                    // Phase 3: the final fall when the plates reach the proper drop height
                    SetLogicalPos(p2 * 1000);
                    // Without power the drive keeps bouncing: each new drop starts from the last
                    // apex, so 500 mm gives 125, 31.25 and so on until the position is 0.01 mm or
                    // less.
                    if (!isPowerOn)
                    {
                        // Avoid endless drops when BlastControl is debugging.
                        if (GetPosition() > 0.01)
                            DoDrop();
                    }
                    else
                    {
                        v = 0;
                        // drop stays true for 100 ms after t2, keeping IsBusy true for that span.
                        if (now > t2.AddMilliseconds(100))
                        {
                            // Always drop the extra 100 ms to mimic the real movements
                            drop = false;
                        }
                    }
                }
            }
            else
            {
                double pos = GetPosition();
                // Direction is fixed from the position before the step so an overshoot is
                // detected. Example: at 100 mm, target 110, v 0.64 mm/ms, dTime 0.02 s gives 112.8
                // mm, which is clamped to 110 and stops.
                bool up = pos < target;
                pos += v * 1000 * dTime;

                if (up && pos >= target || !up && pos <= target)
                {
                    v = 0;
                    SetLogicalPos(target);
                }
                else
                    SetLogicalPos(pos);
            }

            // InvariantCulture keeps '.' as the decimal point so the ';'-separated CSV parses the
            // same everywhere; acceleration and current are written as 0.
            if (tracing)
                traceLines.Add(string.Format(CultureInfo.InvariantCulture, "{0}; {1}; {2}; {3}; {4}", (DateTime.Now-tracingStartTime).TotalSeconds, GetPosition(), GetVelocity(), 0, 0));
        }

        public bool IsBusy()
        {
            return v != 0 || drop;
        }

        public bool Connect(string ipAddress)
        {
            isPowerOn = true;
            return true;
        }

        public void Close()
        {
        }

        public void DoHoming()
        {
            // Every branch applies the 0.37 mm offset and leaves homed false until SetHomingOffset
            // or SetZero. With upper locks extended and above 50 mm the reported position becomes
            // 261.37, otherwise 45.37; with locks retracted it becomes 0.37.
            if (locksInfo.UpperLocks_extend && p > 50.0)
            {
                homingOffset = 0.37;
                p = 50.0 + 211;
                homed = false;
            }
            else if (locksInfo.UpperLocks_extend)
            {
                homingOffset = 0.37;
                p = 50.0 - 5.0;
                homed = false;
            }
            else
            {
                homingOffset = 0.0 + 0.37;
                p = 0;
                homed = false;
            }
        }

        public void SetHomingOffset()
        {
            // Keeps the offset set by DoHoming, unlike SetZero, which clears both offset and
            // position.
            homed = true;
        }

        public void SetZero()
        {
            homed = true;
            homingOffset = 0.0;
            p = 0;
        }

        public void PowerOff()
        {
            isPowerOn = false;
            // Losing power starts a drop; when unhomed, drop is only flagged, which Calculate then
            // ignores.
            if (homed)
                DoDrop();
            else
                drop = true;
        }

        public void PowerOn()
        {
            isPowerOn = true;
            // Clearing drop and velocity ends any drop left running by PowerOff.
            QuickStop();
        }

        public void QuickStop()
        {
            v = 0;
            drop = false;
        }

        public bool IsConnected()
        {
            return true;
        }

        public bool HandleDsaException(DriveException ex, string context)
        {
            return true;
        }

        public void ResetError()
        {
        }

        public void StartTrace()
        {
            tracingStartTime = DateTime.Now;
            tracing = true;
            traceLines = new List<string>();
        }

        public void StopTrace(string sessionId)
        {
            if (tracing)
            {
                // Writes to a path relative to the working directory, replacing any file of that
                // name; nothing is written unless StartTrace ran first.
                using (StreamWriter sw = new StreamWriter(sessionId + "-sim.csv"))
                {
                    sw.WriteLine("Time; Position; Speed; Acceleration; Current");
                    foreach (var line in traceLines)
                        sw.WriteLine(line);
                }
            }

            tracing = false;
        }

        public NorlavikDriveInfo GetNorlavikDriveInfo()
        {
            NorlavikDriveInfo info = new NorlavikDriveInfo();
            info.Position = GetPosition();
            info.ActualVelocity = GetVelocity();
            info.DemandVelocity = 1000 * target_v / 64;
            info.DemandAcceleration = target_acc;
            info.DemandNumberofWeightsPerSide = 6;
            info.i2t = tempInc;
            // Reported temperature is 40 plus a tenth of the counter, e.g. 84 gives 48.4.
            info.ctemp = tempInc / 10 + 40;
            info.Target = target;

            info.ForceMode = drop;
            info.Moving = IsBusy();
            info.IsHomed = homed;
            info.IsPowerOn = isPowerOn;
            info.IsConnected = true;
            info.ErrorCode = 0;
            info.ErrorText = "";
            info.AlarmMotor = tempInc > 80;
            info.ErrorMotor = tempInc > 120;
            // Flags "!H " when unhomed and " !P " when unpowered ahead of the one-decimal
            // temperature and counter.
            info.Debug = (homed ? "" : "!H ") + (isPowerOn ? "" : " !P ");
            info.Debug += $"ctemp={info.ctemp:F1}° i2t={info.i2t:F1}";
            info.IO = ".";
            return info;
        }
    };
}
