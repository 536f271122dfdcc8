namespace Applets
{
    /// <summary>
    /// The equipment this program runs: serial number (the name of its equipment database), the
    /// system type that follows from it, the encoder port and the program's own status.
    /// </summary>
    public static class Equipment
    {
        public static Status Status = Status.Idle;
        public static bool StatusChanged = false;
        public static int ComPort = -1;
        public static SystemType SystemType = SystemType.Undefined;
        public static string SerialNumber = "";
        /// <summary>The system as Control names it in "SET SYSTEM"</summary>
        public static string SystemToken = "";
        public static int Brand = (int)EquipmentType.None;
    }
}
