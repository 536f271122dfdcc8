/*
 * Holds one set of sensor setup values in a single shared instance, I: geometry, on/off flags, IMU
 * settings, speed, offset, disk warning and licence code. Load reads each field from App.DataBase
 * under section "SetupParameters", and Save writes the same keys. MainStart calls Load before it
 * sets up speed limits and stations.
 */
namespace Applets
{
    public class SetupParameters
    {
        public NumericMilliMeter SensorDistance = new NumericMilliMeter(2000, 1000, 3000);
        public int PixelOverlap = 0;
        public double SensorAngle = 15.0;
        public double SensorElevationLeft = 860.0;
        public double SensorElevationRight = 860.0;
        public bool EnableAGC = true;
        public bool EnableAEC = false;
        public bool EnableAWC = true;
        public bool EnableIMU = true;
        public int ImuRange = 2;
        public string ImuLeftID = "";
        public string ImuRightID = "";

        /// <summary>
        /// FireControl uses this as the centre of a speed window. With a Default of 5, firing is
        /// turned off below 4 and on above 6, and in between the last setting stays. A value of 0
        /// or less always allows firing.
        /// </summary>
        public NumericVelocity SafeSpeed = new NumericVelocity(5, 0, 10);
        /// <summary>
        /// In metres. InitializeStations divides it by 1000 and signs it by DMI direction, so a
        /// Default of 6 gives SignedDmiOffsetKm 0.006 forward and -0.006 in reverse.
        /// </summary>
        public NumericMeter LongitudinalOffset = new NumericMeter(6, 0, 20);
        public int DiskSpaceWarning = 50;
        public string LicenseCode = "";

        private SetupParameters()
        {
        }

        public void Load()
        {
            // Numeric objects are passed without ref and keep their instance, while plain fields
            // use ref so that LoadPara can replace them.
            App.DataBase.LoadPara("SetupParameters", "SensorDistance", SensorDistance);
            App.DataBase.LoadPara("SetupParameters", "PixelOverlap", ref PixelOverlap);
            App.DataBase.LoadPara("SetupParameters", "SensorAngle", ref SensorAngle);
            App.DataBase.LoadPara("SetupParameters", "SensorElevationLeft", ref SensorElevationLeft);
            App.DataBase.LoadPara("SetupParameters", "SensorElevationRight", ref SensorElevationRight);
            App.DataBase.LoadPara("SetupParameters", "EnableAGC", ref EnableAGC);
            App.DataBase.LoadPara("SetupParameters", "EnableAEC", ref EnableAEC);
            App.DataBase.LoadPara("SetupParameters", "EnableAWC", ref EnableAWC);
            App.DataBase.LoadPara("SetupParameters", "EnableIMU", ref EnableIMU);
            App.DataBase.LoadPara("SetupParameters", "ImuRange", ref ImuRange);
            App.DataBase.LoadPara("SetupParameters", "ImuLeftID", ref ImuLeftID);
            App.DataBase.LoadPara("SetupParameters", "ImuRightID", ref ImuRightID);
            App.DataBase.LoadPara("SetupParameters", "SafeSpeed", SafeSpeed);
            App.DataBase.LoadPara("SetupParameters", "LongitudinalOffset", LongitudinalOffset);
            App.DataBase.LoadPara("SetupParameters", "DiskSpaceWarning", ref DiskSpaceWarning);
            App.DataBase.LoadPara("SetupParameters", "LicenseCode", ref LicenseCode);
        }

        public void Save()
        {
            App.DataBase.SavePara("SetupParameters", "SensorDistance", SensorDistance);
            App.DataBase.SavePara("SetupParameters", "PixelOverlap", PixelOverlap);
            App.DataBase.SavePara("SetupParameters", "SensorAngle", SensorAngle);
            App.DataBase.SavePara("SetupParameters", "SensorElevationLeft", SensorElevationLeft);
            App.DataBase.SavePara("SetupParameters", "SensorElevationRight", SensorElevationRight);
            App.DataBase.SavePara("SetupParameters", "EnableAGC", EnableAGC);
            App.DataBase.SavePara("SetupParameters", "EnableAEC", EnableAEC);
            App.DataBase.SavePara("SetupParameters", "EnableAWC", EnableAWC);
            App.DataBase.SavePara("SetupParameters", "EnableIMU", EnableIMU);
            App.DataBase.SavePara("SetupParameters", "ImuRange", ImuRange);
            App.DataBase.SavePara("SetupParameters", "ImuLeftID", ImuLeftID);
            App.DataBase.SavePara("SetupParameters", "ImuRightID", ImuRightID);
            App.DataBase.SavePara("SetupParameters", "SafeSpeed", SafeSpeed);
            App.DataBase.SavePara("SetupParameters", "LongitudinalOffset", LongitudinalOffset);
            App.DataBase.SavePara("SetupParameters", "DiskSpaceWarning", DiskSpaceWarning);
            App.DataBase.SavePara("SetupParameters", "LicenseCode", LicenseCode);
        }

        public static SetupParameters I = new SetupParameters();
    }
}
