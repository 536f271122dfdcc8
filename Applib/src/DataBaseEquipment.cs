using System;

namespace Applets
{
    /// <summary>
    /// The device records of the equipment (C:\Evredor\&lt;program&gt;\MDB\&lt;serial&gt;.MDB) and
    /// of the vehicle (C:\Evredor\Elements\MDB\Vehicle &lt;name&gt;.mdb). A device keeps its
    /// fields in the section named by its table name; a Read returns false when the database holds
    /// no record of the device yet.
    /// </summary>
    public class DataBaseEquipment : DataBaseApp
    {
        /// <summary>Folder of the program whose equipment the serial number names</summary>
        public static string EquipmentFolder(string serial)
        {
            // Any system type not listed uses the Elements folder.
            switch (Command.SystemTypeOf(serial))
            {
                case SystemType.Fwd: return "FwdWin";
                case SystemType.Rsp: return "RspWin";
                case SystemType.Survey: return "Survey";
                default: return "Elements";
            }
        }

        /// <summary>
        /// The current file is closed first. A missing file gives false and is never created here.
        /// </summary>
        private bool OpenFile(string file)
        {
            Close();
            DDBName = "";
            MDBName = SyvoVio.Util.LocalPath(file);
            if (!System.IO.File.Exists(MDBName))
                return false;
            return Open();
        }

        public bool OpenEquipmentMdb()
        {
            return OpenEquipmentMdb(Equipment.SerialNumber);
        }

        public bool OpenEquipmentMdb(string serial)
        {
            // An empty serial returns false and leaves the open file as it was.
            if (string.IsNullOrEmpty(serial))
                return false;
            // The folder is fixed, not App.BaseDirectory: serial S of an Fwd system opens
            // C:\Evredor\FwdWin\MDB\S.MDB.
            return OpenFile(@"C:\Evredor\" + EquipmentFolder(serial) + @"\MDB\" + serial + ".MDB");
        }

        public bool OpenVehicleMdb()
        {
            // No vehicle name returns false without closing the open file.
            if (string.IsNullOrEmpty(MainApplication.VehicleIdentification))
                return false;
            return OpenFile(App.BaseDirectory + @"\MDB\Vehicle " + MainApplication.VehicleIdentification + ".mdb");
        }

        /// <summary>
        /// A device with no stored section gives false and keeps all its fields.
        /// </summary>
        private bool ReadBase(BaseDevice device, bool log)
        {
            if (!Contains(device.TableName))
                return false;
            LoadPara(device.TableName, "DateTime", ref device.DateAndTime);
            LoadPara(device.TableName, "Editor", device.Editor);
            LoadPara(device.TableName, "Model", device.Model);
            LoadPara(device.TableName, "SerialNumber", device.SerialNumber);
            LoadPara(device.TableName, "VehicleMounted", ref device.VehicleMounted);
            device.Type = LoadInt(device.TableName, "Type", device.Type);
            if (log)
                SyvoVio.Logger.I.Write("{0} {1} read from {2}", device.TableName, device.SerialNumber, MDBName);
            return true;
        }

        private void WriteBase(BaseDevice device)
        {
            // The key names must match those read by ReadBase.
            SavePara(device.TableName, "DateTime", device.DateAndTime);
            SavePara(device.TableName, "Editor", device.Editor);
            SavePara(device.TableName, "Model", device.Model);
            SavePara(device.TableName, "SerialNumber", device.SerialNumber);
            SavePara(device.TableName, "VehicleMounted", device.VehicleMounted);
            SavePara(device.TableName, "Type", device.Type);
        }

        public bool ReadDmi(DmiDevice dmi, bool log)
        {
            if (!ReadBase(dmi, log))
                return false;
            LoadPara(dmi.TableName, "Calibration", ref dmi.Calibration);
            LoadPara(dmi.TableName, "RawCalibration", ref dmi.RawCalibration);
            LoadPara(dmi.TableName, "CalibrationLength", dmi.CalibrationLength);
            LoadPara(dmi.TableName, "DirectionFlip", ref dmi.DirectionFlip);
            LoadPara(dmi.TableName, "PulsesPerRevolution", ref dmi.PulsesPerRevolution);
            LoadPara(dmi.TableName, "TireDiameter", dmi.TireDiameter);
            // Set after every successful read, even when no calibration key was stored.
            dmi.CalibrationReceived = true;
            return true;
        }

        public bool WriteDmi(DmiDevice dmi)
        {
            WriteBase(dmi);
            SavePara(dmi.TableName, "Calibration", dmi.Calibration);
            SavePara(dmi.TableName, "RawCalibration", dmi.RawCalibration);
            SavePara(dmi.TableName, "CalibrationLength", dmi.CalibrationLength);
            SavePara(dmi.TableName, "DirectionFlip", dmi.DirectionFlip);
            SavePara(dmi.TableName, "PulsesPerRevolution", dmi.PulsesPerRevolution);
            SavePara(dmi.TableName, "TireDiameter", dmi.TireDiameter);
            // The Write methods always return true; failed statements are only logged.
            dmi.CalibrationChanged = false;
            return true;
        }

        public bool ReadGps(GpsDevice gps, bool log)
        {
            if (!ReadBase(gps, log))
                return false;
            LoadPara(gps.TableName, "TCPIP", ref gps.TCPIP);
            LoadPara(gps.TableName, "ListenPort", ref gps.ListenPort);
            LoadPara(gps.TableName, "BaudRateEmbedded", ref gps.BaudRateEmbedded);
            LoadPara(gps.TableName, "HeightAboveGround", gps.HeightAboveGround);
            LoadPara(gps.TableName, "DistanceToReference", gps.DistanceToReference);
            return true;
        }

        public bool WriteGps(GpsDevice gps)
        {
            WriteBase(gps);
            SavePara(gps.TableName, "TCPIP", gps.TCPIP);
            SavePara(gps.TableName, "ListenPort", gps.ListenPort);
            SavePara(gps.TableName, "BaudRateEmbedded", gps.BaudRateEmbedded);
            SavePara(gps.TableName, "HeightAboveGround", gps.HeightAboveGround);
            SavePara(gps.TableName, "DistanceToReference", gps.DistanceToReference);
            return true;
        }

        /// <summary>
        /// RSP and processor records hold the base fields only.
        /// </summary>
        public bool ReadRsp(RspDevice rsp, bool log)
        {
            return ReadBase(rsp, log);
        }

        public bool ReadProcessor(ProcessorDevice processor, bool log)
        {
            return ReadBase(processor, log);
        }

        public bool ReadGpr(GprDevice gpr, bool log)
        {
            if (!ReadBase(gpr, log))
                return false;
            LoadPara(gpr.TableName, "License", ref gpr.License);
            LoadPara(gpr.TableName, "ComputerName", ref gpr.ComputerName);
            return true;
        }
    }
}
