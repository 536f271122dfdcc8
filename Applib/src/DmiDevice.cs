/*
 * Extends the base device with calibration, pulse and wheel settings stored under the table name
 * given to the constructor. It adds these fields to the applet parameter load and save, and it
 * reads and writes its record through ReadDmi and WriteDmi. For system types other than Fwd it
 * uses the base load and save flow and then fixes source and mounting by system type. For Fwd it
 * uses only one database, chosen by whether Equipment.ComPort is positive, and it forces
 * VehicleMounted and Type to match that choice. Station and SetStation are runtime values that are
 * not part of the load or save.
 */
using System;
using SyvoVio;

namespace Applets {
    public class DmiDevice : BaseDevice {
        /// <summary>
        /// Up and Down are +1 and -1; nothing in this class uses them.
        /// </summary>
        public const int Up = 1;
        public const int Down = -1;

        public int Calibration = 10000000;
        public bool CalibrationReceived = false;
        public bool CalibrationChanged = false;
        public bool ScaleChanged = false;
        /// <summary>
        /// Built with double.MinValue and double.MaxValue as bounds, so the range allows any
        /// double.
        /// </summary>
        public NumericStation CalibrationLength = new NumericStation(1.0, double.MinValue, double.MaxValue);
        public int RawCalibration = 40000000;
        public bool DirectionFlip = false;
        public int PulsesPerRevolution = 500;
        public NumericMilliMeter TireDiameter = new NumericMilliMeter(750.0, double.MinValue, double.MaxValue);

        /// <summary>
        /// These six flags are not part of LoadDefault or SaveDefault.
        /// </summary>
        public bool RspA = false;
        public bool RspB = false;
        public bool SurveyA = false;
        public bool SurveyB = false;
        public bool PhaseA = false;
        public bool PhaseB = false;

        // Runtime 
        public NumericStation Station = new NumericStation(0.0, double.MinValue, double.MaxValue);
        public double SetStation = 0;
        /// <summary>
        /// Replaces the base "Device" table name, so instances with different table names keep
        /// separate parameter sets.
        /// </summary>
        public DmiDevice(string tablename) {
            TableName = tablename;
        }

        public override void LoadDefault()
        {
            base.LoadDefault();
            // VehicleMounted is loaded and saved only in this override, not in BaseDevice.
            App.DataBase.LoadPara(TableName, "VehicleMounted", ref VehicleMounted);
            App.DataBase.LoadPara(TableName, "Calibration", ref Calibration);
            App.DataBase.LoadPara(TableName, "RawCalibration", ref RawCalibration);
            App.DataBase.LoadPara(TableName, "CalibrationLength", CalibrationLength);
            App.DataBase.LoadPara(TableName, "DirectionFlip", ref DirectionFlip);
            App.DataBase.LoadPara(TableName, "PulsesPerRevolution", ref PulsesPerRevolution);
            App.DataBase.LoadPara(TableName, "TireDiameter", TireDiameter);
        }

        public override void SaveDefault()
        {
            base.SaveDefault();
            App.DataBase.SavePara(TableName, "VehicleMounted", VehicleMounted);
            App.DataBase.SavePara(TableName, "Calibration", Calibration);
            App.DataBase.SavePara(TableName, "RawCalibration", RawCalibration);
            App.DataBase.SavePara(TableName, "CalibrationLength", CalibrationLength.Default);
            App.DataBase.SavePara(TableName, "DirectionFlip", DirectionFlip);
            App.DataBase.SavePara(TableName, "PulsesPerRevolution", PulsesPerRevolution);
            App.DataBase.SavePara(TableName, "TireDiameter", TireDiameter);
        }

        public override bool ReadDevice()
        {
            return App.DataBaseEquipment.ReadDmi(this, false);
        }

        public override bool WriteDevice()
        {
            // Stamps the current time before each write, so the stored DateTime is the time of the
            // last write.
            DateAndTime = new DateAndTime(DateTime.Now);
            return App.DataBaseEquipment.WriteDmi(this);
        }

        /// <summary>
        /// Rsp, Mfv and Rpt each force mounting on and a fixed source; other system types leave
        /// both unchanged. LoadDevice calls this after reading, so it overrides the stored values,
        /// and SaveDevice calls it before writing, so those values are the ones stored.
        /// </summary>
        private void DefineSourceAndMounting() {
            if (Equipment.SystemType == SystemType.Rsp) {
                VehicleMounted = true;
                Source = DeviceSource.Embedded;
            }
            if (Equipment.SystemType == SystemType.Mfv) {
                VehicleMounted = true;
                Source = DeviceSource.Local;
            }
            if (Equipment.SystemType == SystemType.Rpt) {
                VehicleMounted = true;
                Source = DeviceSource.Undefined;
            }
        }

        public override void LoadDevice() {
            if (Equipment.SystemType != SystemType.Fwd) {
                base.LoadDevice();
                DefineSourceAndMounting();
                return;
            }
            // On the Fwd path, applet parameters are always loaded first, and then only one
            // database is consulted.
            LoadDefault();
            // For example, ComPort 3 uses the vehicle database with Type 0 and VehicleMounted
            // true, while ComPort 0 uses the equipment database with Type 1 and VehicleMounted
            // false.
            if (Equipment.ComPort > 0) {
                if (App.DataBaseEquipment.OpenVehicleMdb()) {
                    if (!ReadDevice()) {
                        // When no record could be read, one is written with these fixed values.
                        VehicleMounted = true;
                        Type = 0;
                        WriteDevice();
                    }
                    App.DataBaseEquipment.Close();
                }
                // Set after the block whether or not the database opened or the read succeeded, so
                // it overrides any value that was read.
                VehicleMounted = true;
            }
            else {
                if (App.DataBaseEquipment.OpenEquipmentMdb()) {
                    if (!ReadDevice()) {
                        VehicleMounted = false;
                        Type = 1;
                        WriteDevice();
                    }
                    App.DataBaseEquipment.Close();
                }
                VehicleMounted = false;
            }
        }

        public override void SaveDevice() {
            if (Equipment.SystemType != SystemType.Fwd) {
                DefineSourceAndMounting();
                base.SaveDevice();
                return;
            }
            // SaveDefault runs before VehicleMounted and Type are fixed below, so the applet
            // parameters keep the previous values.
            SaveDefault();
            if (Equipment.ComPort > 0) {
                if (App.DataBaseEquipment.OpenVehicleMdb()) {
                    // Unlike in LoadDevice, these are changed only when the database opens; if the
                    // open fails, both stay as they were.
                    VehicleMounted = true;
                    Type = 0;
                    WriteDevice();
                    App.DataBaseEquipment.Close();
                }
            }
            else {
                if (App.DataBaseEquipment.OpenEquipmentMdb()) {
                    VehicleMounted = false;
                    Type = 1;
                    WriteDevice();
                    App.DataBaseEquipment.Close();
                }
            }
        }
    }
}
