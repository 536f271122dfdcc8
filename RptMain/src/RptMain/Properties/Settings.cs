using System.Configuration;
using System.Drawing;

namespace RptMain.Properties
{
    /// <summary>
    /// The main window's place and size and the height of its button panel, kept per user.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized makes reads and writes of the settings thread-safe.
        /// </summary>
        static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public Point Location
        {
            get { return (Point)this["Location"]; }
            set { this["Location"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public Size Size
        {
            get { return (Size)this["Size"]; }
            set { this["Size"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Splitter
        {
            get { return (int)this["Splitter"]; }
            set { this["Splitter"] = value; }
        }
    }
}
