/*
 * Writes one recording as a text file. OpenFile creates the file and writes a header built from
 * the configuration, the application and the facility. Write appends data lines, converted to CSV
 * with the unit converter, or raw message lines, and Stop appends a stop record and closes the
 * file. Every access to the writer happens under lock(this), and writes made while no file is open
 * are dropped, so callers can write at any time.
 */
using System;
using System.IO;
using WeldaRel;
using WeldaRel.Formats;
using Formats = WeldaRel.Formats;
using DraleTra;
using SyvoVio;

namespace MfvMain
{
    public class MfvStream
    {
        private StreamWriter stream;
        private UnitConverter converter;

        public MfvStream(UnitConverter converter)
        {
            this.converter = converter;
        }

        public void Write(IDataLine dataLine)
        {
            if (dataLine == null) return;
            lock (this)
            {
                if (stream != null)
                {
                    Util.WriteCsvLine(stream, dataLine.Write(converter));
                }
            }
            Logger.I.WriteTrace($"Stream Write {dataLine}");
        }

        public void Write(DualMessage message)
        {
            if (message == null) return;
            var s = message.ToLine();
            lock (this)
            {
                if (stream != null)
                {
                    stream.WriteLine(s);
                }
            }
            Logger.I.WriteTrace($"Stream Write \"{s}\"");
        }

        public void OpenFile(DrsClientLib.PrepareInfo prepareInfo, FacilityInfo facilityInfo, DrsMainLib.IApp app,
                             MfvRecordConfig config)
        {
            string filename = prepareInfo.MainFilename;
            lock (this)
            {
                // Opening a new file while one is still open closes the old one without a stop
                // record and logs an error.
                if (stream != null)
                {
                    Logger.I.WriteError("MfvStream: file was not closed!");
                    CloseStream();
                }

                // false overwrites any existing file with the same name.
                stream = new StreamWriter(filename, false);
            }

            Logger.I.WriteDebug("MessageFileRecord.OpenFile \"{0}\"", filename);
            Write(new Formats.ProgramVersion5001_RSP
            {
                ProgramId = 45.88,
                Comment = "Evredor MFV",
                HeaderLineCount = 9,
                HeaderCount = 1,
                Version = app.Version.ToString(),
                GUID = Guid.NewGuid().ToString(),
            });
            Write(new Formats.PrimarySetupNames5002
            {
                Text1 = "MFV",
                Text2 = "",
                Text3 = config.SerialNumber,
                Text4 = ""
            });
            Write(new Formats.SecondarySetupNames5003
            {
                Text1 = Applets.App.DataBase.LoadString(Applets.App.Identity, "OperatorName", "Operator"),
                    Text2 = "",
                    Text3 = Path.GetFileNameWithoutExtension(filename),
                    Text4 = Path.GetExtension(filename).Substring(1),
                    Text5 = new DriveInfo(filename[0] + ":").VolumeLabel
            });
            Write(new Formats.Units5010()
            {
                SI = converter.Metric,
                    StationUnit = converter.StationUnit,
            });
            Write(new Formats.DateTime5011() {DateTime = DateTime.Now});
            // The calibration is truncated to an integer, and any direction other than 1 counts as
            // descending.
            Write(new Formats.Dmi5023() {CalibrationFigure = (int) app.DmiCalibration, Descending = app.DmiDirection != 1});
            Write(new Formats.DriverName5029() {DriverName = Applets.App.DataBase.LoadString(Applets.App.Identity, "DriverName", "Driver")});
            Write(new Formats.Facility5031() {Name = facilityInfo.Facility});
            Write(new Formats.Subsection5032()
            {
                Name = facilityInfo.Section,
                    Start = facilityInfo.Start,
                    Ending = facilityInfo.End,
            });

            // The header is flushed so it is on disk before any data lines arrive.
            Flush();
        }

        public void Stop(DrsClientLib.StopInfo stopInfo)
        {
            // Write takes the same lock again from inside it, which C# locks allow on the same
            // thread, so the stop record and the close happen with no other write in between. The
            // stop info must carry both start and stop locations.
            lock (this)
            {
                Logger.I.WriteDebug("MfvFileStream Stop {0:F3}m {1:F3}m", stopInfo.StartLocation.Station, stopInfo.StopLocation.Station);
                Write(new Formats.Stop5429
                      {
                          From = stopInfo.StartLocation.Station, To = stopInfo.StopLocation.Station
                      });
                CloseStream();
            }
        }

        /// <summary>
        /// Callers hold the lock. A null writer returns early, so repeated closes do no harm.
        /// </summary>
        private void CloseStream()
        {
            Logger.I.Write($"MfvStream CloseStream");
            if (stream == null) return;
            stream.Close();
            stream.Dispose();
            stream = null;
        }

        public void Flush()
        {
            lock (this)
            {
                if (stream != null)
                    stream.Flush();
            }
        }
    }
}
