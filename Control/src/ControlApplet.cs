using System;
using System.Windows.Forms;

namespace Applets
{
    public class ControlApplet : AppletBase, IDisposable
    {
        public static ControlDisplay Display;
        public static ControlSetup Setup;
        public static ControlOptions Options;
        public static MessageServer MessageServer;

        public static bool OptionAutoExit = false;
        public static bool OptionAutoStart = false;
        public static bool RspSinkReady = false;
        public static bool FwdFastReady = false;
        public static bool EncMfvReady = false;
        public static bool EncCamReady = false;
        /// <summary>
        /// The electronics units' network: a unit's address is this and its number (192.168.1. on
        /// the vehicle). A setting of the database.
        /// </summary>
        public static string ElecNetwork = "127.0.0.";

        public override bool MainStart()
        {
            bool Result = base.MainStart();

            // A console that names its master (Setup, Master IP) is the second computer, its slave.
            Command.SecondaryComputer = App.DataBase.LoadString("ControlSetup", "MasterIP", "").Trim() != "";
            App.AppRole = Command.SecondaryComputer ? AppRole.Slave : AppRole.Master;
            // The value in the database overrides the default held in the field.
            ElecNetwork = App.DataBase.LoadString("ControlApplet", "ElecNetwork", ElecNetwork);
            MessageServer = new MessageServer(App.ControlPort);
            try
            {
                Setup = new ControlSetup();
                Options = new ControlOptions();
                Display = new ControlDisplay();
                Result = true;
            }
            catch (Exception ex)
            {
                SyvoVio.Logger.I.WriteException(1, ex, "ControlApplet.MainStart");
                Result = false;
            }
            Messages.DisplayWindowHandle = Display.Handle;
            return Result;
        }

        public override bool MainStop()
        {
            try
            {
                // The first exception skips every later step, base.MainStop included, and returns
                // false.
                MessageServer.RequestStop();
                Options.Close();
                Setup.Terminate();
                Setup.Close();
                Display.Terminate();
                base.MainStop();
            }
            catch (Exception MA)
            {
                SyvoVio.Logger.I.WriteDebug("Error occurred in MainStop: {0}", MA.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Starts every program that is selected or required, as many instances as it is set to,
        /// with the serial number of the primary data program.
        /// </summary>
        public static void StartTheShow(string serial, bool simulate, string language)
        {
            // Only these two readiness flags are cleared before a start; EncMfvReady and
            // EncCamReady keep their values.
            RspSinkReady = false;
            FwdFastReady = false;
            foreach (AppTarget apptarget in ControlTargets.Apps)
            {
                if (apptarget.AppName == AppName.None) continue;
                // Primary is worked out again on every start. It is true only for a main, selected
                // target whose serial number equals the one passed in.
                apptarget.Primary = apptarget.Main && apptarget.Selected && apptarget.SerialNumber == serial;
                // Instances are numbered from 1; a count of zero or less starts none.
                for (int instance = 1; instance <= apptarget.Instances; instance++)
                {
                    MessageServer.StartApplet(serial, simulate, false, language, apptarget, instance);
                }
            }
        }

        public static void StopTheShow()
        {
            MessageServer.StopApplets();
            foreach (AppTarget apptarget in ControlTargets.Apps)
            {
                // Started is cleared on every target, including ones that were never started.
                apptarget.Started = false;
            }
        }

        public override void DragForms(int dX, int dY)
        {
            base.DragForms(dX, dY);

            Util.DragForm(Display, dX, dY);
            Util.DragForm(Setup, dX, dY, Display);
            Util.DragForm(Options, dX, dY, Display);
        }

        public override void Lock_Forms()
        {
            Display.LockDown();
        }

        public override void Unlock_Forms()
        {
            Display.UnLock();
        }
    }
}
