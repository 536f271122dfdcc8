using System.Runtime.InteropServices;

namespace RptMain
{
    /// <summary>
    /// The thermocouple logger's driver (usbtc08.dll). Calls return 0 on failure; the reason is
    /// then read with TC08GetLastError.
    /// </summary>
    public static class PICODLL
    {
        /// <summary>
        /// The driver takes these as the numbers 0 and 1, so the order must not change.
        /// </summary>
        public enum MainsFrequency : short
        {
            USBTC08_MAINS_FIFTY_HERTZ,
            USBTC08_MAINS_SIXTY_HERTZ,
        }

        /// <summary>
        /// Passed as the numbers 0 to 3, so the order must not change.
        /// </summary>
        public enum TempUnit : short
        {
            USBTC08_UNITS_CENTIGRADE,
            USBTC08_UNITS_FAHRENHEIT,
            USBTC08_UNITS_KELVIN,
            USBTC08_UNITS_RANKINE,
        }

        [DllImport("usbtc08.dll", EntryPoint = "usb_tc08_open_unit")]
        public static extern short TC08OpenUnit();

        [DllImport("usbtc08.dll", EntryPoint = "usb_tc08_close_unit")]
        public static extern short TC08CloseUnit(short handle);

        [DllImport("usbtc08.dll", EntryPoint = "usb_tc08_set_mains")]
        public static extern short TC08SetMains(short handle, MainsFrequency sixtyHertz);

        [DllImport("usbtc08.dll", EntryPoint = "usb_tc08_get_last_error")]
        public static extern short TC08GetLastError(short handle);

        /// <summary>
        /// Ansi marshals the thermocouple type as a single byte character.
        /// </summary>
        [DllImport("usbtc08.dll", EntryPoint = "usb_tc08_set_channel", CharSet = CharSet.Ansi)]
        public static extern short TC08SetChannel(short handle, short channel, char tcType);

        /// <summary> temp gets the cold junction and channels 1-8 </summary>
        [DllImport("usbtc08.dll", EntryPoint = "usb_tc08_get_single")]
        public static extern unsafe short TC08GetSingle(short handle, float[] temp, short* overflowFlags, TempUnit units);
    }
}
