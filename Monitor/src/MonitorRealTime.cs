/*
 * A Windows Forms status window that shows live distance (DMI), GPS, IMS, temperature, pressure,
 * voltage and event readings. The constructor builds the labels, Load restores the saved position
 * and localizes the texts, and a user close only hides the form so it can be shown again. Other
 * code calls UpdateRealTime repeatedly; each call copies values from Messages.MessageData,
 * Messages.GpsData, Messages.ImsData, App.Devices and Unit into labels. The GPS, IMS and event
 * blocks redraw only when their News flag is set, and they clear that flag. Whatever sets News
 * therefore shares that state with this form.
 */
using System;
using System.Windows.Forms;

using SyvoVio;
using Applib;

namespace Applets
{
    /// <summary>
    /// Read-only status window. UpdateRealTime copies the current readings into labels and has no
    /// input of its own.
    /// </summary>
    public class MonitorRealTime : Form
    {
        /// <summary>
        /// Fields named after a reading are the value boxes that UpdateRealTime writes. The
        /// numbered labelN fields are captions whose text is set in InitializeComponent and never
        /// touched by UpdateRealTime.
        /// </summary>
        private Label labelStationUnit;
        private Label labelDmiReading;
        private Label label1;
        private Label labelUpDn;
        private Label label2;
        private Label labelmmpp;
        private Label label5;
        private Label labelFileUnits;
        private Label labelSpeedUnit;
        private Label labelVelocityReading;
        private Label label8;
        private Label labelVelocityMinimum;
        private Label labelVelocityMaximum;
        private Label label10;
        private Label label4;
        private Label labelGpsStatus;
        private Label labelGpsUTC;
        private Label label9;
        private Label label7;
        private Label labelGpsLatitude;
        private Label label12;
        private Label labelGpsLongitude;
        private Label labelGpsAltitude;
        private Label label13;
        private Label labelGpsDmi;
        private Label label15;
        private Label labelGpsSVs;
        private Label label17;
        private Label labelGpsHDOP;
        private Label label19;
        private Label labelGpsAge;
        private Label label21;
        private Label labelGpsBeacon;
        private Label label23;
        private Label labelDmiCalibration;
        private Label label11;
        private Label labelImsBank;
        private Label label16;
        private Label labelImsGrade;
        private Label label20;
        private Label labelImsCrossfall;
        private Label label24;
        private Label labelImsHeading;
        private Label label26;
        private Label labelImsTemperature;
        private Label label28;
        private Label labelImsVelocity;
        private Label label30;
        private Label labelImsHRate;
        private Label label32;
        private Label labelImsZRate;
        private Label label34;
        private Label labelAsphaltTemperature;
        private Label label14;
        private Label labelPavementTemperature;
        private Label label22;
        private Label labelAmbientTemperature;
        private Label label27;
        private Label labelTemperatureUnit;
        private Label label6;
        private Label label18;
        private Label labelEventKey;
        private Label label29;
        private Label labelEventRemark;
        private Label label31;
        private Label label25;
        private Label labelEventRemarkStation;
        private Label labelEventKeyStation;
        private Label labelEventMark;
        private Label label36;
        private Label label33;
        private Label label39;
        private Label label41;
        private Label label43;
        /// <summary>
        /// Shows only the station unit, with no SI/US suffix. It sits beside the trigger DMI row
        /// rather than the top DMI row.
        /// </summary>
        private Label labelStationUnit2;
        /// <summary>
        /// The public trigger labels are never written in this class. Whatever they show comes from
        /// outside UpdateRealTime.
        /// </summary>
        public Label labelTrigger1Altitude;
        public Label labelTrigger1Longitude;
        public Label labelTrigger1Latitude;
        public Label labelTrigger2Altitude;
        public Label labelTrigger2Longitude;
        public Label labelTrigger2Latitude;
        public Label labelTrigger1Dmi;
        public Label labelTrigger2Dmi;
        public Label labelTrigger1Fill;
        private Label label40;
        public Label labelTrigger2Fill;
        private Label label38;
        private Label labelVoltage0;
        private Label labelVoltage1;
        private Label labelVoltage2;
        private Label labelVoltage3;
        private Label labelVoltage4;
        private Label labelVoltage5;
        private Label label42;
        private Label labelAmbientPressure;
        private Label labelPressureUnit;
        private Label label44;
        private Label labelWheelTemperature;
        private Label label46;
        private Label labelWheelPressure;
        private Label label45;
        private Label label47;
        private Label labelDmiFileReading;
        private Label label3;
        private Label labelDmiCalibrationDate;
        private Label label48;
        private Label label49;
        private Label labelImsRadiusOfCurve;
        private Label label50;
        private Label labelImsDegreeOfCurve;
        private Label labelAmbientPressureTemp;
        /// <summary>
        /// UpdateRealTime never assigns this label, so it keeps its designer text unless other code
        /// changes it.
        /// </summary>
        private Label labelTemperatureUnit2;
        /// <summary>
        /// InitializeComponent never creates a container, so this stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /* public MonitorRealTime() *****************************************/

        public MonitorRealTime()
        {
            // This must run before anything touches a label, because the fields stay null until
            // InitializeComponent creates them.
            InitializeComponent();
            this.Text = "DMI, GPS, IMS, Temp";
            Icon = App.Icon;
        }

        /* private void MonitorRealTime_Load( object sender, EventArgs e ) */

        private void MonitorRealTime_Load( object sender, EventArgs e )
        {
            // The saved position is restored first, then the texts are localized.
            App.DataBase.LoadForm( this );
            App.DataBaseText.GetLocalizedForm( this );
        }

        /* private void MonitorRealTime_FormClosing( object sender, FormClosingEventArgs e ) */

        private void MonitorRealTime_FormClosing( object sender, FormClosingEventArgs e )
        {
            // The position is stored only from the normal state, so minimized or maximized bounds
            // never replace the saved ones. It is saved before the close reason is checked, so
            // both hiding and a real close record it.
            if ( WindowState == FormWindowState.Normal ) {
                App.DataBase.SaveForm( this );
            }

            // Only a user close turns into a hide, so the form and its labels survive for the next
            // show. Any other close reason, such as application exit, lets the form close.
            if ( e.CloseReason == CloseReason.UserClosing ) {
                e.Cancel = true;
                Hide();
                // Called only on the hide path. A close for any other reason skips it.
                Messages.ReleaseFocus();
            }
        }

        /* public void UpdateRealTime() *************************************/

