using DraleTra;
using System;
using System.IO;
using System.Linq;

namespace Applets
{
    /// <summary>Message data for client</summary>
    /// This class contains all the latest messages of all the message types. The messages are updated when new data
    /// arrives. Each new messages updates the corresponding type of data in this list.
    /// Each application has a single instance of this list.
    public class MessageData
    {
        /// <summary>Number of GPIO messages with output set high, useful with DTC2000 STROBE ( counting photos )</summary>
        public long PhotoOnCount;
        /// <summary>Number of GPIO messages with output set low, useful with DTC2000 STROBE ( count photos )</summary>
        public long PhotoOffCount;
        /// <summary>Equipment type</summary>
        public SystemType SystemType = SystemType.Undefined;
        /// <summary>System name</summary>
        public string System = "";
        /// <summary>Processor name</summary>
        public string Processor = "";
        /// <summary>Name of equipment database</summary>
        public string EquipmentDataBaseName = "";
        /// <summary>System type change reset</summary>
        public bool SystemChange = false;

        /// <summary>ACK source</summary>
        public string AckSource = "";
        /// <summary>ACK command</summary>
        public string AckCommand = "";
        /// <summary>ACK token</summary>
        public string AckToken = "";
        /// <summary>NACK source</summary>
        public string NackSource = "";
        /// <summary>NACK command</summary>
        public string NackCommand = "";
        /// <summary>NACK token</summary>
        public string NackToken = "";

        /// <summary>DMI user odometer everytime a new value is received</summary>
        public NumericStation Dmi = new NumericStation();
        /// <summary>Direction of dmi, user odometer updated everytime a new value is received</summary>
        public int DmiDirection = 1;
        /// <summary>A-channel value of user odometer</summary>
        public bool DmiA = false;
        /// <summary>B-channel value of user odometer</summary>
        public bool DmiB = false;
        /// <summary>Indicates the user odometer is in backing mode</summary>
        public bool Backing = false;
        /// <summary>Indicates the user odometer is paused</summary>
        public bool DmiPause = false;
        /// <summary>Indicates the user odometer is frozen</summary>
        public bool DmiFreeze = false;

        /// <summary>Velocity measure prior to filtering velocity >= GPS velocity</summary>
        public NumericVelocity Velocity = new NumericVelocity(0.0, double.NaN, double.NaN, "VELOCITY");
        /// <summary>Minimum velocity since last Run=Stop, DTC2000</summary>
        public NumericVelocity VelocityMinimum = new NumericVelocity();
        /// <summary>Maximum velocity since last Run=Stop, DTC2000</summary>
        public NumericVelocity VelocityMaximum = new NumericVelocity();
        /// <summary>Desired velocity as calculated from stop or minimum velocity fields</summary>
        public NumericVelocity VelocityDesired = new NumericVelocity();
        /// <summary>Status of park wheels, on or off</summary>
        public Park Park = Park.Off;
        /// <summary>Service or regular braking</summary>
        public Brake Brake = Brake.Off;

        /// <summary>Photo start</summary>
        public bool PhotoStart = false;               // Photo first 10 secs
        /// <summary>Equipment load controller overload flag</summary>
        public bool OverloadFlag = false;             // Load controller overload signal

        /// <summary>Longitudinal position marker key</summary>
        public UserEvent KeyEvent = new UserEvent();     // Roadway event from operator button
        /// <summary>Remark key</summary>
        public UserEvent RemarkEvent = new UserEvent();  // Roadway event from remark button
        /// <summary>Wheel mark key</summary>
        public UserEvent MarkEvent = new UserEvent();    // Roadway mark from wheel mark button

        /// <summary>Type, Number, Station, UTC, Latitude, Longitude, Altitude of indicators</summary>
        public Trigger Trigger = new Trigger();

        /// <summary>Asphalt surface temperature, probably no surface other channel type</summary>
        public NumericTemperature TemperatureAsphalt = new NumericTemperature(0, -50, 100, "TEMPERATURE ASPHALT");
        /// <summary>Ambient air pressure</summary>
        public NumericPressure PressureAmbient = new NumericPressure();
        /// <summary>Highresolution equipment aired pressure</summary>
        public NumericPressureHighResolution PressureHighResolution = new NumericPressureHighResolution();
        /// <summary>Equipment air pressure sensor temperature</summary>
        public NumericTemperature PressureSensorTemperature = new NumericTemperature();
        /// <summary>Board voltages</summary>
        public NumericVoltage[] AuxVoltages = Util.InitializeArray<NumericVoltage>(6);
        /// <summary>FPS600 wheel temperature</summary>
        public NumericTemperature TemperatureWheel = new NumericTemperature();
        /// <summary>FPS600 wheel pressure</summary>
        public NumericPressure PressureWheel = new NumericPressure();
        /// <summary>FPS600 Temperature</summary>
        public NumericTemperature TemperatureFPS600 = new NumericTemperature();
        /// <summary>FPS600 Chain motor 1 temperature</summary>
        public NumericTemperature TemperatureMotor1 = new NumericTemperature();
        /// <summary>FPS600 Chain motor 2 temperature</summary>
        public NumericTemperature TemperatureMotor2 = new NumericTemperature();
        /// <summary>FPS600 Chain motor 3 temperature</summary>
        public NumericTemperature TemperatureMotor3 = new NumericTemperature();
        /// <summary>FPS600 Humidity</summary>
        public double HumidityFPS600 = 50.0;

        /// <summary>Station of record control start command</summary>
        public NumericStationHighResolution CtrlStartStation = new NumericStationHighResolution();
        /// <summary>Station of start change during run</summary>
        public NumericStationHighResolution CtrlStartChange = new NumericStationHighResolution();
        /// <summary>Direction of controller</summary>
        public int CtrlStartDirection = 0; // -0 forward 1 backward
        /// <summary>Sation of record control stop command</summary>
        public NumericStationHighResolution CtrlStopStation = new NumericStationHighResolution();
        /// <summary>Station of start</summary>
        public NumericStationHighResolution StatusStartStation = new NumericStationHighResolution();
        /// <summary>Station of start change during run</summary>
        public NumericStationHighResolution StatusStartChange = new NumericStationHighResolution(0, double.MinValue, double.MaxValue, "");
        /// <summary>Direction of status</summary>
        public int StatusStartDirection = 0;
        /// <summary>Station of stop</summary>
        public NumericStationHighResolution StatusStopStation = new NumericStationHighResolution();
        /// <summary>Number of bytes written before start file command is sent</summary>
        public long StatusByteCount = 0;
        /// <summary>Number of lost data in file previous run</summary>
        public long StatusLostCount = 0;
        /// <summary>Number of line data on disk</summary>
        public long StatusLineCount = 0;

        /// <summary>File data message</summary>
        public FileData FileData = new FileData();
        /// <summary>Facility data message</summary>
        public FacilityData Facility = new FacilityData();
        /// <summary>Section data message</summary>
        public SectionData Section = new SectionData();
        /// <summary>Name of network database</summary>
        public string NetworkDataBaseName = "";
        /// <summary>Network database name changed</summary>
        public bool NetworkDataBaseNameChanged = false;
        /// <summary>Name of style database</summary>
        public string TestSetupName = "";
        /// <summary>TestSetup database name changed</summary>
        public bool TestSetupNameChanged = false;
    }
}
