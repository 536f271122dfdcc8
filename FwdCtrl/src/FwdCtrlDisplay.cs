using System;
using System.Windows.Forms;

namespace Applets
{
    /// <summary>
    /// Main window of the FWD controller. Its timer runs the master's control cycle, starts a
    /// pending command, ends the operation once the master accepts commands again and reports
    /// the drive state to Control; the debug panel fills the window.
    /// </summary>
    public partial class FwdCtrlDisplay : Form
    {
        private Master master;

        public FwdCtrlDisplay(Master master)
        {
            InitializeComponent();
            this.master = master;
            debugWindow.SetMaster(master);
            master.MasterInfoEvent += Master_MasterInfoEvent;
        }

        private void Display_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            Text = App.Identity + (Command.SimulationMode ? " (simulation)" : "");
            App.DataBase.LoadForm(this, true);
            WatchDog.Start();
        }

        private void Master_MasterInfoEvent(MasterInfo info)
        {
            FwdFast.Position.Default = info.DriveInfo.Position;
            debugWindow.SetMasterInfo(info);
            debugWindow.setPaintLabel(string.Format("WL {0:0}° BL {1:0}°\n{2}", info.LocksInfo.WeightLocksAngle, info.LocksInfo.PlateLocksAngle, info.LastErrorText));
        }

        /// <summary>
        /// Starts the command that the host or the debug panel has left in FwdFast.Command.
        /// </summary>
        public void CheckForOperation()
        {
            if (FwdFast.Command != FwdState.None)
                Program.Applet.InitiateOperation();
        }

        /// <summary>
        /// The timer is stopped while a tick runs, so a slow drive call never overlaps the next
        /// tick; after an exit request it is not restarted.
        /// </summary>
        private void WatchDog_Tick(object sender, EventArgs e)
        {
            WatchDog.Stop();
            if (App.ExitFlag)
            {
                Program.MainExit();
                return;
            }
            master.HandleTick();
            CheckForOperation();
            if (FwdFast.Operation != FwdState.Idle && master.ReadyForCommand())
                Program.Applet.TerminateOperation();
            Program.Applet.Send_DriveState();
            debugWindow.Poll();
            Program.Applet.WalkingTheDog();
            WatchDog.Start();
        }

        private void Display_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
                App.DataBase.SaveForm(this);
        }

        public void Terminate()
        {
            WatchDog.Stop();
        }
    }
}
