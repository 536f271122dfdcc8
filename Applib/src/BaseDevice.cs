/*
 * Keeps a device's common settings (timestamp, editor, model, serial number, source and
 * vehicle-mounted flag) and moves them between the applet parameter store App.DataBase, keyed by
 * TableName, and the equipment and vehicle databases behind App.DataBaseEquipment. LoadDevice
 * opens the equipment database first and then the vehicle database. Only when neither opens are
 * values loaded from the applet parameter store. The read and write hooks return false here and
 * subclasses override them. A read that fails is followed by a write, so the record is created
 * from the current field values. Every successful open is followed by Close before another
 * database is opened.
 */
using System;
using SyvoVio;

namespace Applets {
    public class BaseDevice {
        public string TableName = "Device";
        public DateAndTime DateAndTime = new DateAndTime(DateTime.Now);
        public Streng Editor = new Streng("", 32, "");
        public Streng Model = new Streng("", 255, "");
        public Streng SerialNumber = new Streng("", 12, "");
        public DeviceSource Source = DeviceSource.Embedded;
        public bool VehicleMounted = false;

        /// <summary>
        /// Exposes Source as its integer enum value so it can be stored as an int; the cast does
        /// not check that the integer is a defined DeviceSource value.
        /// </summary>
        public int Type {
            get {
                return (int)Source;
            }

            set {
                Source = (DeviceSource)value;
            }
        }

        public virtual void LoadDefault()
        {
            App.DataBase.LoadPara(TableName, "DateTime", ref DateAndTime);
            App.DataBase.LoadPara(TableName, "Editor", Editor);
            App.DataBase.LoadPara(TableName, "Model", Model);
            App.DataBase.LoadPara(TableName, "SerialNumber", SerialNumber);
            // A property cannot be passed by ref, so Type is copied to a local, loaded into it,
            // and then assigned back to Source.
            int type = Type;
            App.DataBase.LoadPara(TableName, "Type", ref type);
            Type = type;
        }

        public virtual void SaveDefault()
        {
            // For these four system types the flag is forced on before saving, so SaveDevice,
            // which checks VehicleMounted after calling SaveDefault, also writes to the vehicle
            // database.
            if (Equipment.SystemType == SystemType.Rsp || Equipment.SystemType == SystemType.Mfv || Equipment.SystemType == SystemType.Survey || Equipment.SystemType == SystemType.Rpt)
            {
                VehicleMounted = true;
            }
            App.DataBase.SavePara(TableName, "DateTime", DateAndTime);
            App.DataBase.SavePara(TableName, "Editor", Editor);
            App.DataBase.SavePara(TableName, "Model", Model);
            App.DataBase.SavePara(TableName, "SerialNumber", SerialNumber);
            App.DataBase.SavePara(TableName, "Type", Type);
        }

        /// <summary>
        /// Returns 1 when the equipment database opened and 2 when only the vehicle database
        /// opened; a nonzero result leaves that database open for the caller to Close. Returns 0
        /// when neither opened, after loading applet parameters instead.
        /// </summary>
        private int OpenDataBase() {
            if (App.DataBaseEquipment.OpenEquipmentMdb()) {
                return 1;
            }
            if (App.DataBaseEquipment.OpenVehicleMdb()) {
                return 2;
            }
            LoadDefault();
            Logger.I.WriteDebug("Parameters read from Applet Database");
            return 0;
        }

        public virtual bool ReadDevice() {
            return false;
        }

        public virtual bool ReadDevices()
        {
            return false;
        }

        public virtual bool WriteDevice()
        {
            return false;
        }

        public virtual bool WriteDevices() {
            return false;
        }

        public virtual void LoadDevice() {
            int i = OpenDataBase();
            if (i == 0) {
                return;
            }
            if (!ReadDevice()) {
                WriteDevice();
            }
            App.DataBaseEquipment.Close();
            // The vehicle database is read as well only when the equipment database was opened
            // first and the device is vehicle mounted; when OpenDataBase returned 2, the vehicle
            // database was already read above.
            if ((i == 1) && VehicleMounted) {
                if (App.DataBaseEquipment.OpenVehicleMdb()) {
                    if (!ReadDevice()) {
                        WriteDevice();
                    }
                    App.DataBaseEquipment.Close();
                }
            }
        }

        public virtual void LoadDevices() {
            int i = OpenDataBase();
            if (i == 0) {
                return;
            }
            if (!ReadDevices()) {
                WriteDevices();
            }
            App.DataBaseEquipment.Close();
        }

        public virtual void SaveDevice()
        {
            SaveDefault();
            if (App.DataBaseEquipment.OpenEquipmentMdb()) {
                WriteDevice();
                App.DataBaseEquipment.Close();
            }
            // The equipment write happens first and does not depend on the vehicle write; a
            // vehicle-mounted device is written to both databases when both open.
            if (VehicleMounted) {
                if (App.DataBaseEquipment.OpenVehicleMdb()) {
                    WriteDevice();
                    App.DataBaseEquipment.Close();
                }
            }
        }

        public virtual void SaveDevices() {
            if (App.DataBaseEquipment.OpenEquipmentMdb()) {
                WriteDevices();
                App.DataBaseEquipment.Close();
            }
        }

    }
}
