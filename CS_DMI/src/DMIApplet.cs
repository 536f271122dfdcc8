/*
 * Runs the applet for the travelled-distance counter: it creates the forms, picks the applet's
 * role and the control messages it asks for, and sets calibration limits for the current system
 * type. On each sensor message, the primary instance works out a velocity from the change in
 * station over time, smooths it and broadcasts it. Other messages set the station, pause or resume
 * the count, reload the device and check its calibration after a system change, and record photo
 * counts for the calibration form. These paths share static state: the previous station and time,
 * the current velocity, the calibration limits and the station saved during a pause.
 */
using SyvoVio;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Applets
{
	public class DMIApplet : AppletBase, IDisposable
	{
		 // Declare forms //
		//***************//

		public static DMIDisplay Display;
		public static DMISetup Setup;
		public static DMIOptions Options;
		public static DmiCalibration DmiCalibration;



		// Declare variables //
		//***************//
		static DateTime   DmiDateTimePrevious = DateTime.Now;
		/// <summary>
		/// Station and timestamp from the last velocity sample; SetStation, ResetVelocityData and
		/// each accepted sample move them together, so a station jump is never read as motion.
		/// </summary>
		static double     DmiPrevious         = 0;
		/// <summary>
		/// Smoothed velocity in station units per hour; it carries over between samples and is
		/// changed only by the sensor message handler.
		/// </summary>
		static double     DmiVeloctiy         = 0;
        /// <summary>
        /// Starting values only; SetCalibrationLimits replaces them in MainStart and after each
        /// system change.
        /// </summary>
        public static int CalibrationMinimum  = 10000;
        public static int CalibrationTypical  = 10000000;
        public static int CalibrationMaximum  = 200000000;
        /// <summary>
        /// Station held while the count is paused, then written back when it resumes.
        /// </summary>
        public static double SavedStation     = 0;
        
        public static DataBaseSections DataBaseSections = new DataBaseSections();


		//***************//
		// Public methods
		//***************//

        public override bool MainStart()
        {
            bool result = base.MainStart();

            App.AppRole = AppRole.DmiApplet;
            // Any instance after the first takes the second-applet role and so skips the device,
            // calibration and velocity work below.
            if (Command.AppletInstance > 1) App.AppRole = AppRole.SecondApplet;

            try
            {
                Display = new DMIDisplay();
                Setup = new DMISetup();
                Options = new DMIOptions();
                result = true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(string.Format("Error occurred in MainStart: {0}", ex.Message));
                result = false;
            }
            // Uses the display form's handle, so this depends on the forms created above.
            Messages.DisplayWindowHandle = Display.Handle;

            // Only the primary instance on a non-secondary computer loads the device and builds
            // the calibration form. Other instances ask just for the counter and return early,
            // which skips the encoder and calibration-limit setup.
            if (App.AppRole == AppRole.DmiApplet && ! Command.SecondaryComputer)
            {
                App.Devices.DmiDevice.LoadDevice();
                DmiCalibration = new DmiCalibration();
                // Showing and then hiding the form creates its window, so it can take part while
                // unseen.
                DmiCalibration.Show();
                DmiCalibration.Hide();
                
                Messages.Requested = "CTRL SET STATUS DMI VELOCITY EVENT";
            }
            else
            {
                Messages.Requested = "CTRL SET DMI";
                return true;
            }
    
            //Request velocity from trigger encoder
            bool trigger = false;
 
            // A COM port greater than zero means an external encoder supplies the count. In that
            // case the request is widened to include the encoder's status, velocity and events.
            if (Equipment.ComPort > 0)
            {
                switch (Equipment.Brand)
                {
                    case (int)EquipmentType.GRE :	
                        if (Equipment.SystemType != SystemType.GroundPenetratingRadar && Equipment.SystemType == SystemType.Ablecore)
                        {
                             Messages.Requested = "CTRL SET DMI STATUS VELOCITY EVENT";
                            trigger = true;
                        }
                        break;
                    case (int)EquipmentType.DT :		
                        if (!Util.IsExeRunning("Trigger"))
                        {		
                            Messages.Requested = "CTRL SET DMI STATUS VELOCITY EVENT";
                            trigger = true;
                        }
                        break;
                }
            }

            // The encoder interface is created once and reused if it already exists.
            if (trigger && App.EncoderInterface == null)
            {
			    App.EncoderInterface = new EncoderInterface();	
			    App.EncoderInterface.Show();
                App.EncoderInterface.Hide();
            }
             
            SetCalibrationLimits(Equipment.SystemType);
            
            return result;
        }

        public override bool MainStop()
		{
			try
			{
                // The calibration form exists only in the primary role, so it is closed under the
                // same test. An exception stops the remaining closes and makes the method return
                // false.
                if (App.AppRole == AppRole.DmiApplet && ! Command.SecondaryComputer)
				{
					DmiCalibration.Terminate();
					DmiCalibration.Close();
				}
				Options.Terminate();
				Options.Close();
				Setup.Terminate();
				Setup.Close();
				Display.Terminate();
				Display.Close();
				base.MainStop();
			}
			catch(Exception ex)
			{
				Debug.WriteLine(string.Format("Error occurred in MainStop: {0}", ex.Message));
				return false;
			}
			return true;
		}
		
		public override void DragForms(int dX, int dY)
		{
			base.DragForms (dX, dY);
			Util.DragForm(Display, dX, dY);
			Util.DragForm(Setup, dX, dY, Display);
			Util.DragForm(Options, dX, dY, Display);
            Util.DragForm(DmiCalibration, dX, dY, Display);
		}

        /// <summary>
        /// Moves the count to a given station. With an encoder its counter is set; otherwise the
        /// simulated device is set in simulation mode. In both non-encoder cases the velocity
        /// baseline is then re-read from the current message.
        /// </summary>
        public void SetStation(double stn)
        {
            if (Equipment.ComPort > 0)
            {
                App.EncoderInterface.SetCounter(stn, true);
            }
            else
            { 
                if (Command.SimulationMode)
                {
                    App.Devices.DmiDevice.Station.Default = stn;
                }

                DmiPrevious = Messages.MessageData.Dmi.Default;
                DmiDateTimePrevious = Messages.MessageData.Dmi.DateTime;
            }
        }

        /// <summary>
        /// Pause and resume the survey counter
        /// </summary>
        public void PauseDmi()
        {
            // A true pause flag saves the station and stops counting; a false flag restores the
            // saved station.
            if (Messages.MessageData.DmiPause)
            {
                SavedStation = App.Devices.DmiDevice.Station.Default;

                if (Equipment.ComPort > 0)
                {
                    App.EncoderInterface.SendPause();
                }
                else
                {
                    // Outside simulation and without an encoder, the station in the message data
                    // replaces the device's station as the saved value.
                    if (! Command.SimulationMode)
                        SavedStation = Messages.MessageData.Dmi.Default;
                }
            }
            else
            {
                Messages.Send_SET_DMI(Messages.MessageData.DmiDirection, SavedStation, double.NaN);

                if (Equipment.ComPort > 0)
                {
                    App.EncoderInterface.SetCounter(SavedStation, false);
                    App.EncoderInterface.SendSource();
                }
                else
                {
                    if (Command.SimulationMode)
                    {
                        App.Devices.DmiDevice.Station.Default = SavedStation;
                    }
                    else
                    {
                        Messages.MessageData.Dmi.Default = SavedStation;
                    }
                }
                
                // Resetting the baseline to the restored station and to the current time keeps the
                // paused interval from showing up as movement.
                Program.Applet.ResetVelocityData(SavedStation);
            }
        }

        public void ResetVelocityData(double prevdmi)
        {
            DmiPrevious = prevdmi;
            DmiDateTimePrevious  = DateTime.Now;
        }

        public void SetCalibrationLimits(SystemType SysType)
        {
            // System types not listed here keep their earlier limits.
            switch (SysType)
            {
                case SystemType.Ablecore :
                    CalibrationMinimum = 10000;
                    CalibrationTypical = 60000;
                    CalibrationMaximum = 1000000;      
                    break;
                case SystemType.IronCAP :
                    CalibrationMinimum = 4000000;
                    CalibrationTypical = 8500000;
                    CalibrationMaximum = 25000000;  
                    break;
                case SystemType.Standard :
                case SystemType.ASG4300 :
                case SystemType.Profiler :
                case SystemType.GroundPenetratingRadar :
                    CalibrationMinimum = 3000000;
                    CalibrationTypical = 10000000;
                    CalibrationMaximum = 400000000;          
                    break;
            }

            // With an encoder the maximum is always raised to 400000000, whatever the system type.
            if (Equipment.ComPort > 0)
            {
                CalibrationMaximum = 400000000;
            }
        }

        public override void Messages_MessageReceived(MessageKeys newMessage)
        {
            if (newMessage == MessageKeys.SENSOR)
            {
                // Velocity is computed here only by the primary instance on a non-secondary
                // computer without an encoder, and only while no live velocity is being reported.
                if (App.AppRole != AppRole.DmiApplet) return;
                if (Command.SecondaryComputer) return;
                if (Equipment.ComPort > 0) return;
                if (Messages.MessageData.Velocity.Live) return;
                bool parked = (Messages.MessageData.Park != Park.Off || Messages.MessageData.Brake != Brake.Off);

                double velocity_Interval = 1;
                // Parked or braked, samples are taken every 0.2 s instead of every 1 s.
                if (parked) velocity_Interval = 0.2;

                // Gate by wall clock: return until a full interval has passed since the previous
                // sample.
                if (DmiDateTimePrevious.AddSeconds(velocity_Interval) > DateTime.Now) return;

                double totalSecs = (Messages.MessageData.Dmi.DateTime - DmiDateTimePrevious).TotalSeconds;
                // The message timestamp must give a span between half an interval and 5 s;
                // otherwise no velocity is sent.
                if (totalSecs >= velocity_Interval / 2 && totalSecs < 5)
                {
                    // Station change per second times 3600 gives a rate per hour. For example, a
                    // change of 0.01 over 1 s gives 36.
                    double stationDifference = (Messages.MessageData.Dmi.Default - DmiPrevious) / totalSecs * 60 * 60;
                    if (Messages.MessageData.DmiDirection == -1) stationDifference = -stationDifference;

                    // Rates of 200 or more are dropped as implausible.
                    if (Math.Abs(stationDifference) < 200)
                    {
                        if (parked)
                        {
                            DmiVeloctiy = stationDifference;
                        }
                        else
                        {
                            // The step toward the new rate is weighted by its relative change,
                            // clamped to 0.1 to 1. For example, old 50 and new 60 give 10/60,
                            // about 0.167, so the velocity becomes about 51.67. From 0 to 60 the
                            // weight is 1 and the velocity jumps straight to 60.
                            double cha = Math.Abs(stationDifference - DmiVeloctiy);
                            double chg = 1;
                            if (stationDifference != 0) chg = Math.Abs(cha / stationDifference);
                            if (chg > 1) chg = 1;
                            if (chg < .1) chg = .1;
                            DmiVeloctiy += (stationDifference - DmiVeloctiy) * chg;
                        }

                        Messages.Send_Velocity(DmiVeloctiy);
                    }
                }
                
                // The baseline moves only after a full interval, so spans of 5 s or more still
                // reset it without sending a velocity.
                if (totalSecs >= velocity_Interval)
                {
                    DmiPrevious = Messages.MessageData.Dmi.Default;
                    DmiDateTimePrevious = Messages.MessageData.Dmi.DateTime;
                }
            }
            else if (newMessage == MessageKeys.DMI)
            {
                // NaN marks that no station change was requested.
                if (!double.IsNaN(App.Devices.DmiDevice.SetStation))
                {
                    SetStation(App.Devices.DmiDevice.SetStation);
                }

                // The changed calibration is saved only by the primary role.
                if (App.AppRole == AppRole.DmiApplet && App.Devices.DmiDevice.CalibrationChanged)
                {
                    App.Devices.DmiDevice.SaveDevice();
                }
            }
            else if (newMessage == MessageKeys.DMIPause)
            {
                PauseDmi();
            }
            else if (newMessage == MessageKeys.System)
            {
                if (Messages.MessageData.SystemChange)
                {
                    // The flag is cleared first so the reload happens once per change.
                    Messages.MessageData.SystemChange = false;
                    if (Equipment.SerialNumber != Messages.MessageData.EquipmentDataBaseName)
                    {
                        Equipment.SerialNumber = Messages.MessageData.EquipmentDataBaseName;
                    }
                    App.Devices.DmiDevice.LoadDevice();
                    SetCalibrationLimits(Messages.MessageData.SystemType);

                    // A calibration outside the new limits falls back to the typical value. For
                    // example, 2000000 on IronCAP becomes 8500000.
                    if (App.Devices.DmiDevice.Calibration < CalibrationMinimum || 
                        App.Devices.DmiDevice.Calibration > CalibrationMaximum)
                    {
                        App.Devices.DmiDevice.Calibration = CalibrationTypical;
                    }
                }
                if (App.AppRole == AppRole.DmiApplet && ! Command.SecondaryComputer)
                {
                    // The primary instance sends the current direction, station and calibration
                    // back out.
                    Messages.Send_SET_DMI(Messages.MessageData.DmiDirection, Messages.MessageData.Dmi.Default, double.NaN, App.Devices.DmiDevice.Calibration);
                }
            }
            else if (newMessage == MessageKeys.PHOTO)
            { 
                if (! Messages.MessageData.PhotoStart || DmiCalibration == null) return; 

                // When both are armed, the start capture wins. The first photo start records the
                // start count and base station, and a later one records the stop count.
                if (DmiCalibration.ArmedForStart)
                {
                    DmiCalibration.ArmedForStart = false;
                    DmiCalibration.StartCount = Messages.MessageData.PhotoOnCount;
                    DmiCalibration.BaseDmi = Messages.MessageData.Dmi.Default;
                }
                else if (DmiCalibration.ArmedForStop)
                {
                    DmiCalibration.ArmedForStop = false;
                    DmiCalibration.StopCount = Messages.MessageData.PhotoOnCount;
                }
            }
        }
        
		/// <summary>
		/// Received a change of state notification from the Main application.
		/// </summary>
		/// <param name="newState">New application state</param>
		public override void Messages_StateChanged(States newState)
		{
			base.Messages_StateChanged(newState);
            if (newState == States.Run)
			{
				// On entering Run, a start station that is not NaN sets the count. The device is
				// set when there is an encoder or in simulation, and the encoder counter is also
				// set when there is an encoder. Otherwise the value goes into the message data.
				if (!double.IsNaN(Messages.MessageData.CtrlStartStation.Default))
                {
                    if (Equipment.ComPort > 0 || Command.SimulationMode)
                    {
                        App.Devices.DmiDevice.Station.Default = Messages.MessageData.CtrlStartStation.Default;
                        if (Equipment.ComPort > 0)
                        {
                            App.EncoderInterface.SetCounter(App.Devices.DmiDevice.Station.Default, true);
                        }
                    }
                    else
                    { 
                        Messages.MessageData.Dmi.Default = Messages.MessageData.CtrlStartStation.Default;	
                    }
                }
			}
			// The new state is recorded after the base class has handled it.
			MainApplication.State = newState;
		}

		public override void Messages_StatusChanged(Status newStatus)
		{
			base.Messages_StatusChanged(newStatus);
			// Mirrors the status onto the equipment.
			Equipment.Status = newStatus;
		}
	}
}
