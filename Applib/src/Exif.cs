/*
 * Writes and reads GPS latitude, longitude and altitude in an image's EXIF metadata with WPF
 * imaging. WriteGpsTags loads the whole file into memory, clones the first frame's metadata,
 * stores each coordinate as three unsigned rationals built by GPSRational and the altitude as one
 * rational, then re-encodes the frame as JPEG at the original path. ReadGpsTags queries the same
 * tags and turns them back into decimal degrees and metres. Each rational is packed into one
 * ulong, with the denominator in the high 32 bits and the numerator in the low 32 bits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Applets
{
    public static class Exif
    {
        #region GPS Metadata Name Constants
        /// <summary>
        /// Queries for EXIF GPS tags 1 to 6 in the GPS sub-IFD: latitude and longitude, each with
        /// its reference letter, then altitude and its reference.
        /// </summary>
        private const string GPSLatitudeRefQuery = @"/app1/ifd/gps/subifd:{ulong=1}";
        private const string GPSLatitudeQuery = @"/app1/ifd/gps/subifd:{ulong=2}";
        private const string GPSLongitudeRefQuery = @"/app1/ifd/gps/subifd:{ulong=3}";
        private const string GPSLongitudeQuery = @"/app1/ifd/gps/subifd:{ulong=4}";
        private const string GPSAltitudeRefQuery = @"/app1/ifd/gps/subifd:{ulong=5}";
        private const string GPSAltitudeQuery = @"/app1/ifd/gps/subifd:{ulong=6}";
        #endregion

        /// <summary>
        /// Splits an angle into degrees, minutes and seconds, each held as a packed rational.
        /// </summary>
        public class GPSRational
        {
            /// <summary>
            /// The sign is dropped by Math.Abs, and the N/S or E/W reference tag carries it
            /// instead. For example, 10.125 gives 10/1 degrees and 7/1 minutes, with about 30
            /// seconds stored as roughly 3000000/100000.
            /// </summary>
            public GPSRational(double angleInDeg)
            {

                uint degreeDecim = 1;
                uint minuteDecim = 1;
                // Degrees and minutes are whole numbers over 1, while seconds keep five decimal
                // places through the 100000 denominator.
                uint secondDecim = 100000;

                // abs the value
                double dmsDouble = Math.Abs(angleInDeg);

                // floor to get the degrees
                uint gpsDegrees = (uint)dmsDouble;

                dmsDouble = dmsDouble - gpsDegrees;

                // Get the minutes
                uint gpsMinutes = (uint)(dmsDouble * 60.0 * minuteDecim);

                dmsDouble = dmsDouble - (gpsMinutes / 60.0) / minuteDecim;

                // Get the seconds
                uint gpsSeconds = (uint)(dmsDouble * 3600.0 * secondDecim);

                _degrees = createUnsignedRational(gpsDegrees, degreeDecim);    // Tiff rational number is (first)/(second).
                _minutes = createUnsignedRational(gpsMinutes, minuteDecim);    // Tiff rational number is (first)/(second).
                _seconds = createUnsignedRational(gpsSeconds, secondDecim);    // Tiff rational number is (first)/(second).

                // Kept in degrees, minutes, seconds order because that is the array layout written
                // to the GPS tag.
                this.ulongs = new ulong[3] { _degrees, _minutes, _seconds };
            }

            /// <summary>
            /// Rebuilds an angle from a tag value read back from a file. The array must hold at
            /// least three packed rationals, in degrees, minutes, seconds order.
            /// </summary>
            public GPSRational(ulong[] _ulongs)
            {
                _degrees = _ulongs[0];
                _minutes = _ulongs[1];
                _seconds = _ulongs[2];
            }

            public ulong _degrees;
            public ulong _minutes;
            public ulong _seconds;


            public ulong[] ulongs;
        }

        public static bool WriteGpsTags(bool Test, bool SaveCopy, string FileName, double Latitude, double Longitude, double Altitude)
        {
            string NewGPSFile = FileName;

            // With SaveCopy, the original is renamed to the name plus "_copy" and read from there,
            // while the new image is written under the original name. If the rename fails, for
            // example because the copy already exists, the method returns false before writing
            // anything.
            if (SaveCopy)
            {
                NewGPSFile = FileName + "_copy";

                try
                {
                    System.IO.File.Move(FileName, NewGPSFile);
                }
                catch
                {
                    return false;
                }
            }
            BitmapCreateOptions createOptions = BitmapCreateOptions.PreservePixelFormat | BitmapCreateOptions.IgnoreColorProfile;

            uint PaddingLength = 2048;

            //HACK: bringing the file content into a memory stream for hacking around a GDI+ lock leak
            using (var mmstream = new MemoryStream())
            {
                // Fill the memory stream
                using (Stream filestream = System.IO.File.Open(NewGPSFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    filestream.CopyTo(mmstream);
                    mmstream.Position = 0;
                }

                // With BitmapCacheOption.None the decoder reads lazily from mmstream, so decoding
                // and saving both stay inside this using block.
                BitmapDecoder decoder = BitmapDecoder.Create(mmstream, createOptions, BitmapCacheOption.None);

                JpegBitmapEncoder encoder = new JpegBitmapEncoder();

                if (decoder.Frames[0] != null && decoder.Frames[0].Metadata != null)
                {
                    // Metadata coming from a decoder is frozen, so a modifiable clone receives the
                    // new queries.
                    var GPSMetadata = (BitmapMetadata)decoder.Frames[0].Metadata.Clone();

                    // Reserves 2048 bytes of padding in the IFD, EXIF and XMP blocks, leaving room
                    // for the added tags.
                    GPSMetadata.SetQuery("/app1/ifd/PaddingSchema:Padding", PaddingLength);

                    GPSMetadata.SetQuery("/app1/ifd/exif/PaddingSchema:Padding", PaddingLength);
                    GPSMetadata.SetQuery("/xmp/PaddingSchema:Padding", PaddingLength);

                    var lattitude = new GPSRational(Latitude);
                    var longitude = new GPSRational(Longitude);

                    // Now set the Image GPS Location.
                    GPSMetadata.SetQuery(GPSLatitudeQuery, lattitude.ulongs);
                    GPSMetadata.SetQuery(GPSLongitudeQuery, longitude.ulongs);

                    // A value of exactly zero gets "S" here, and "W" for longitude below.
                    if (Latitude > 0)
                        GPSMetadata.SetQuery(GPSLatitudeRefQuery, "N");
                    else
                        GPSMetadata.SetQuery(GPSLatitudeRefQuery, "S");

                    if (Longitude > 0)
                        GPSMetadata.SetQuery(GPSLongitudeRefQuery, "E");
                    else
                        GPSMetadata.SetQuery(GPSLongitudeRefQuery, "W");

                    // Altitude is truncated to tenths of a metre, so 123.45 is stored as 1234/10
                    // and reads back as 123.4.
                    ulong ualtitudeMeters = createUnsignedRational((uint)(Altitude*10), 10);

                    GPSMetadata.SetQuery(GPSAltitudeQuery, ualtitudeMeters);

                    // The re-encoded frame keeps the source pixels, thumbnail and color contexts
                    // together with the new metadata.
                    encoder.Frames.Add(BitmapFrame.Create(decoder.Frames[0],
                        decoder.Frames[0].Thumbnail,
                        GPSMetadata, decoder.Frames[0].ColorContexts));
                }

                // FileMode.Create truncates an existing file, so the output replaces the original
                // content at that path.
                using (Stream fileRW = System.IO.File.Open(FileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
                {
                    encoder.Save(fileRW);

                    fileRW.Close();
                }
            
                #region Read Test
                // Proves that GPS has been written
                if (Test == false) return true;

                using (Stream fileRW = System.IO.File.Open(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    BitmapDecoder tempdecoder2 = BitmapDecoder.Create(fileRW, BitmapCreateOptions.None, BitmapCacheOption.Default);

                    BitmapMetadata test = (BitmapMetadata)tempdecoder2.Frames[0].Metadata.Clone();

                    var gpsa = (ulong[])test.GetQuery(GPSLatitudeQuery);
                    var gpsb = (ulong[])test.GetQuery(GPSLongitudeQuery);

                    var Lat = (string)test.GetQuery(GPSLatitudeRefQuery);
                    var lon = (string)test.GetQuery(GPSLongitudeRefQuery);

                    var alt = (ulong)test.GetQuery(GPSAltitudeQuery);

                    var lat1 = new GPSRational(gpsa);
                    var long1 = new GPSRational(gpsb);

                    var al2 = parseUnsignedRational(alt);
                }
                #endregion
            }

            return true;
        }

        /// <summary>
        /// Returns false only for a missing file. The casts expect all GPS tags to be present, and
        /// the returned latitude and longitude are magnitudes without the reference sign.
        /// </summary>
        public static bool ReadGpsTags(string FileName, ref double Latitude, ref double Longitude, ref double Altitude)
        {
            if (System.IO.File.Exists(FileName) == false) return false;

            using (Stream fileRW = System.IO.File.Open(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                BitmapDecoder tempdecoder2 = BitmapDecoder.Create(fileRW, BitmapCreateOptions.None, BitmapCacheOption.Default);

                BitmapMetadata test = (BitmapMetadata)tempdecoder2.Frames[0].Metadata.Clone();


                var gpslat = (ulong[])test.GetQuery(GPSLatitudeQuery);
                var gpslong = (ulong[])test.GetQuery(GPSLongitudeQuery);

                var latRef = (string)test.GetQuery(GPSLatitudeRefQuery);
                var lonRef = (string)test.GetQuery(GPSLongitudeRefQuery);

                var alt = (ulong)test.GetQuery(GPSAltitudeQuery);

                var lat1 = new GPSRational(gpslat);
                Latitude = parseUnsignedAngle(lat1);

                var long1 = new GPSRational(gpslong);
                Longitude = parseUnsignedAngle(long1);

                Altitude = parseUnsignedRational(alt);
            }

            return true;
        }

        #region Translation Methods


        #region ulongs

        /// <summary>
        /// Reverses createUnsignedRational. For example, (10 &lt;&lt; 32) + 1234 gives 1234 / 10 =
        /// 123.4. Because this is double division, a zero denominator gives infinity, or NaN when
        /// the numerator is also zero.
        /// </summary>
        private static double parseUnsignedRational(ulong exifValue)
        {
            uint unumer = (uint)(exifValue & 0xFFFFFFFF);
            uint udenom = (uint)((exifValue & 0xFFFFFFFF00000000) >> 32);
            return (double)unumer / (double)udenom;
        }

        /// <summary>
        /// For example, 30 over 1 becomes (1 &lt;&lt; 32) + 30.
        /// </summary>
        private static ulong createUnsignedRational(uint numerator, uint denominator)
        {
            //Build a long that is mirrored,
            //it be written to memory backwards.
            ulong exifValue = ((ulong)denominator << 32) + numerator;
            return exifValue;
        }

        private static double parseUnsignedAngle(GPSRational gps)
        {
            // For example, 10/1, 7/1 and 3000000/100000 give 10 + 7/60 + 30/3600 = 10.125.
            return parseUnsignedRational(gps._degrees) + (parseUnsignedRational(gps._minutes) / 60.0) + (parseUnsignedRational(gps._seconds) / 3600.0);
        }

        #endregion

        #region longs

        private static double parseSignedRational(long exifValue)
        {
            // Shifting left and then arithmetically right by 32 sign-extends the low 32 bits, so a
            // stored negative numerator stays negative.
            int numerator = (int)(exifValue << 32 >> 32);
            uint denominator = (uint)((exifValue & -4294967296) >> 32);
            return (double)numerator / (double)denominator;
        }

        private static long createSignedRational(int numerator, uint denominator)
        {
            //Create a signed ulonginteger that would be 
            //displeyed ad the proper value if written to memory.
            long exifValue = denominator + numerator;
            return exifValue;
        }
        #endregion

        #endregion
    }
}
