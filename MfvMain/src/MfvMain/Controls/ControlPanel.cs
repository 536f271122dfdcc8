using System;
using System.Drawing;
using System.Windows.Forms;
using DrsClientLib;

namespace MfvMain.Controls
{
    /// <summary>
    /// The recording buttons: Connect/Disconnect, New, Arm, Record, Stop, and the station. Poll
    /// shows the program's state: each button is enabled only for the step it takes, and the
    /// Record button blinks while recording.
    /// </summary>
    public partial class ControlPanel : UserControl
    {
        private bool connected;
        private bool blink;

        public event EventHandler ConnectClick;
        public event EventHandler DisconnectClick;
        public event EventHandler NewFileClick;
        public event EventHandler ArmClick;
        public event EventHandler RecordClick;
        public event EventHandler StopClick;

        public ControlPanel()
        {
            InitializeComponent();
        }

        public void Poll(string station, bool connected, MainState state)
        {
            // Kept so that a click on the connect button raises Disconnect or Connect according to
            // the state of the last Poll.
            this.connected = connected;
            stationLabel.Text = station;
            connectButton.Text = connected ? "Disconnect" : "Connect";
            // Connect/Disconnect is locked while recording, so a recording cannot be cut off by
            // disconnecting.
            connectButton.Enabled = state != MainState.Recording;
            newFileButton.Enabled = connected && (state == MainState.NotPrepared || state == MainState.Prepared);
            armButton.Enabled = connected && state == MainState.Prepared;
            recordButton.Enabled = connected && state == MainState.Armed;
            // Stop stays enabled in every state except NotPrepared, even when not connected.
            stopButton.Enabled = state != MainState.NotPrepared;

            // Toggles on each Poll while recording, so the Record button turns red every other
            // call; any other state resets it to off.
            blink = state == MainState.Recording && !blink;
            recordButton.BackColor = blink ? Color.Red : SystemColors.Control;
        }

        private void connectButton_Click(object sender, EventArgs e)
        {
            if (connected)
                DisconnectClick?.Invoke(this, e);
            else
                ConnectClick?.Invoke(this, e);
        }

        private void newFileButton_Click(object sender, EventArgs e)
        {
            NewFileClick?.Invoke(this, e);
        }

        private void armButton_Click(object sender, EventArgs e)
        {
            ArmClick?.Invoke(this, e);
        }

        private void recordButton_Click(object sender, EventArgs e)
        {
            RecordClick?.Invoke(this, e);
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            StopClick?.Invoke(this, e);
        }
    }
}
