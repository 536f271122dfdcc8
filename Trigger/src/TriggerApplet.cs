using System;
using System.Globalization;
using System.Windows.Forms;

using SyvoVio;

namespace Applets
{
    /// <summary>
    /// Camera trigger applet: a TRIGGER line each time the station reaches the next trigger
    /// station, Preset pulses of Step metres after the last one. The station comes from the encoder
    /// box on the serial port, or from the DMI lines when there is no box or in simulation.
    /// </summary>
    public class TriggerApplet : AppletBase, IDisposable
    {
        public static TriggerDisplay Display;
        public static TriggerOptions Options;
        public static CameraTrigger CameraTrigger = new CameraTrigger();

        public TriggerApplet()  // Program does not call MainStart, so the applet starts here
        {
            MainStart();
        }

        public override bool MainStart()
        {
            bool Result = base.MainStart();
            App.DataBase.LoadPara( "CameraTrigger", "Preset", ref CameraTrigger.Preset );
            App.DataBase.LoadPara( "CameraTrigger", "Step", ref CameraTrigger.Step );
            EncoderParameters.Load();
            if( Equipment.ComPort > 0 && !Command.SimulationMode )
            {
                App.EncoderInterface = new EncoderInterface();
                App.Devices.DmiDevice.Station.NumericChangedEvent += Station_Changed;
            }
            Display = new TriggerDisplay();
            Options = new TriggerOptions();
            Messages.DisplayWindowHandle = Display.Handle;
            Messages.Requested = "STATUS CTRL DMI SET";
            return Result;
        }

        public override bool MainStop()
        {
            try
            {
                App.DataBase.SavePara( "CameraTrigger", "Preset", CameraTrigger.Preset );
                App.DataBase.SavePara( "CameraTrigger", "Step", CameraTrigger.Step );
                if( Messages.Client != null )
                    Messages.Client.Disconnect();
                Options.Terminate();
                Options.Close();
                Display.Terminate();
                Display.Close();
                base.MainStop();
            }
            catch( Exception MA )
            {
                Logger.I.WriteDebug( "Error occurred in MainStop: {0}", MA.Message );
                return false;
            }
            return true;
        }

        public override void Messages_MessageReceived( MessageKeys newMessage )
        {
            base.Messages_MessageReceived( newMessage );
            if( newMessage == MessageKeys.Dmi && App.EncoderInterface == null )
                Check( Messages.MessageData.Dmi.Default );
        }

        public override void Messages_StateChanged( States newState )
        {
            base.Messages_StateChanged( newState );
            MainApplication.State = newState;
            // A run starts its trigger count and steps from its first station.
            if( newState == States.Started )
            {
                CameraTrigger.Reset();
                CameraTrigger.NextStation = double.NaN;
            }
        }

        public override void Messages_StatusChanged( Status newStatus )
        {
            base.Messages_StatusChanged( newStatus );
            Equipment.Status = newStatus;
        }

        public override void Lock_Forms()
        {
            Options.Hide();
            Display.LockDown();
        }

        public override void Unlock_Forms()
        {
            Display.UnLock();
        }

        void Station_Changed( object sender, double station )
        {
            Check( station );
        }

        /// <summary>
        /// Fires when the station reaches the next trigger station in the direction of travel; the
        /// first station after a start fires at once. Jitter is how far past the wanted station the
        /// trigger came. Images are saved while recording; otherwise the camera only shows them.
        /// </summary>
        public void Check( double station )
        {
            CameraTrigger t = CameraTrigger;
            if( double.IsNaN( station ) )
                return;
            t.SignedStep = Messages.MessageData.DmiDirection < 0 ? -t.Step : t.Step;
            t.Increase = t.SignedStep > 0;
            double interval = t.Preset * t.SignedStep / 1000.0;  // km
            if( !double.IsNaN( t.NextStation ) && ( station - t.NextStation ) * interval < 0 )
                return;
            t.Desired = double.IsNaN( t.NextStation ) ? station : t.NextStation;
            t.Actual = station;
            t.Jitter.Default = ( t.Actual - t.Desired ) * ( t.Increase ? 1000000.0 : -1000000.0 );
            t.Interval = t.StopWatch.ElapsedMilliseconds;
            t.StopWatch.Restart();
            t.LastStation = station;
            t.NextStation = t.Desired + interval;
            // A jump of more than one step (the counter was set) starts the steps again from here.
            if( ( station - t.NextStation ) * interval >= 0 )
                t.NextStation = station + interval;
            t.Triggers++;
            t.AFired = true;
            TriggerType type = Equipment.Status == Status.Recording ? TriggerType.SAVE : TriggerType.Camera;
            Messages.SendMessage( string.Format( CultureInfo.InvariantCulture, "TRIGGER {0} {1} {2:0.000000}", type, Command.AppletInstance, station ) );
        }
    }
}
