using System;
using System.Drawing;
using System.Windows.Forms;
using Applets;
using DraleTra;
using DrsClientLib;
using DrsMainLib;
using DrsMainLib.Controls;
using SyvoVio;

namespace MfvMain
{
    /// <summary>
    /// The MFV window: the recording buttons over the setup list. Mfv does the work; the timer
    /// ticks it once a second and shows its state, and closing waits until it has stopped.
    /// </summary>
    public partial class MfvForm : Form, IMessageHandler
    {
        private Mfv mfv;
        private string baseTitle;
        private bool closing;

        private MfvRecordConfig RecordConfig => mfv.RecordConfig;

        public MfvForm(string[] args)
        {
            // Arguments are parsed first because the Texts created below read
            // Command.UserLanguage.
            Command.Parse(args);
            AppletsAppInit();
            Texts.I = new Texts(Command.UserLanguage);

            mfv = new Mfv(this);

            InitializeComponent();
            // Text still holds the designer title here, so this gives "MFV - <serial>";
            // UpdatePanel appends the file name to it.
            baseTitle = Text + " - " + RecordConfig.SerialNumber;
            Text = baseTitle;
            PopulateForm();
        }

        internal Mfv Mfv => mfv;

        private void AppletsAppInit()
        {
            App.DataBase = new DataBaseApp();
            App.Identity = "MfvMain";
            App.DataBaseName = "MfvMain";
            App.MainStart(new string[] { }, false);
        }

        private void PopulateForm()
        {
            // The configured language replaces the one from the command line and is written back
            // to Command.UserLanguage.
            Texts.I = new Texts(RecordConfig.MfvOptions.Language);
            Command.UserLanguage = RecordConfig.MfvOptions.Language;
            setupControl1.FlushLayout();
            App.DataBaseText.GetLocalizedForm(this);
            setupControl1.LoadConfig(RecordConfig);
        }

        /// <summary> Digit keys are events; F9 asks for a remark. Both only while recording. </summary>
        public void InterceptKeys_KeyEvent(object sender, KeyEventArgs args)
        {
            // The station is read before the key is handled, so the status label and a remark keep
            // the position at the key press, not where typing ended.
            double station = mfv.GetStation();
            // A key that OnKey takes is never checked for F9.
            if (mfv.OnKey(args))
                SetStatusLabel(args.KeyCode.ToString(), station);
            else if (args.KeyCode == Keys.F9 && mfv.Recording && !Prompt.Typing)
            {
                string remark = Prompt.AskTextRpt("Remark text", RecordConfig.UnitConverter.Station(station));
                // An empty or whitespace remark writes nothing.
                if (!string.IsNullOrWhiteSpace(remark) && mfv.OnRemark(remark, station))
                    SetStatusLabel(remark, station);
            }
        }

        private void SetStatusLabel(string text, double station)
        {
            toolStripStatusLabel1.Text = RecordConfig.UnitConverter.Station(station) + " " + text;
        }

        private void UpdatePanel()
        {
            controlPanel1.Poll(RecordConfig.UnitConverter.Station(mfv.GetStation()), mfv.Connected, mfv.RecordingState.MainState);
            Text = baseTitle + (mfv.PrepareInfo != null ? " - " + mfv.PrepareInfo.MainFilename : "");
        }

        private void controlPanel1_ConnectClick(object sender, EventArgs e)
        {
            // Setup stays locked from before connecting until after disconnecting.
            setupControl1.Lock(true);
            mfv.ConnectAll();
            UpdatePanel();
        }

        private void controlPanel1_DisconnectClick(object sender, EventArgs e)
        {
            mfv.DisconnectAll();
            setupControl1.Lock(false);
            UpdatePanel();
        }

        private void controlPanel1_NewFileClick(object sender, EventArgs e)
        {
            using (var form = new Controls.NewFileControl(mfv.FilePath, RecordConfig.FacilityInfo, mfv, RecordConfig.MfvOptions))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The chosen path is kept even if PrepareRecording throws below.
                    mfv.FilePath = form.FilePath;
                    var prepareInfo = new PrepareInfo(form.Filename)
                    {
                        SenderId = 1,
                        Comment = form.Comment,
                        StartDmi = mfv.DmiSetup.Start
                    };
                    try
                    {
                        mfv.PrepareRecording(prepareInfo);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "ERROR");
                    }
                }
            }
            // Runs whether the dialog was cancelled, accepted or failed.
            UpdatePanel();
        }

        private void controlPanel1_ArmClick(object sender, EventArgs e)
        {
            mfv.ArmRecording(new ArmInfo { SenderId = 1 });
            UpdatePanel();
        }

        private void controlPanel1_RecordClick(object sender, EventArgs e)
        {
            mfv.StartRecording(new StartInfo { SenderId = 1 });
            UpdatePanel();
        }

        private void controlPanel1_StopClick(object sender, EventArgs e)
        {
            mfv.StopRecording(new StopInfo { SenderId = 1 });
            toolStripStatusLabel1.Text = "";
            UpdatePanel();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // While closing, the tick only waits for Mfv to stop. Nothing else is polled or shown.
            if (closing)
            {
                if (mfv.IsStopped())
                    Close();
                return;
            }

            mfv.SlowTimerTick();
            allowRecordingLabel.Text = mfv.AllowRecordingErrorText;
            // Pink marks that recording is not allowed.
            allowRecordingLabel.BackColor = mfv.AllowRecording ? SystemColors.Control : Color.Pink;
            UpdatePanel();
        }

        /// <summary>
        /// The first pass disconnects and asks Mfv to stop, and keeps the window; the timer closes
        /// it again once Mfv has stopped.
        /// </summary>
        private void MfvForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Close from timer1_Tick arrives here again and must pass without cancelling.
            if (closing)
                return;
            closing = true;
            // Config is saved on the first attempt, even when the close is then cancelled.
            mfv.SaveConfig();
            if (mfv.Connected)
                mfv.DisconnectAll();
            // If RequestStop returns true, the window closes now. Otherwise timer1_Tick closes it
            // later.
            if (!mfv.RequestStop())
                e.Cancel = true;
        }

        /// <summary>
        /// This form ignores these IMessageHandler callbacks.
        /// </summary>
        public void OnDmi(int senderId, double dmi) { }

        public void OnGps(int senderId, GpsMessage gpsMessage) { }

        public void OnMessage(DraleTra.Message message) { }
    }
}
