/*
 * Holds one sensor reading (alignment, temperature, acceleration, counters, sync flag and value,
 * timestamp) and converts it to and from a comma-separated line. ToCsvString and Write both emit
 * fields in the order of ToCsvHeaderString, with the timestamp last. ToCsvString pads fields to
 * fixed widths with invariant-culture formatting, while Write uses no alignment widths.
 * FromCsvLine reads the same order back into a new object.
 */
using SyvoVio;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TalmeTo
{
    public class EuclidCsvData : ICsvData<EuclidCsvData>
    {
        /// <summary>
        /// This is Int64.MinValue when the parsed line had no twelfth field.
        /// </summary>
        public Int64 Timestamp { get; set; }
        public Int32 SensorID { get; set; }
        public double AlignX { get; set; }
        public double AlignY { get; set; }
        public double Temperature { get; set; }
        public double AccelX { get; set; }
        public double AccelY { get; set; }
        public double AccelZ { get; set; }
        public UInt32 Count { get; set; }
        public UInt32 Status { get; set; }
        public bool SyncBit { get; set; }
        /// <summary>
        /// Kept as text and written into the line as it is.
        /// </summary>
        public string SyncValue { get; set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "EuclidCsvData {0}ms {1} {2}", Timestamp, SyncBit, SyncValue);
        }

        public static string ToCsvHeaderString()
        {
            return "sensorID,alignX,alignY,temperature,accX,accY,accZ,count,status,sync,syncValue,timestamp";
        }

        public List<string> ToCsvHeader()
        {
            return ToCsvHeaderString().Split(',').ToList();
        }

        public List<string> ToCsvLine()
        {
            return ToCsvString().Split(',').ToList();
        }

        public string ToCsvString()
        {
            // Alignment widths pad fields with leading spaces, so ToCsvLine can yield fields that
            // start with spaces. The integer parsers in FromCsvLine accept surrounding whitespace
            // by default.
            return string.Format(CultureInfo.InvariantCulture, @"{0},{1,10},{2,10},{3,10:F2},{4,12},{5,12},{6,12},{7,6},{8,6},{9},{10},{11,8}",
                                 SensorID, AlignX, AlignY, Temperature, AccelX, AccelY, AccelZ, Count, Status, SyncBit ? 1 : 0, SyncValue, Timestamp);
        }

        /// <summary>
        /// Writes one line in header order, numbers with a decimal point. Temperature gets two
        /// decimals and the sync bit is written as 1 or 0. Only the timestamp ends the line.
        /// </summary>
        public void Write(System.IO.StreamWriter writer)
        {
            writer.Write(SensorID);
            writer.Write(',');
            writer.Write(AlignX.DoubleToString());
            writer.Write(',');
            writer.Write(AlignY.DoubleToString());
            writer.Write(',');
            writer.Write(Temperature.ToString("F2", CultureInfo.InvariantCulture));
            writer.Write(',');
            writer.Write(AccelX.DoubleToString());
            writer.Write(',');
            writer.Write(AccelY.DoubleToString());
            writer.Write(',');
            writer.Write(AccelZ.DoubleToString());
            writer.Write(',');
            writer.Write(Count);
            writer.Write(',');
            writer.Write(Status);
            writer.Write(',');
            writer.Write(SyncBit ? 1 : 0);
            writer.Write(',');
            writer.Write(SyncValue);
            writer.Write(',');
            writer.WriteLine(Timestamp);
        }

        /// <summary>
        /// Returns a new object and leaves this one unchanged. Fields are found by position in
        /// header order, so a line needs at least eleven fields, and SyncValue must hold no comma
        /// for the positions to line up.
        /// </summary>
        public EuclidCsvData FromCsvLine(string line)
        {
            var fields = line.Split(',');
            EuclidCsvData data = new EuclidCsvData();
            data.SensorID = int.Parse(fields[0]);
            data.AlignX = SyvoVio.Util.ToDouble(fields[1]);
            data.AlignY = SyvoVio.Util.ToDouble(fields[2]);
            data.Temperature = SyvoVio.Util.ToDouble(fields[3]);
            data.AccelX = SyvoVio.Util.ToDouble(fields[4]);
            data.AccelY = SyvoVio.Util.ToDouble(fields[5]);
            data.AccelZ = SyvoVio.Util.ToDouble(fields[6]);
            data.Count = uint.Parse(fields[7]);
            data.Status = uint.Parse(fields[8]);
            // Any positive number counts as set; zero or a negative number clears it.
            data.SyncBit = int.Parse(fields[9]) > 0;
            data.SyncValue = fields[10];
            // Lines without a timestamp field get Int64.MinValue instead.
            if (fields.Length > 11)
                data.Timestamp = Int64.Parse(fields[11]);
            else
                data.Timestamp = Int64.MinValue;

            return data;
        }
    }
}
