namespace Applets
{
    /// <summary>
    /// What the program knows of the main application: vehicle, driver and operator (sent by
    /// Control with "SET VEHICLE/DRIVER/OPERATOR") and its recording state ("CTRL ...").
    /// </summary>
    public static class MainApplication
    {
        public static string VehicleIdentification = "";
        public static string DriverName = "";
        public static string OperatorName = "";
        public static bool StateChanged = false;
        public static bool OperatorNameChanged = false;
        public static States State = States.Idle;
    }
}
