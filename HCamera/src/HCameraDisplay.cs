using System;
using System.Threading;
using System.Windows.Forms;
using HalconDotNet;

namespace Applets
{
    /// <summary>
    /// Main form of the camera applet: the camera's window and its counters (triggers, images
    /// grabbed and saved, errors), the station of the last image and the trigger interval. It opens
    /// the camera of the saved setup when it loads; its menu opens Setup, Adjustments, Options and
    /// Auto Exposure. The WatchDog timer runs the applet and ends it on an exit request.
    /// </summary>
    public partial class HCameraDisplay : Form
    {
        public CameraBase Camera = null;
        /// <summary>The grab thread and the snap of the last image it handed over</summary>
        public HCameraThreads CameraThreads = null;
        public SnapObject LastSnap = null;

        public HCameraDisplay()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this);
            Text = "Camera " + HCameraApplet.CameraNumber;
            exitToolStripMenuItem.Visible = !Command.NoExitMenu;
        }

        private void Display_Load(object sender, EventArgs e)
        {
            Icon = App.Icon;
            App.DataBase.LoadForm(this, true);
            OpenCamera();
            WatchDog.Start();
        }

        private void Display_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
                App.DataBase.SaveForm(this);
        }

        /// <summary>
        /// Opens the camera of the saved setup: its grabber and parameter file, the adjustment
        /// controls and the grab thread. The image and auto exposure functions go in before the
        /// grabber opens.
        /// </summary>
        public bool OpenCamera()
        {
            CameraSetupParameters setup = HCameraApplet.PersistedCameraSetupParameters;
            Camera = CameraInstantiation.InstantiateCamera(setup.Engine, setup.System);
            CameraHalcon halcon = Camera as CameraHalcon;
            if (halcon == null)
                return false;
            halcon.SetDisplayImageFunction(NewImage);
            halcon.SetAutoExposureUpdateFunction(HCameraApplet.AutoExposureForm.AutoExposureUpdate);
            if (!Camera.InitializeCamera(false))
                return false;
            HCameraApplet.Adjustments.InitializeCamera();
            return Camera.StartCamera(CameraAutoExposureParameters.I);
        }

        /// <summary>
        /// Stops the grab thread, waiting at most 5 s for its current grab, and closes the camera.
        /// </summary>
        public void CloseCamera()
        {
            CameraHalcon halcon = Camera as CameraHalcon;
            if (halcon != null)
            {
                halcon.RequestStop();
                for (int i = 0; i < 100 && !halcon.IsStopped(); i++)
                    Thread.Sleep(50);
            }
            if (Camera != null)
            {
                Camera.CloseCamera();
                Camera.Terminate();
            }
            Camera = null;
            CameraThreads = null;
        }

        public void Terminate()
        {
            WatchDog.Stop();
            CloseCamera();
        }

        public void DoClearCounters()
        {
            CameraHalcon halcon = Camera as CameraHalcon;
            if (halcon != null)
                halcon.DoSetDmi();
        }

        public void LockDown()
        {
            PopUpMenu.Enabled = false;
        }

        public void UnLock()
        {
            PopUpMenu.Enabled = true;
        }

        // Called on the grab thread; the WatchDog shows what it keeps.
        private void NewImage(HCameraThreads sender, HImage image, SnapObject snapObject)
        {
            CameraThreads = sender;
            if (snapObject != null)
                LastSnap = snapObject;
        }

        private void WatchDog_Tick(object sender, EventArgs e)
        {
            WatchDog.Stop();
            if (App.ExitFlag)
            {
                Program.MainExit();
                return;
            }
            Program.Applet.WalkingTheDog();
            CameraSetupParameters setup = HCameraApplet.PersistedCameraSetupParameters;
            labelCamera.Text = Camera != null && Camera.IsCameraOpen ? setup.System + " " + setup.Device : "No camera";
            if (LastSnap != null)
                labelStation.Text = LastSnap.Station.UserText + " " + LastSnap.Station.UnitLabel() + (LastSnap.Save ? "  saved" : "");
            HCameraThreads t = CameraThreads;
            if (t != null)
                labelCounters.Text = string.Format("Triggers {0}  Images {1}  Saved {2}  Errors {3}", t.Triggers, t.Images, t.Saved, t.Errors);
            labelInterval.Text = string.Format("Interval {0:0} ms  Max {1} ms", HCameraApplet.IntervalTime, HCameraApplet.IntervalTimeMax);
            WatchDog.Start();
        }

        private void SetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HCameraApplet.Setup.Show();
        }

        private void AdjustmentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HCameraApplet.Adjustments.Show();
        }

        private void OptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HCameraApplet.Options.Show();
        }

        private void AutoExposureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HCameraApplet.AutoExposureForm.Show();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Messages.SendMessage("CTRL QUIT");
            Program.MainExit();
        }

        private void PopUpMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            Messages.ReleaseFocus();
        }
    }
}
