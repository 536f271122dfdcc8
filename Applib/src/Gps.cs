using System;
using SyvoVio;

namespace Applets {

    public static class Gps {
        private static int GpsBufferHead = -1;
        private static int GpsBufferTail = -1;
        private const  int GpsBuffersize = 100;
        private const  int GpsBufferMax = GpsBuffersize -1;
        public static double GpsMoveMinimum = 0.0005;
        private static GpsStruct[] GpsHistory = new GpsStruct[GpsBuffersize];
        private static int Direction = 0;
        // Converts degrees to radian
        private static double DegToRad = (Math.PI / 180);
        // Converts radian to degrees
        private static double RadToDeg = 180 / Math.PI;
        /// <summary> This method will be called every get new point from Gps </summary>
        /// <remarks>It will do the following:
        /// 1. Not add identical points to buffer
        /// 2. Keep a buffer against out-of-order events
        /// </remarks>
        /// <param name="gps"></param>
        public static void GpsUpdateBuffer(GpsStruct gps) {
            // Calculate current direction
            Direction = gps.Direction;
            // The first point starts the buffer with head and tail on slot 0.
            if (GpsBufferHead == -1) {
                GpsBufferHead = 0;
                GpsBufferTail = 0;
            }
            else {
                // Check if this point is identical to the head pos, don't add it then
                if (Math.Abs(gps.Station - GpsHistory[GpsBufferHead].Station) < GpsMoveMinimum)  {
                    return;
                }
                // It it is behind the HEAD set buffer tab
                if (Direction*gps.Station < Direction*GpsHistory[GpsBufferHead].Station) {
                    GpsBufferTail = GpsBufferHead;
                }
                GpsBufferHead++;
                if (GpsBufferHead > GpsBufferMax) {
                    GpsBufferHead = 0;
                }
                // When the head catches up with the tail the oldest slot is overwritten, so the
                // tail moves forward to keep at most 100 slots in use.
                if (GpsBufferHead == GpsBufferTail) {
                    GpsBufferTail++;
                    if (GpsBufferTail > GpsBufferMax) {
                        GpsBufferTail = 0;
                    }
                }
            }
            
            GpsHistory[GpsBufferHead].Station = gps.Station;
            GpsHistory[GpsBufferHead].Direction = gps.Direction;
            GpsHistory[GpsBufferHead].UTC = gps.UTC;
            GpsHistory[GpsBufferHead].Latitude = gps.Latitude;
            GpsHistory[GpsBufferHead].Longitude = gps.Longitude;
            GpsHistory[GpsBufferHead].Altitude = gps.Altitude;
            Logger.I.WriteTrace("GpsUpdateBuffer Head:{0} Tail:{1} Stn:{2} Dir:{3}", GpsBufferHead, GpsBufferTail, gps.Station, gps.Direction);
            
        }

