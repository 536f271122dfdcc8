namespace Applets
{
    /// <summary>GPS data message</summary>
    public class GpsData : State
    {
        /// <summary>GPS erro flags (deprecated)</summary>
        public GpsFlags Flag = GpsFlags.Timeout;
        /// <summary>GPS status</summary>
        public GpsStatus Status = GpsStatus.NoNavigation;
        /// <summary>Universal time code = seconds past midnight GMT</summary>
        public double UniversalTimeCode = 0;
        /// <summary>Latitude in degrees</summary>
        public double Latitude = 0; 
        /// <summary>Longitude in degrees</summary>
        public double Longitude = 0;
        /// <summary>Number of satellites in fix</summary>
        public int SpaceVehicles = 0;
        /// <summary>Horizontal dilution of precision</summary>
        public double HDOP = 0;
        /// <summary>Altitude</summary>
        public NumericMeter Altitude = new NumericMeter();
        /// <summary>Age of correction</summary>
        public double Age = 0;
        /// <summary>ID of beacon received 0=no correction</summary>
        public int Beacon = 0;
        /// <summary>GPS corrected station</summary>
        public NumericStationHighResolution Station = new NumericStationHighResolution(0, double.MinValue, double.MaxValue, "");
        /// <summary>Direction of vehicle</summary>
        public int Direction = 0;
        /// <summary>Update state</summary>
        public override void Update(bool fake)
        {
            // The base update runs first, so News, DateTime and Live change even when the fix is
            // rejected below.
            base.Update(fake); 
			// A rejected fix leaves GpsMoveMinimum unchanged and adds nothing to the GPS buffer.
			if (Flag != GpsFlags.Ok) return;
            if (Status == GpsStatus.NoNavigation) return;
            if (HDOP > 4.0) return;
            // GpsMoveMinimum scales with HDOP. For example, HDOP 1.0 gives 0.0005 and HDOP 4.0
            // gives 0.002. Below 0.5 it is held at 0.00025, the same value HDOP 0.5 gives, so
            // there is no jump at the limit.
            if (HDOP < 0.5)
                // Reset to fixed lower limit
                Gps.GpsMoveMinimum = 0.00025;
            else
                Gps.GpsMoveMinimum = HDOP / 2000;  
            // The same gpsstruct field is refilled on every accepted update.
            gpsstruct.Station = Station.Default;
            gpsstruct.Direction = Direction;
            gpsstruct.UTC = UniversalTimeCode; gpsstruct.Latitude = Latitude; gpsstruct.Longitude = Longitude;
            gpsstruct.Altitude = Altitude.Default;

            // Only fixes with GpsOk, a navigation status and HDOP of at most 4.0 reach the buffer.
            Gps.GpsUpdateBuffer(gpsstruct);
        }
        /// <summary>Update state</summary>
        public override void Update() { Update(false); }

        /// <summary>Gps filter needs a structure for input</summary>
        GpsStruct gpsstruct = new GpsStruct();
    }
}
