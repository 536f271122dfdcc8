namespace Applets
{
    /// <summary>
    /// Abstraction over the motor drive, so the state machine can run against the real drive or a
    /// substitute.
    /// </summary>
    public interface INorlavikDrive
    {

        // Connect to drive.
        bool Connect(string ipAddress);

        void Close();
        void Poll();
        // Do the NORLAVIK Drive Homing
        void DoHoming();
        // Turn on power on the NORLAVIK Drive / Enable. This is usually done after Homing
        void PowerOn();
        // Turn off power on the NORLAVIK Drive / Disable.
        void PowerOff();
        // Move to a relative position [mm]
        void MoveTo(double pos);
        // Do Drop
        void DoDrop();
        // Do drop and setup next drop height
        void DoDropAndGoToNextDropHeight(int NextDropHeight);
        /// <summary>
        /// Drop heights are passed as whole numbers, while positions are passed as doubles in
        /// millimetres.
        /// </summary>
        void SetNewDropHeight(int DropHeight);
        void SetNewForceVariables(int DropHeight);
        void SetWeightsMass();
        int GetWeightsMass();
        //Returns current position [mm]
        double GetPosition();
        //Returns position in turns
        double GetPositionInTurns();
        //Returns current velocity [mm/ms]
        double GetVelocity();
        // Set Velocity
        void SetVelocity(double vel);
        // Set Acceleration
        void SetAcceleration(double acc);
        // Get NorlavikDriveInfo
        NorlavikDriveInfo GetNorlavikDriveInfo();

        // True if norlavik drive is still executing a command, e.g moving to a position or homing
        bool IsBusy();
        bool IsConnected();

        /// <summary>
        /// Homing offset and zero position are set separately from DoHoming, so callers choose when
        /// the reference is taken.
        /// </summary>
        void SetHomingOffset();
        void SetZero();
        void QuickStop(); // Sets quick stop on the drive
        void StartTrace(); // Start trace on the drive
        /// <summary>
        /// The session id passed here identifies the trace that StartTrace began.
        /// </summary>
        void StopTrace(string sessionId); // Stop trace on the drive
        /// <summary>
        /// Returns a flag after handling a drive exception; context describes the operation that
        /// failed.
        /// </summary>
        bool HandleDsaException(DriveException ex, string context);
        // Resets the error by clearing the fault and reconfiguring
        void ResetError();
    }
}