        private static void GpsInvalidateHistory() {
            GpsBufferHead = -1;
            GpsBufferTail = -1;
            for (int x = 0; x < GpsBuffersize; x++) {
                // NaN marks a slot as empty, so GpsAdjustHistory skips it.
                GpsHistory[x].Station = double.NaN;
            }
        }
        public static void GpsAdjustHistory(double change, int dir) {
            // With no history or an unknown shift the stored stations can't be mapped, so the
            // buffer is cleared.
            if ( (GpsBufferHead == -1) || (double.IsNaN(change))) {
                Direction = dir;
                GpsInvalidateHistory();
                return;
            }
            // A zero shift with an unchanged direction leaves every stored station valid.
            if ((change == 0) && (dir == Direction)) {
                return;
            }
            Logger.I.WriteTrace("GpsAdjustHistory Change:{0} Dir:{1}", change, dir);
            bool reverse = (dir != Direction);
            Direction = dir;
            for (int x = 0; x < GpsBuffersize; x++) {
                double old = GpsHistory[x].Station;
                if (!double.IsNaN(old)) {
                    if (reverse) {
                        // On a direction change stations are mirrored as well as shifted, so
                        // Direction*Station keeps the same order. Example: old 10, change 2 gives
                        // -12.
                        GpsHistory[x].Station = -old - change;
                    }
                    else {
                        GpsHistory[x].Station = old + change;
                    }
                    Logger.I.WriteTrace("GpsAdjustHistory Index:{0} Old:{1} Stn:{2}", x, old, GpsHistory[x].Station);
                }
            }
        }
        public static bool GpsQuery(ref GpsStruct GpsPoint) {
            // No points recorded
            if (GpsBufferHead == -1) {
                return false;
            }
            // Only one point recorded or stn within minimum from head stn
            double stn = GpsPoint.Station;
            // A station within 0.0001 of the head returns the head fix as it is, with no
            // interpolation.
            if (Math.Abs(stn - GpsHistory[GpsBufferHead].Station) < 0.0001) {
                GpsGetPoint(GpsBufferHead, ref GpsPoint);
                return true;
            }
            // head == tail mgeans actually only one memory slot in use
            if (GpsBufferHead == GpsBufferTail) {
                return false;
            }
            // Search for mid point, often the head i.e speedy
            int mid = GpsBufferHead ;
            // Walks back from the head towards the tail while the stored station lies beyond stn
            // in the current direction, so mid ends on the first slot at or before stn.
            while ((Direction * GpsHistory[mid].Station > Direction * stn)) {
                mid--;  // Going towards tail as long as higher stn

                // Wrap around
                if (mid == -1) {
                    mid = GpsBufferMax;
                }
                // Also stop at tail
                if (mid == GpsBufferTail) {
                    break;
                }
                // Lap around - will give high error 
                if (mid == GpsBufferHead ){
                    mid = GpsBufferTail ;
                    break;
                }
            }
            int low;
            // Now mid is the lower bound for the interpolation
            if (mid == GpsBufferHead) {
                low = GpsBufferHead;
                mid = low - 1;
                if (mid < 0) {
                    mid = GpsBufferMax;
                }
            }
            else {
                low = mid + 1;
                if (low > GpsBufferMax) {
                    low = 0;
                }
            }
            // Now do linear interpolation

            GpsGetInterpol(stn,mid,low,ref GpsPoint);
            return true;
        }
        private static void GpsGetPoint (int slot, ref GpsStruct GpsPoint)
        {
            GpsPoint.UTC = GpsHistory[slot].UTC;
            GpsPoint.Latitude = GpsHistory[slot].Latitude;
            GpsPoint.Longitude = GpsHistory[slot].Longitude;
            GpsPoint.Altitude = GpsHistory[slot].Altitude;
        }
        private static void GpsGetInterpol(double stn, int x1, int x2, ref  GpsStruct GpsPoint)
        {
            double s1 = GpsHistory[x1].Station;
            double s2 = GpsHistory[x2].Station;
            GpsStruct gpsp1 = new GpsStruct();
            GpsStruct gpsp2 = new GpsStruct();
            GpsGetPoint(x1, ref gpsp1);
            GpsGetPoint(x2, ref gpsp2);

            // The time is taken from the second point and is not interpolated.
            GpsPoint.UTC = gpsp2.UTC;
            GpsPoint.Latitude = Interpolation(s1, s2, stn, gpsp1.Latitude, gpsp2.Latitude);
            GpsPoint.Longitude = Interpolation(s1, s2, stn, gpsp1.Longitude, gpsp2.Longitude);
            GpsPoint.Altitude = Interpolation(s1, s2, stn, gpsp1.Altitude, gpsp2.Altitude);
        }
   /// <summary>
   /// x [x1;x2] -> return y [y1;y2]
   ///  y = m*x + b
   ///  m = (y2 - y1)/(x2 -x1)
   ///  b = y1 - m * x1
   /// </summary>
   /// <param name="x1"></param>
   /// <param name="x2"></param>
   /// <param name="x"></param>
   /// <param name="y1"></param>
   /// <param name="y2"></param>
   /// <returns></returns>
        private static double Interpolation(double x1, double x2, double x, double y1, double y2) {
            // Two equal stations would make the slope divide by zero; the nearer end is returned,
            // or the average when x lies between them.
            if (Math.Abs(x2-x1) < 0.00000001) {
                if (x > x2) {
                    return y2;
                }
                if (x < x1) {
                    return y1;
                }
                return (y1 + y2) / 2;
            }
            double a;
            try {
                double m = (y2 - y1) / (x2 - x1);
                double b = y1 - m * x1;
                a = m * x + b;
            }
            catch {
                a = double.NaN;
            }
            return a;
        }
        /// <summary>
        ///  Calculates distance between two coordinates
        /// </summary>
        /// <param name="Lat1"></param>
        /// <param name="Long1"></param>
        /// <param name="Lat2"></param>
        /// <param name="Long2"></param>
        /// <returns></returns>
        public static double GpsDistance(double Lat1, double Long1, double Lat2, double Long2) {
            double d = double.MinValue;
            double lt1 = Lat1 * DegToRad;
            double Lo1 = Long1 * DegToRad;
            double lt2 = Lat2 * DegToRad;
            double Lo2 = Long2 * DegToRad;
            double dLo = Lo2 - Lo1;
            double dLt = lt2 - lt1;

            // Haversine formula; the result is in km. Example: 1 degree of latitude gives 6376.5 *
            // 0.017453, about 111.3 km.
            double a = Math.Pow(Math.Sin(dLt / 2), 2) + Math.Cos(lt1) * Math.Cos(lt2) * Math.Pow(Math.Sin(dLo / 2), 2);
            double c = 2 * Math.Asin(Math.Sqrt(a));
            // Earth radius 6376.5 km
            d = 6376.5 * c; 

            return d;
        }
        public static double GpsHeading(double Lat1, double Long1, double Lat2, double Long2)
        {
            double L1 = Lat1 * DegToRad;
            double L2 = Long1 * DegToRad;
            double M1 = Lat2 * DegToRad;
            double M2 = Long2 * DegToRad;
            double dL = M2 - L2;

            double a = Math.Sin(dL) * Math.Cos(M1);
            double b = Math.Cos(L1) * Math.Sin(M1) - Math.Sin(L1) * Math.Cos(M1) * Math.Cos(dL);
            // Atan2 gives -180 to 180 degrees clockwise from north, not 0 to 360.
            double rad = Math.Atan2(a, b);
            return rad * RadToDeg;
        }
    }
}
