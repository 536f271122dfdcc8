/*
 * Snapshot of drive readings: position, actual and demanded motion values, phase currents, force
 * and tracking values, status flags, an error code with texts, and any captured exception.
 */
using System;
using System.Diagnostics;

namespace Applets
{
    /// <summary>
    /// Because this is a struct, assigning it copies every field, so a held snapshot does not
    /// change when the source is updated later.
    /// </summary>
    public struct NorlavikDriveInfo
    {
        /// <summary>
        /// The backing field is hidden from debugger views, and the Exception property shows the
        /// same value instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Exception exception;
        public Exception Exception { get => exception; set => exception = value; }
        public double Position;
        public double ActualVelocity;
        public double DemandVelocity;
        public double DemandAcceleration;
        public int DemandNumberofWeightsPerSide;
        public double CurrentPhase1;
        public double CurrentPhase2;
        public double CurrentPhase3;
        public double RealForceMF31;
        public double TrackingErrorM2;
        public double i2t;
        public double ctemp;
        public double Target;
        public double getForce;
        public bool ForceMode;
        public bool Moving;
        public bool IsHomed;
        public bool IsPowerOn;
        public bool IsConnected;
        public int ErrorCode;
        public String ErrorText;
        public String Debug;
        public String IO;
        public bool AlarmMotor, ErrorMotor;
    }
}