        public void
        UpdateRealTime()
        {
            // Both readings carry a ">" prefix in front of the device text.
            labelDmiReading.Text = ">" + Messages.MessageData.Dmi.UserText;
            // The file reading sits on the same row as labelFileUnits. The user reading sits on
            // the row with labelStationUnit.
            labelDmiFileReading.Text = ">" + Messages.MessageData.Dmi.FileText;

            // Only a direction of exactly 1 shows UP. Every other value, including 0 and
            // negatives, shows DN.
            if ( Messages.MessageData.DmiDirection == 1 ) {
                labelUpDn.Text = "UP";
            }
            else {
                labelUpDn.Text = "DN";
            }

            // The text is rebuilt from scratch on each call, giving for example "km,SI". This
            // keeps the suffix from piling up.
            labelStationUnit.Text = Unit.UserStationUnit + ",";

            if ( Unit.UserMetric ) {
                labelStationUnit.Text += "SI";
            }
            else {
                labelStationUnit.Text += "US";
            }

            // Concatenating with "" turns the value into a string, and a null value gives an empty
            // text rather than an exception.
            labelStationUnit2.Text = "" + Unit.UserStationUnit;

            // File-write units come from settings separate from the user units, so the two rows
            // can show different units.
            labelFileUnits.Text = Unit.FileWriteStationUnit + ",";

            if ( Unit.FileWriteMetric ) {
                labelFileUnits.Text += "SI";
            }
            else {
                labelFileUnits.Text += "US";
            }

            // Shown raw, in edges per 10 km, to match the caption label2.
            labelDmiCalibration.Text = "" + App.Devices.DmiDevice.Calibration;

            labelDmiCalibrationDate.Text =
                App.Devices.DmiDevice.DateAndTime.UserText;

            // Calibration is in edges per 10 km and 10 km is 10,000,000 mm, so this shows mm per
            // edge. For example, 8,000,000 edges/10km gives 1.2500. The division is in double, so
            // a zero calibration gives infinity rather than an exception.
            labelmmpp.Text = string.Format(
                "{0:0.0000}", ( 10000000.0 / App.Devices.DmiDevice.Calibration )
            );

            // Current, minimum and maximum velocity are rewritten on every call. Unlike the GPS
            // and IMS blocks, they have no News check.
            labelVelocityReading.Text = Messages.MessageData.Velocity.UserText;

            // Only the unit caption depends on UserMetric here. The velocity text itself comes
            // already formatted from UserText.
            if ( Unit.UserMetric ) {
                labelSpeedUnit.Text = "kph";
            }
            else {
                labelSpeedUnit.Text = "MPH";
            }

            labelVelocityMinimum.Text =
                Messages.MessageData.VelocityMinimum.UserText;

            labelVelocityMaximum.Text =
                Messages.MessageData.VelocityMaximum.UserText;

            /* GPS Message */

            if ( Messages.GpsData.News ) {
                // Each raw value is converted with ToString through the "" prefix. Only Altitude
                // and Station use UserText, so only those two follow the user unit settings.
                labelGpsStatus.Text = "" + Messages.GpsData.Status;
                labelGpsUTC.Text =  "" + Messages.GpsData.UniversalTimeCode;
                labelGpsLatitude.Text = "" + Messages.GpsData.Latitude;
                labelGpsLongitude.Text = "" + Messages.GpsData.Longitude;
                labelGpsAltitude.Text = Messages.GpsData.Altitude.UserText;
                labelGpsDmi.Text = Messages.GpsData.Station.UserText;
                labelGpsSVs.Text = "" + Messages.GpsData.SpaceVehicles;
                labelGpsHDOP.Text = "" + Messages.GpsData.HDOP;
                labelGpsAge.Text = "" + Messages.GpsData.Age;
                labelGpsBeacon.Text = "" + Messages.GpsData.Beacon;

                // Clearing the flag here means a second call before the next message leaves the
                // GPS labels untouched.
                Messages.GpsData.News = false;
            }

            /* IMS Message */

            if ( Messages.ImsData.News ) {
                // Bank, grade, heading, crossfall and the two rates are shown raw. Radius of
                // curve, velocity and temperature use their UserText.
                labelImsBank.Text = "" + Messages.ImsData.Bank;
                labelImsGrade.Text = "" + Messages.ImsData.Grade;
                labelImsHeading.Text = "" + Messages.ImsData.Heading;
                labelImsCrossfall.Text = "" + Messages.ImsData.Crossfall;
                labelImsRadiusOfCurve.Text = Messages.ImsData.RadiusOfCurve.UserText;
                labelImsZRate.Text = "" + Messages.ImsData.ZRate;
                labelImsHRate.Text = "" + Messages.ImsData.HRate;
                labelImsVelocity.Text = Messages.ImsData.Velocity.UserText;
                labelImsTemperature.Text =Messages.ImsData.Temperature.UserText;

                // Copied into a local so the scaling below changes only what is displayed and
                // never the stored IMS value.
                double degreesOfCurve = Messages.ImsData.DegreeOfCurve;

                if ( !Unit.UserMetric ) {
                     // Non-metric users get the value scaled by the kilometres in a mile. For
                     // example, 2.00 shows as 3.22.
                     degreesOfCurve = 1.609344 * degreesOfCurve;
                }

                // Rounded to two decimals; for example, 3.218688 becomes "3.22".
                labelImsDegreeOfCurve.Text = string.Format( "{0:0.00}", degreesOfCurve );

                // The IMS labels follow the same rule as GPS: they refresh once per message and
                // then hold.
                Messages.ImsData.News = false;
            }

            /* Temperature */
            labelAmbientTemperature.Text =App.Devices.AmbientTemperatureDevice.Temperature.UserText;

            // Ambient and pavement readings come straight from the devices on every call. Asphalt
            // and wheel readings come from MessageData.
            labelPavementTemperature.Text = App.Devices.PavementTemperatureDevice.Temperature.UserText;

            labelAsphaltTemperature.Text = Messages.MessageData.TemperatureAsphalt.UserText;

            labelWheelTemperature.Text = Messages.MessageData.TemperatureWheel.UserText;

            // This one unit caption, taken from the ambient device, is the only unit shown beside
            // the four temperature rows.
            labelTemperatureUnit.Text =
                App.Devices.AmbientTemperatureDevice.Temperature.UnitLabel();

            // A value that is not live leaves the label unchanged rather than blank.
            if ( Messages.MessageData.PressureAmbient.Live ) {
                labelAmbientPressure.Text = Messages.MessageData.PressureAmbient.UserText;
            }

            // When both sources are live, the high-resolution reading wins because it is written
            // last. When neither is live, the label keeps whatever it showed before.
            if ( Messages.MessageData.PressureHighResolution.Live ) {
                labelAmbientPressure.Text = Messages.MessageData.PressureHighResolution.UserText;
            }

            // Written on every call, with no Live check, unlike the ambient pressure above.
            labelAmbientPressureTemp.Text = Messages.MessageData.PressureSensorTemperature.UserText;

            // Wheel pressure is also written without a Live check.
            labelWheelPressure.Text = Messages.MessageData.PressureWheel.UserText;

            // The unit always comes from the ambient channel, even when the high-resolution value
            // is shown.
            labelPressureUnit.Text = Messages.MessageData.PressureAmbient.UnitLabel();

            // AuxVoltages needs at least six entries, since indexes 0 to 5 are read
            // unconditionally.
            labelVoltage0.Text = string.Format("{0:0.000}", Messages.MessageData.AuxVoltages[0].UserText );

            // The "0.000" pattern only changes the text when UserText yields a formattable number.
            // Otherwise the text appears as given.
            labelVoltage1.Text = string.Format("{0:0.000}", Messages.MessageData.AuxVoltages[1].UserText );
            labelVoltage2.Text = string.Format("{0:0.000}", Messages.MessageData.AuxVoltages[2].UserText );
            labelVoltage3.Text = string.Format("{0:0.000}", Messages.MessageData.AuxVoltages[3].UserText );
            labelVoltage4.Text = string.Format("{0:0.000}", Messages.MessageData.AuxVoltages[4].UserText );
            labelVoltage5.Text = string.Format("{0:0.000}", Messages.MessageData.AuxVoltages[5].UserText );

            /* Key Event */

            if ( Messages.MessageData.KeyEvent.News ) {
                // Station and key text are updated together, then the flag is cleared. The last
                // key event stays on screen until a new one arrives.
                labelEventKeyStation.Text =
                    Messages.MessageData.KeyEvent.Station.UserText;

                labelEventKey.Text = Messages.MessageData.KeyEvent.Text;

                Messages.MessageData.KeyEvent.News = false;
            }

            /* Remark Event */

            if ( Messages.MessageData.RemarkEvent.News ) {
                // Handled the same way as the key event, with its own flag, so a remark and a key
                // event can each appear in one call.
                labelEventRemarkStation.Text =
                    Messages.MessageData.RemarkEvent.Station.UserText;

                labelEventRemark.Text = Messages.MessageData.RemarkEvent.Text;

                Messages.MessageData.RemarkEvent.News = false;
            }

            /* Mark Event */

            if ( Messages.MessageData.MarkEvent.News ) {
                // A mark event has no station box, so only its text is shown.
                labelEventMark.Text = Messages.MessageData.MarkEvent.Text;
                Messages.MessageData.MarkEvent.News = false;
            }
        }

