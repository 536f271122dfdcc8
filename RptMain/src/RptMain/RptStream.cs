using System;
using System.IO;
using DraleTra;
using DrsClientLib;
using SyvoVio;
using TalmeTo;
using WeldaRel;
using WeldaRel.Formats;

namespace RptMain
{
    /// <summary>
    /// The .rpt file of a recording: RSP-style CSV lines, a header of nine lines written when the
    /// file is opened, then the data lines, and a 5429 line when it is stopped. Lines written while
    /// no file is open are dropped.
    /// </summary>
    public class RptStream
    {
        StreamWriter stream;
        UnitConverter converter;

        /// <summary>
        /// converter formats the values of every line written, header lines included.
        /// </summary>
        public RptStream(UnitConverter converter)
        {
            this.converter = converter;
        }

        public void Write(IDataLine dataLine)
        {
            if (dataLine == null) return;
            lock (this)
            {
                if (stream != null)
                    Util.WriteCsvLine(stream, dataLine.Write(converter));
            }
            // Logged even when no file is open and the line was dropped.
            Logger.I.WriteTrace($"Stream Write {dataLine}");
        }

        public void OpenFile(PrepareInfo prepareInfo, FacilityInfo facilityInfo, Version version, RptRecordConfig config)
        {
            string filename = prepareInfo.MainFilename;
            lock (this)
            {
                if (stream != null)
                {
                    Logger.I.WriteError("RptStream: file was not closed!");
                    // The earlier file is closed without its 5429 stop line.
                    CloseStream();
                }
                // false overwrites any file of the same name.
                stream = new StreamWriter(filename, false);
            }

            Logger.I.WriteDebug("RptStream.OpenFile \"{0}\"", filename);
            // HeaderLineCount must match the nine header lines written from here through 5032;
            // adding or removing one means changing it.
            Write(new ProgramVersion5001_RSP
            {
                ProgramId = 45.88,
                Comment = "Evredor RPT",
                HeaderLineCount = 9,
                HeaderCount = 1,
                Version = version.ToString(),
                GUID = Guid.NewGuid().ToString(),
            });
            Write(new PrimarySetupNames5002 { Text1 = "RPT", Text2 = "", Text3 = config.SerialNumber, Text4 = "" });
            // Text4 is the extension without its dot; a filename with no extension makes
            // Substring(1) throw.
            Write(new SecondarySetupNames5003
            {
                Text1 = config.RptOptions.Operator ?? "",
                Text2 = "",
                Text3 = Path.GetFileNameWithoutExtension(filename),
                Text4 = Path.GetExtension(filename).Substring(1),
                Text5 = ""
            });
            Write(new Units5010 { SI = converter.Metric, StationUnit = converter.StationUnit });
            Write(new DateTime5011 { DateTime = DateTime.Now });
            // Rounded 1000 / MeterPerEncoderTicks, e.g. 0.004 m per tick gives 250; zero or
            // negative gives 0.
            Write(new Dmi5023 { CalibrationFigure = config.MeterPerEncoderTicks > 0 ? (int)Math.Round(1000 / config.MeterPerEncoderTicks) : 0, Descending = false });
            Write(new DriverName5029 { DriverName = config.RptOptions.Driver ?? "" });
            Write(new Facility5031 { Name = facilityInfo.Facility });
            Write(new Subsection5032 { Name = facilityInfo.Section, Start = facilityInfo.Start, Ending = facilityInfo.End });
            // The header reaches the file before any data line.
            Flush();
        }

        public void Stop(StopInfo stopInfo)
        {
            lock (this)
            {
                // With no open file, Stop writes nothing.
                if (stream == null) return;
                Logger.I.WriteDebug("RptStream Stop {0:F3}m {1:F3}m", stopInfo.StartLocation.Station, stopInfo.StopLocation.Station);
                // Write takes the same lock again; Monitor locks are reentrant, so this does not
                // block.
                Write(new Stop5429 { From = stopInfo.StartLocation.Station, To = stopInfo.StopLocation.Station });
                CloseStream();
            }
        }

        void CloseStream()
        {
            Logger.I.Write("RptStream CloseStream");
            stream.Close();
            stream = null;
        }

        public void Flush()
        {
            lock (this)
            {
                stream?.Flush();
            }
        }
    }
}