        /* protected override void Dispose( bool disposing ) */

        protected override void
        Dispose( bool disposing )
        {
            // Only components is released here. The labels are disposed by base.Dispose through
            // the Controls collection.
            if ( disposing && ( components != null ) )
                components.Dispose();

            // Runs whether or not disposing is true, so the base Form always gets to release its
            // own resources.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates every label, then sets each one's font, position, size and alignment, and adds
        /// them all to Controls. All of this happens between SuspendLayout and ResumeLayout(false),
        /// so layout is not recalculated after each control. Bordered Courier New boxes hold
        /// values; plain Sans Serif labels are captions. This method is also where the Load and
        /// FormClosing handlers are attached, so removing those two lines would stop position
        /// saving and hide-on-close.
        /// </summary>
        private void
        InitializeComponent()
        {
            this.labelStationUnit = new System.Windows.Forms.Label();
            this.labelDmiReading = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelUpDn = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelmmpp = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelFileUnits = new System.Windows.Forms.Label();
            this.labelSpeedUnit = new System.Windows.Forms.Label();
            this.labelVelocityReading = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelVelocityMinimum = new System.Windows.Forms.Label();
            this.labelVelocityMaximum = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelGpsStatus = new System.Windows.Forms.Label();
            this.labelGpsUTC = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelGpsLatitude = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelGpsLongitude = new System.Windows.Forms.Label();
            this.labelGpsAltitude = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.labelGpsDmi = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.labelGpsSVs = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.labelGpsHDOP = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.labelGpsAge = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.labelGpsBeacon = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.labelDmiCalibration = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelImsBank = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.labelImsGrade = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.labelImsCrossfall = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.labelImsHeading = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.labelImsTemperature = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.labelImsVelocity = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.labelImsHRate = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.labelImsZRate = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.labelAsphaltTemperature = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.labelPavementTemperature = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.labelAmbientTemperature = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.labelTemperatureUnit = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.labelEventKey = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.labelEventRemark = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.labelEventRemarkStation = new System.Windows.Forms.Label();
            this.labelEventKeyStation = new System.Windows.Forms.Label();
            this.labelEventMark = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.labelTrigger1Altitude = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.labelTrigger1Longitude = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.labelTrigger1Latitude = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.labelTrigger2Altitude = new System.Windows.Forms.Label();
            this.labelTrigger2Longitude = new System.Windows.Forms.Label();
            this.labelTrigger2Latitude = new System.Windows.Forms.Label();
            this.labelTrigger1Dmi = new System.Windows.Forms.Label();
            this.labelTrigger2Dmi = new System.Windows.Forms.Label();
            this.labelStationUnit2 = new System.Windows.Forms.Label();
            this.labelTrigger1Fill = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.labelTrigger2Fill = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.labelVoltage0 = new System.Windows.Forms.Label();
            this.labelVoltage1 = new System.Windows.Forms.Label();
            this.labelVoltage2 = new System.Windows.Forms.Label();
            this.labelVoltage3 = new System.Windows.Forms.Label();
            this.labelVoltage4 = new System.Windows.Forms.Label();
            this.labelVoltage5 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.labelAmbientPressure = new System.Windows.Forms.Label();
            this.labelPressureUnit = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.labelWheelTemperature = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.labelWheelPressure = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.labelDmiFileReading = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelDmiCalibrationDate = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.labelImsRadiusOfCurve = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.labelImsDegreeOfCurve = new System.Windows.Forms.Label();
            this.labelAmbientPressureTemp = new System.Windows.Forms.Label();
            this.labelTemperatureUnit2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelStationUnit
            // 
            this.labelStationUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.labelStationUnit.Location = new System.Drawing.Point(237, 11);
            this.labelStationUnit.Name = "labelStationUnit";
            this.labelStationUnit.Size = new System.Drawing.Size(103, 20);
            this.labelStationUnit.TabIndex = 18;
            this.labelStationUnit.Text = "km";
            this.labelStationUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDmiReading
            // 
            this.labelDmiReading.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelDmiReading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDmiReading.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelDmiReading.Location = new System.Drawing.Point(104, 9);
            this.labelDmiReading.Name = "labelDmiReading";
            this.labelDmiReading.Size = new System.Drawing.Size(127, 24);
            this.labelDmiReading.TabIndex = 17;
            this.labelDmiReading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(23, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 20);
            this.label1.TabIndex = 16;
            this.label1.Text = "DMI:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUpDn
            // 
            this.labelUpDn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.labelUpDn.Location = new System.Drawing.Point(63, 7);
            this.labelUpDn.Name = "labelUpDn";
            this.labelUpDn.Size = new System.Drawing.Size(48, 23);
            this.labelUpDn.TabIndex = 19;
            this.labelUpDn.Text = " UP";
            this.labelUpDn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label2.Location = new System.Drawing.Point(484, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 20);
            this.label2.TabIndex = 22;
            this.label2.Text = "edges/10km";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelmmpp
            // 
            this.labelmmpp.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelmmpp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelmmpp.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelmmpp.Location = new System.Drawing.Point(345, 32);
            this.labelmmpp.Name = "labelmmpp";
            this.labelmmpp.Size = new System.Drawing.Size(134, 24);
            this.labelmmpp.TabIndex = 23;
            this.labelmmpp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label5.Location = new System.Drawing.Point(485, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 20);
            this.label5.TabIndex = 24;
            this.label5.Text = "mm/edge";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFileUnits
            // 
            this.labelFileUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.labelFileUnits.Location = new System.Drawing.Point(237, 37);
            this.labelFileUnits.Name = "labelFileUnits";
            this.labelFileUnits.Size = new System.Drawing.Size(103, 20);
            this.labelFileUnits.TabIndex = 25;
            this.labelFileUnits.Text = "km, SI";
            this.labelFileUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSpeedUnit
            // 
            this.labelSpeedUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.labelSpeedUnit.Location = new System.Drawing.Point(237, 90);
            this.labelSpeedUnit.Name = "labelSpeedUnit";
            this.labelSpeedUnit.Size = new System.Drawing.Size(56, 20);
            this.labelSpeedUnit.TabIndex = 28;
            this.labelSpeedUnit.Text = "kph";
            this.labelSpeedUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVelocityReading
            // 
            this.labelVelocityReading.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelVelocityReading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelVelocityReading.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelVelocityReading.Location = new System.Drawing.Point(104, 89);
            this.labelVelocityReading.Name = "labelVelocityReading";
            this.labelVelocityReading.Size = new System.Drawing.Size(127, 24);
            this.labelVelocityReading.TabIndex = 27;
            this.labelVelocityReading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label8.Location = new System.Drawing.Point(8, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 20);
            this.label8.TabIndex = 26;
            this.label8.Text = "Speed:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelVelocityMinimum
            // 
            this.labelVelocityMinimum.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelVelocityMinimum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelVelocityMinimum.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelVelocityMinimum.Location = new System.Drawing.Point(344, 89);
            this.labelVelocityMinimum.Name = "labelVelocityMinimum";
            this.labelVelocityMinimum.Size = new System.Drawing.Size(79, 24);
            this.labelVelocityMinimum.TabIndex = 29;
            this.labelVelocityMinimum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelVelocityMaximum
            // 
            this.labelVelocityMaximum.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelVelocityMaximum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelVelocityMaximum.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelVelocityMaximum.Location = new System.Drawing.Point(464, 89);
            this.labelVelocityMaximum.Name = "labelVelocityMaximum";
            this.labelVelocityMaximum.Size = new System.Drawing.Size(103, 24);
            this.labelVelocityMaximum.TabIndex = 30;
            this.labelVelocityMaximum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label10.Location = new System.Drawing.Point(432, 89);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 20);
            this.label10.TabIndex = 31;
            this.label10.Text = " to";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(8, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 20);
            this.label4.TabIndex = 32;
            this.label4.Text = "GPS:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGpsStatus
            // 
            this.labelGpsStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.labelGpsStatus.Location = new System.Drawing.Point(88, 128);
            this.labelGpsStatus.Name = "labelGpsStatus";
            this.labelGpsStatus.Size = new System.Drawing.Size(240, 20);
            this.labelGpsStatus.TabIndex = 33;
            this.labelGpsStatus.Text = "NoNavigation";
            this.labelGpsStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelGpsUTC
            // 
            this.labelGpsUTC.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelGpsUTC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGpsUTC.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelGpsUTC.Location = new System.Drawing.Point(344, 128);
            this.labelGpsUTC.Name = "labelGpsUTC";
            this.labelGpsUTC.Size = new System.Drawing.Size(155, 24);
            this.labelGpsUTC.TabIndex = 34;
            this.labelGpsUTC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label9.Location = new System.Drawing.Point(504, 128);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 20);
            this.label9.TabIndex = 35;
            this.label9.Text = "HHMMSS.s";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label7.Location = new System.Drawing.Point(16, 153);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 20);
            this.label7.TabIndex = 36;
            this.label7.Text = "Latitude:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGpsLatitude
            // 
            this.labelGpsLatitude.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelGpsLatitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGpsLatitude.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelGpsLatitude.Location = new System.Drawing.Point(104, 153);
            this.labelGpsLatitude.Name = "labelGpsLatitude";
            this.labelGpsLatitude.Size = new System.Drawing.Size(155, 24);
            this.labelGpsLatitude.TabIndex = 37;
            this.labelGpsLatitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label12.Location = new System.Drawing.Point(16, 177);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 20);
            this.label12.TabIndex = 38;
            this.label12.Text = "Longitude:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGpsLongitude
            // 
            this.labelGpsLongitude.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelGpsLongitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGpsLongitude.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelGpsLongitude.Location = new System.Drawing.Point(104, 177);
            this.labelGpsLongitude.Name = "labelGpsLongitude";
            this.labelGpsLongitude.Size = new System.Drawing.Size(155, 24);
            this.labelGpsLongitude.TabIndex = 39;
            this.labelGpsLongitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGpsAltitude
            // 
            this.labelGpsAltitude.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelGpsAltitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGpsAltitude.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelGpsAltitude.Location = new System.Drawing.Point(104, 201);
            this.labelGpsAltitude.Name = "labelGpsAltitude";
            this.labelGpsAltitude.Size = new System.Drawing.Size(155, 24);
            this.labelGpsAltitude.TabIndex = 41;
            this.labelGpsAltitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label13.Location = new System.Drawing.Point(16, 201);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 20);
            this.label13.TabIndex = 40;
            this.label13.Text = "Altitude:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGpsDmi
            // 
            this.labelGpsDmi.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelGpsDmi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGpsDmi.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelGpsDmi.Location = new System.Drawing.Point(104, 224);
            this.labelGpsDmi.Name = "labelGpsDmi";
            this.labelGpsDmi.Size = new System.Drawing.Size(155, 24);
            this.labelGpsDmi.TabIndex = 43;
            this.labelGpsDmi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label15.Location = new System.Drawing.Point(16, 224);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 20);
            this.label15.TabIndex = 42;
            this.label15.Text = "Gps Dmi:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGpsSVs
            // 
            this.labelGpsSVs.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelGpsSVs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGpsSVs.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelGpsSVs.Location = new System.Drawing.Point(400, 153);
            this.labelGpsSVs.Name = "labelGpsSVs";
            this.labelGpsSVs.Size = new System.Drawing.Size(95, 24);
            this.labelGpsSVs.TabIndex = 45;
            this.labelGpsSVs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label17.Location = new System.Drawing.Point(304, 153);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(88, 20);
            this.label17.TabIndex = 44;
            this.label17.Text = "SVs:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGpsHDOP
            // 
            this.labelGpsHDOP.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelGpsHDOP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGpsHDOP.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelGpsHDOP.Location = new System.Drawing.Point(400, 177);
            this.labelGpsHDOP.Name = "labelGpsHDOP";
            this.labelGpsHDOP.Size = new System.Drawing.Size(95, 24);
            this.labelGpsHDOP.TabIndex = 47;
            this.labelGpsHDOP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label19.Location = new System.Drawing.Point(296, 177);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(96, 20);
            this.label19.TabIndex = 46;
            this.label19.Text = "HDOP:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGpsAge
            // 
            this.labelGpsAge.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelGpsAge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGpsAge.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelGpsAge.Location = new System.Drawing.Point(400, 201);
            this.labelGpsAge.Name = "labelGpsAge";
            this.labelGpsAge.Size = new System.Drawing.Size(95, 24);
            this.labelGpsAge.TabIndex = 49;
            this.labelGpsAge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label21.Location = new System.Drawing.Point(304, 201);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(88, 20);
            this.label21.TabIndex = 48;
            this.label21.Text = "Age:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGpsBeacon
            // 
            this.labelGpsBeacon.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelGpsBeacon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGpsBeacon.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelGpsBeacon.Location = new System.Drawing.Point(400, 224);
            this.labelGpsBeacon.Name = "labelGpsBeacon";
            this.labelGpsBeacon.Size = new System.Drawing.Size(95, 24);
            this.labelGpsBeacon.TabIndex = 51;
            this.labelGpsBeacon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label23.Location = new System.Drawing.Point(304, 224);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(88, 20);
            this.label23.TabIndex = 50;
            this.label23.Text = "Beacon:";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDmiCalibration
            // 
            this.labelDmiCalibration.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelDmiCalibration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDmiCalibration.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelDmiCalibration.Location = new System.Drawing.Point(344, 7);
            this.labelDmiCalibration.Name = "labelDmiCalibration";
            this.labelDmiCalibration.Size = new System.Drawing.Size(135, 24);
            this.labelDmiCalibration.TabIndex = 21;
            this.labelDmiCalibration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(8, 265);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 20);
            this.label11.TabIndex = 52;
            this.label11.Text = "IMS:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelImsBank
            // 
            this.labelImsBank.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelImsBank.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImsBank.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelImsBank.Location = new System.Drawing.Point(152, 265);
            this.labelImsBank.Name = "labelImsBank";
            this.labelImsBank.Size = new System.Drawing.Size(103, 24);
            this.labelImsBank.TabIndex = 54;
            this.labelImsBank.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label16.Location = new System.Drawing.Point(64, 265);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 20);
            this.label16.TabIndex = 53;
            this.label16.Text = "Bank:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelImsGrade
            // 
            this.labelImsGrade.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelImsGrade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImsGrade.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelImsGrade.Location = new System.Drawing.Point(152, 288);
            this.labelImsGrade.Name = "labelImsGrade";
            this.labelImsGrade.Size = new System.Drawing.Size(103, 24);
            this.labelImsGrade.TabIndex = 56;
            this.labelImsGrade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label20.Location = new System.Drawing.Point(64, 288);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 20);
            this.label20.TabIndex = 55;
            this.label20.Text = "Grade:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelImsCrossfall
            // 
            this.labelImsCrossfall.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelImsCrossfall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImsCrossfall.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelImsCrossfall.Location = new System.Drawing.Point(152, 337);
            this.labelImsCrossfall.Name = "labelImsCrossfall";
            this.labelImsCrossfall.Size = new System.Drawing.Size(103, 24);
            this.labelImsCrossfall.TabIndex = 60;
            this.labelImsCrossfall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label24.Location = new System.Drawing.Point(64, 337);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(80, 20);
            this.label24.TabIndex = 59;
            this.label24.Text = "Crossfall:";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelImsHeading
            // 
            this.labelImsHeading.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelImsHeading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImsHeading.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelImsHeading.Location = new System.Drawing.Point(152, 313);
            this.labelImsHeading.Name = "labelImsHeading";
            this.labelImsHeading.Size = new System.Drawing.Size(103, 24);
            this.labelImsHeading.TabIndex = 58;
            this.labelImsHeading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label26.Location = new System.Drawing.Point(64, 313);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(80, 20);
            this.label26.TabIndex = 57;
            this.label26.Text = "Heading:";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelImsTemperature
            // 
            this.labelImsTemperature.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelImsTemperature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImsTemperature.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelImsTemperature.Location = new System.Drawing.Point(400, 337);
            this.labelImsTemperature.Name = "labelImsTemperature";
            this.labelImsTemperature.Size = new System.Drawing.Size(103, 24);
            this.labelImsTemperature.TabIndex = 68;
            this.labelImsTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label28.Location = new System.Drawing.Point(312, 337);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(80, 20);
            this.label28.TabIndex = 67;
            this.label28.Text = "Temp:";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelImsVelocity
            // 
            this.labelImsVelocity.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelImsVelocity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImsVelocity.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelImsVelocity.Location = new System.Drawing.Point(400, 313);
            this.labelImsVelocity.Name = "labelImsVelocity";
            this.labelImsVelocity.Size = new System.Drawing.Size(103, 24);
            this.labelImsVelocity.TabIndex = 66;
            this.labelImsVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label30.Location = new System.Drawing.Point(312, 313);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(80, 20);
            this.label30.TabIndex = 65;
            this.label30.Text = "Speed:";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelImsHRate
            // 
            this.labelImsHRate.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelImsHRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImsHRate.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelImsHRate.Location = new System.Drawing.Point(400, 288);
            this.labelImsHRate.Name = "labelImsHRate";
            this.labelImsHRate.Size = new System.Drawing.Size(103, 24);
            this.labelImsHRate.TabIndex = 64;
            this.labelImsHRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label32.Location = new System.Drawing.Point(312, 288);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(80, 20);
            this.label32.TabIndex = 63;
            this.label32.Text = "H-Rate:";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelImsZRate
            // 
            this.labelImsZRate.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelImsZRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImsZRate.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelImsZRate.Location = new System.Drawing.Point(400, 265);
            this.labelImsZRate.Name = "labelImsZRate";
            this.labelImsZRate.Size = new System.Drawing.Size(103, 24);
            this.labelImsZRate.TabIndex = 62;
            this.labelImsZRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label34.Location = new System.Drawing.Point(312, 265);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(80, 20);
            this.label34.TabIndex = 61;
            this.label34.Text = "Z-Rate:";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAsphaltTemperature
            // 
            this.labelAsphaltTemperature.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelAsphaltTemperature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelAsphaltTemperature.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelAsphaltTemperature.Location = new System.Drawing.Point(152, 472);
            this.labelAsphaltTemperature.Name = "labelAsphaltTemperature";
            this.labelAsphaltTemperature.Size = new System.Drawing.Size(103, 24);
            this.labelAsphaltTemperature.TabIndex = 74;
            this.labelAsphaltTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label14.Location = new System.Drawing.Point(64, 472);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 20);
            this.label14.TabIndex = 73;
            this.label14.Text = "Asphalt:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPavementTemperature
            // 
            this.labelPavementTemperature.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelPavementTemperature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPavementTemperature.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelPavementTemperature.Location = new System.Drawing.Point(152, 446);
            this.labelPavementTemperature.Name = "labelPavementTemperature";
            this.labelPavementTemperature.Size = new System.Drawing.Size(103, 24);
            this.labelPavementTemperature.TabIndex = 72;
            this.labelPavementTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label22.Location = new System.Drawing.Point(64, 446);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 20);
            this.label22.TabIndex = 71;
            this.label22.Text = "Pavement:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAmbientTemperature
            // 
            this.labelAmbientTemperature.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelAmbientTemperature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelAmbientTemperature.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelAmbientTemperature.Location = new System.Drawing.Point(152, 424);
            this.labelAmbientTemperature.Name = "labelAmbientTemperature";
            this.labelAmbientTemperature.Size = new System.Drawing.Size(103, 24);
            this.labelAmbientTemperature.TabIndex = 70;
            this.labelAmbientTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label27.Location = new System.Drawing.Point(72, 424);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(72, 20);
            this.label27.TabIndex = 69;
            this.label27.Text = "Ambient:";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTemperatureUnit
            // 
            this.labelTemperatureUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.labelTemperatureUnit.Location = new System.Drawing.Point(264, 424);
            this.labelTemperatureUnit.Name = "labelTemperatureUnit";
            this.labelTemperatureUnit.Size = new System.Drawing.Size(40, 20);
            this.labelTemperatureUnit.TabIndex = 75;
            this.labelTemperatureUnit.Text = "°C";
            this.labelTemperatureUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(8, 400);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 20);
            this.label6.TabIndex = 76;
            this.label6.Text = "Temp:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.label18.Location = new System.Drawing.Point(0, 873);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 20);
            this.label18.TabIndex = 77;
            this.label18.Text = "Events:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEventKey
            // 
            this.labelEventKey.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelEventKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelEventKey.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelEventKey.Location = new System.Drawing.Point(312, 873);
            this.labelEventKey.Name = "labelEventKey";
            this.labelEventKey.Size = new System.Drawing.Size(55, 24);
            this.labelEventKey.TabIndex = 79;
            this.labelEventKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label29.Location = new System.Drawing.Point(256, 873);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(48, 20);
            this.label29.TabIndex = 78;
            this.label29.Text = "Key:";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEventRemark
            // 
            this.labelEventRemark.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelEventRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelEventRemark.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelEventRemark.Location = new System.Drawing.Point(312, 896);
            this.labelEventRemark.Name = "labelEventRemark";
            this.labelEventRemark.Size = new System.Drawing.Size(271, 24);
            this.labelEventRemark.TabIndex = 81;
            this.labelEventRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label31.Location = new System.Drawing.Point(256, 896);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(48, 20);
            this.label31.TabIndex = 80;
            this.label31.Text = "Rem:";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.label25.Location = new System.Drawing.Point(-7, 643);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(80, 20);
            this.label25.TabIndex = 82;
            this.label25.Text = "Camera:";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEventRemarkStation
            // 
            this.labelEventRemarkStation.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelEventRemarkStation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelEventRemarkStation.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelEventRemarkStation.Location = new System.Drawing.Point(136, 896);
            this.labelEventRemarkStation.Name = "labelEventRemarkStation";
            this.labelEventRemarkStation.Size = new System.Drawing.Size(119, 24);
            this.labelEventRemarkStation.TabIndex = 88;
            this.labelEventRemarkStation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEventKeyStation
            // 
            this.labelEventKeyStation.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelEventKeyStation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelEventKeyStation.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelEventKeyStation.Location = new System.Drawing.Point(136, 873);
            this.labelEventKeyStation.Name = "labelEventKeyStation";
            this.labelEventKeyStation.Size = new System.Drawing.Size(119, 24);
            this.labelEventKeyStation.TabIndex = 87;
            this.labelEventKeyStation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEventMark
            // 
            this.labelEventMark.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelEventMark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelEventMark.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelEventMark.Location = new System.Drawing.Point(312, 922);
            this.labelEventMark.Name = "labelEventMark";
            this.labelEventMark.Size = new System.Drawing.Size(271, 24);
            this.labelEventMark.TabIndex = 91;
            this.labelEventMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label36.Location = new System.Drawing.Point(256, 922);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(48, 20);
            this.label36.TabIndex = 90;
            this.label36.Text = "Mark:";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.label33.Location = new System.Drawing.Point(0, 693);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(80, 20);
            this.label33.TabIndex = 92;
            this.label33.Text = "Triggers:";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTrigger1Altitude
            // 
            this.labelTrigger1Altitude.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTrigger1Altitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTrigger1Altitude.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelTrigger1Altitude.Location = new System.Drawing.Point(136, 814);
            this.labelTrigger1Altitude.Name = "labelTrigger1Altitude";
            this.labelTrigger1Altitude.Size = new System.Drawing.Size(155, 24);
            this.labelTrigger1Altitude.TabIndex = 98;
            this.labelTrigger1Altitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label39.Location = new System.Drawing.Point(48, 814);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(80, 20);
            this.label39.TabIndex = 97;
            this.label39.Text = "Altitude:";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTrigger1Longitude
            // 
            this.labelTrigger1Longitude.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTrigger1Longitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTrigger1Longitude.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelTrigger1Longitude.Location = new System.Drawing.Point(136, 789);
            this.labelTrigger1Longitude.Name = "labelTrigger1Longitude";
            this.labelTrigger1Longitude.Size = new System.Drawing.Size(155, 24);
            this.labelTrigger1Longitude.TabIndex = 96;
            this.labelTrigger1Longitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label41.Location = new System.Drawing.Point(48, 789);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(80, 20);
            this.label41.TabIndex = 95;
            this.label41.Text = "Longitude:";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTrigger1Latitude
            // 
            this.labelTrigger1Latitude.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTrigger1Latitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTrigger1Latitude.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelTrigger1Latitude.Location = new System.Drawing.Point(136, 766);
            this.labelTrigger1Latitude.Name = "labelTrigger1Latitude";
            this.labelTrigger1Latitude.Size = new System.Drawing.Size(155, 24);
            this.labelTrigger1Latitude.TabIndex = 94;
            this.labelTrigger1Latitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label43.Location = new System.Drawing.Point(48, 766);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(80, 20);
            this.label43.TabIndex = 93;
            this.label43.Text = "Latitude:";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTrigger2Altitude
            // 
            this.labelTrigger2Altitude.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTrigger2Altitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTrigger2Altitude.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelTrigger2Altitude.Location = new System.Drawing.Point(348, 814);
            this.labelTrigger2Altitude.Name = "labelTrigger2Altitude";
            this.labelTrigger2Altitude.Size = new System.Drawing.Size(155, 24);
            this.labelTrigger2Altitude.TabIndex = 101;
            this.labelTrigger2Altitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTrigger2Longitude
            // 
            this.labelTrigger2Longitude.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTrigger2Longitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTrigger2Longitude.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelTrigger2Longitude.Location = new System.Drawing.Point(348, 789);
            this.labelTrigger2Longitude.Name = "labelTrigger2Longitude";
            this.labelTrigger2Longitude.Size = new System.Drawing.Size(155, 24);
            this.labelTrigger2Longitude.TabIndex = 100;
            this.labelTrigger2Longitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTrigger2Latitude
            // 
            this.labelTrigger2Latitude.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTrigger2Latitude.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTrigger2Latitude.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelTrigger2Latitude.Location = new System.Drawing.Point(348, 766);
            this.labelTrigger2Latitude.Name = "labelTrigger2Latitude";
            this.labelTrigger2Latitude.Size = new System.Drawing.Size(155, 24);
            this.labelTrigger2Latitude.TabIndex = 99;
            this.labelTrigger2Latitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTrigger1Dmi
            // 
            this.labelTrigger1Dmi.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTrigger1Dmi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTrigger1Dmi.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelTrigger1Dmi.Location = new System.Drawing.Point(136, 730);
            this.labelTrigger1Dmi.Name = "labelTrigger1Dmi";
            this.labelTrigger1Dmi.Size = new System.Drawing.Size(155, 24);
            this.labelTrigger1Dmi.TabIndex = 102;
            this.labelTrigger1Dmi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTrigger2Dmi
            // 
            this.labelTrigger2Dmi.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTrigger2Dmi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTrigger2Dmi.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelTrigger2Dmi.Location = new System.Drawing.Point(348, 730);
            this.labelTrigger2Dmi.Name = "labelTrigger2Dmi";
            this.labelTrigger2Dmi.Size = new System.Drawing.Size(155, 24);
            this.labelTrigger2Dmi.TabIndex = 103;
            this.labelTrigger2Dmi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStationUnit2
            // 
            this.labelStationUnit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.labelStationUnit2.Location = new System.Drawing.Point(509, 735);
            this.labelStationUnit2.Name = "labelStationUnit2";
            this.labelStationUnit2.Size = new System.Drawing.Size(96, 20);
            this.labelStationUnit2.TabIndex = 104;
            this.labelStationUnit2.Text = "km";
            this.labelStationUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTrigger1Fill
            // 
            this.labelTrigger1Fill.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTrigger1Fill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTrigger1Fill.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelTrigger1Fill.Location = new System.Drawing.Point(136, 693);
            this.labelTrigger1Fill.Name = "labelTrigger1Fill";
            this.labelTrigger1Fill.Size = new System.Drawing.Size(155, 24);
            this.labelTrigger1Fill.TabIndex = 105;
            this.labelTrigger1Fill.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label40.Location = new System.Drawing.Point(512, 696);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(96, 20);
            this.label40.TabIndex = 106;
            this.label40.Text = "Idle shots";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTrigger2Fill
            // 
            this.labelTrigger2Fill.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelTrigger2Fill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTrigger2Fill.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelTrigger2Fill.Location = new System.Drawing.Point(348, 693);
            this.labelTrigger2Fill.Name = "labelTrigger2Fill";
            this.labelTrigger2Fill.Size = new System.Drawing.Size(155, 24);
            this.labelTrigger2Fill.TabIndex = 107;
            this.labelTrigger2Fill.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.label38.Location = new System.Drawing.Point(304, 403);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(83, 20);
            this.label38.TabIndex = 108;
            this.label38.Text = "Voltages:";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelVoltage0
            // 
            this.labelVoltage0.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelVoltage0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelVoltage0.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelVoltage0.Location = new System.Drawing.Point(400, 424);
            this.labelVoltage0.Name = "labelVoltage0";
            this.labelVoltage0.Size = new System.Drawing.Size(79, 24);
            this.labelVoltage0.TabIndex = 109;
            this.labelVoltage0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelVoltage1
            // 
            this.labelVoltage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelVoltage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelVoltage1.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelVoltage1.Location = new System.Drawing.Point(400, 447);
            this.labelVoltage1.Name = "labelVoltage1";
            this.labelVoltage1.Size = new System.Drawing.Size(79, 24);
            this.labelVoltage1.TabIndex = 110;
            this.labelVoltage1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelVoltage2
            // 
            this.labelVoltage2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelVoltage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelVoltage2.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelVoltage2.Location = new System.Drawing.Point(400, 472);
            this.labelVoltage2.Name = "labelVoltage2";
            this.labelVoltage2.Size = new System.Drawing.Size(79, 24);
            this.labelVoltage2.TabIndex = 111;
            this.labelVoltage2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelVoltage3
            // 
            this.labelVoltage3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelVoltage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelVoltage3.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelVoltage3.Location = new System.Drawing.Point(400, 495);
            this.labelVoltage3.Name = "labelVoltage3";
            this.labelVoltage3.Size = new System.Drawing.Size(79, 24);
            this.labelVoltage3.TabIndex = 112;
            this.labelVoltage3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelVoltage4
            // 
            this.labelVoltage4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelVoltage4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelVoltage4.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelVoltage4.Location = new System.Drawing.Point(400, 520);
            this.labelVoltage4.Name = "labelVoltage4";
            this.labelVoltage4.Size = new System.Drawing.Size(79, 24);
            this.labelVoltage4.TabIndex = 113;
            this.labelVoltage4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelVoltage5
            // 
            this.labelVoltage5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelVoltage5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelVoltage5.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelVoltage5.Location = new System.Drawing.Point(400, 543);
            this.labelVoltage5.Name = "labelVoltage5";
            this.labelVoltage5.Size = new System.Drawing.Size(79, 24);
            this.labelVoltage5.TabIndex = 114;
            this.labelVoltage5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.label42.Location = new System.Drawing.Point(20, 552);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(117, 20);
            this.label42.TabIndex = 115;
            this.label42.Text = "Pressure:";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAmbientPressure
            // 
            this.labelAmbientPressure.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelAmbientPressure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelAmbientPressure.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelAmbientPressure.Location = new System.Drawing.Point(152, 577);
            this.labelAmbientPressure.Name = "labelAmbientPressure";
            this.labelAmbientPressure.Size = new System.Drawing.Size(103, 24);
            this.labelAmbientPressure.TabIndex = 116;
            this.labelAmbientPressure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPressureUnit
            // 
            this.labelPressureUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.labelPressureUnit.Location = new System.Drawing.Point(256, 580);
            this.labelPressureUnit.Name = "labelPressureUnit";
            this.labelPressureUnit.Size = new System.Drawing.Size(40, 20);
            this.labelPressureUnit.TabIndex = 117;
            this.labelPressureUnit.Text = "kPa";
            this.labelPressureUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label44
            // 
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label44.Location = new System.Drawing.Point(491, 426);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(67, 20);
            this.label44.TabIndex = 118;
            this.label44.Text = "Volt";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelWheelTemperature
            // 
            this.labelWheelTemperature.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelWheelTemperature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelWheelTemperature.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelWheelTemperature.Location = new System.Drawing.Point(152, 509);
            this.labelWheelTemperature.Name = "labelWheelTemperature";
            this.labelWheelTemperature.Size = new System.Drawing.Size(103, 24);
            this.labelWheelTemperature.TabIndex = 120;
            this.labelWheelTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label46
            // 
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label46.Location = new System.Drawing.Point(64, 509);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(80, 20);
            this.label46.TabIndex = 119;
            this.label46.Text = "Wheel:";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelWheelPressure
            // 
            this.labelWheelPressure.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelWheelPressure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelWheelPressure.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelWheelPressure.Location = new System.Drawing.Point(152, 602);
            this.labelWheelPressure.Name = "labelWheelPressure";
            this.labelWheelPressure.Size = new System.Drawing.Size(103, 24);
            this.labelWheelPressure.TabIndex = 121;
            this.labelWheelPressure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label45
            // 
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label45.Location = new System.Drawing.Point(57, 602);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(80, 20);
            this.label45.TabIndex = 122;
            this.label45.Text = "Wheel:";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label47
            // 
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label47.Location = new System.Drawing.Point(64, 579);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(72, 20);
            this.label47.TabIndex = 123;
            this.label47.Text = "Ambient:";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDmiFileReading
            // 
            this.labelDmiFileReading.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelDmiFileReading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDmiFileReading.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelDmiFileReading.Location = new System.Drawing.Point(104, 33);
            this.labelDmiFileReading.Name = "labelDmiFileReading";
            this.labelDmiFileReading.Size = new System.Drawing.Size(127, 24);
            this.labelDmiFileReading.TabIndex = 124;
            this.labelDmiFileReading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label3.Location = new System.Drawing.Point(8, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.TabIndex = 125;
            this.label3.Text = "File";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDmiCalibrationDate
            // 
            this.labelDmiCalibrationDate.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelDmiCalibrationDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDmiCalibrationDate.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelDmiCalibrationDate.Location = new System.Drawing.Point(345, 57);
            this.labelDmiCalibrationDate.Name = "labelDmiCalibrationDate";
            this.labelDmiCalibrationDate.Size = new System.Drawing.Size(135, 24);
            this.labelDmiCalibrationDate.TabIndex = 126;
            this.labelDmiCalibrationDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label48
            // 
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label48.Location = new System.Drawing.Point(484, 58);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(113, 20);
            this.label48.TabIndex = 127;
            this.label48.Text = "Calibration Date";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label49
            // 
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label49.Location = new System.Drawing.Point(4, 360);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(140, 20);
            this.label49.TabIndex = 128;
            this.label49.Text = "Radius of Curve:";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelImsRadiusOfCurve
            // 
            this.labelImsRadiusOfCurve.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelImsRadiusOfCurve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImsRadiusOfCurve.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelImsRadiusOfCurve.Location = new System.Drawing.Point(152, 360);
            this.labelImsRadiusOfCurve.Name = "labelImsRadiusOfCurve";
            this.labelImsRadiusOfCurve.Size = new System.Drawing.Size(103, 24);
            this.labelImsRadiusOfCurve.TabIndex = 129;
            this.labelImsRadiusOfCurve.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label50
            // 
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.label50.Location = new System.Drawing.Point(264, 360);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(128, 20);
            this.label50.TabIndex = 130;
            this.label50.Text = "Degree of Curve:";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelImsDegreeOfCurve
            // 
            this.labelImsDegreeOfCurve.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelImsDegreeOfCurve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImsDegreeOfCurve.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelImsDegreeOfCurve.Location = new System.Drawing.Point(400, 360);
            this.labelImsDegreeOfCurve.Name = "labelImsDegreeOfCurve";
            this.labelImsDegreeOfCurve.Size = new System.Drawing.Size(103, 24);
            this.labelImsDegreeOfCurve.TabIndex = 131;
            this.labelImsDegreeOfCurve.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAmbientPressureTemp
            // 
            this.labelAmbientPressureTemp.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelAmbientPressureTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelAmbientPressureTemp.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold);
            this.labelAmbientPressureTemp.Location = new System.Drawing.Point(304, 580);
            this.labelAmbientPressureTemp.Name = "labelAmbientPressureTemp";
            this.labelAmbientPressureTemp.Size = new System.Drawing.Size(103, 24);
            this.labelAmbientPressureTemp.TabIndex = 132;
            this.labelAmbientPressureTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTemperatureUnit2
            // 
            this.labelTemperatureUnit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.labelTemperatureUnit2.Location = new System.Drawing.Point(412, 584);
            this.labelTemperatureUnit2.Name = "labelTemperatureUnit2";
            this.labelTemperatureUnit2.Size = new System.Drawing.Size(40, 20);
            this.labelTemperatureUnit2.TabIndex = 133;
            this.labelTemperatureUnit2.Text = "°C";
            this.labelTemperatureUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MonitorRealTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 982);
            this.Controls.Add(this.labelTemperatureUnit2);
            this.Controls.Add(this.labelAmbientPressureTemp);
            this.Controls.Add(this.labelImsDegreeOfCurve);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.labelImsRadiusOfCurve);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.labelDmiCalibrationDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelDmiReading);
            this.Controls.Add(this.labelDmiFileReading);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.labelWheelPressure);
            this.Controls.Add(this.labelWheelTemperature);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.labelPressureUnit);
            this.Controls.Add(this.labelAmbientPressure);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.labelVoltage5);
            this.Controls.Add(this.labelVoltage4);
            this.Controls.Add(this.labelVoltage3);
            this.Controls.Add(this.labelVoltage2);
            this.Controls.Add(this.labelVoltage1);
            this.Controls.Add(this.labelVoltage0);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.labelTrigger2Fill);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.labelTrigger1Fill);
            this.Controls.Add(this.labelStationUnit2);
            this.Controls.Add(this.labelTrigger2Dmi);
            this.Controls.Add(this.labelTrigger1Dmi);
            this.Controls.Add(this.labelTrigger2Altitude);
            this.Controls.Add(this.labelTrigger2Longitude);
            this.Controls.Add(this.labelTrigger2Latitude);
            this.Controls.Add(this.labelTrigger1Altitude);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.labelTrigger1Longitude);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.labelTrigger1Latitude);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.labelEventMark);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.labelEventRemarkStation);
            this.Controls.Add(this.labelEventKeyStation);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.labelEventRemark);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.labelEventKey);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelTemperatureUnit);
            this.Controls.Add(this.labelAsphaltTemperature);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.labelPavementTemperature);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.labelAmbientTemperature);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.labelImsTemperature);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.labelImsVelocity);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.labelImsHRate);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.labelImsZRate);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.labelImsCrossfall);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.labelImsHeading);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.labelImsGrade);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.labelImsBank);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.labelGpsBeacon);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.labelGpsAge);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.labelGpsHDOP);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.labelGpsSVs);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.labelGpsDmi);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.labelGpsAltitude);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.labelGpsLongitude);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.labelGpsLatitude);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.labelGpsUTC);
            this.Controls.Add(this.labelGpsStatus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.labelVelocityMaximum);
            this.Controls.Add(this.labelVelocityMinimum);
            this.Controls.Add(this.labelSpeedUnit);
            this.Controls.Add(this.labelVelocityReading);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.labelFileUnits);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelmmpp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelDmiCalibration);
            this.Controls.Add(this.labelUpDn);
            this.Controls.Add(this.labelStationUnit);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MonitorRealTime";
            this.ShowInTaskbar = false;
            this.Text = "DMI, GPS, IMS, Temp";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MonitorRealTime_FormClosing);
            this.Load += new System.EventHandler(this.MonitorRealTime_Load);
            this.ResumeLayout(false);

        }
    }
}
