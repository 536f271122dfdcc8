using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace RptMain.Controls
{
    /// <summary>
    /// The recording buttons: Connect/Disconnect, New File, Arm, Record and Stop, each enabled in
    /// its step. A button clicked by the operator raises its event; the form calls the click
    /// methods itself when another sender has taken the step, and then only the buttons follow.
    /// </summary>
    public partial class ControlPanel : UserControl
    {
        enum PanelState { Idle, Prepared, Armed, Recording }

        PanelState state = PanelState.Idle;
        bool connected;
        bool appletMode;
        Stopwatch blinkTimer = Stopwatch.StartNew();

        public event EventHandler ArmClick;
        public event EventHandler RecordClick;
        public event EventHandler StopClick;
        public event EventHandler ConnectClick;
        public event EventHandler DisconnectClick;

        public Func<bool> NewFileFunc { get; set; }
        public bool BlinkRecordButtonBackground { get; set; }

        public Button NewFileButton => newFileButton;
        public Button ArmButton => armButton;
        public Button RecordButton => recordButton;
        public Button StopButton => stopButton;

        public ControlPanel()
        {
            InitializeComponent();
            UpdateButtons();
        }

        public void connectButton_Click(object sender, EventArgs e)
        {
            if (!connected)
            {
                ConnectClick?.Invoke(this, e);
                connected = true;
            }
            else
            {
                DisconnectClick?.Invoke(this, e);
                connected = false;
                state = PanelState.Idle;
            }
            UpdateButtons();
        }

        public void PerformConnectClick()
        {
            connectButton_Click(connectButton, EventArgs.Empty);
        }

        public void newFileButton_Click(object sender, EventArgs e)
        {
            if (NewFileFunc != null && NewFileFunc())
                state = PanelState.Prepared;
            UpdateButtons();
        }

        public void armButton_Click(object sender, EventArgs e)
        {
            if (sender == armButton)
                ArmClick?.Invoke(this, e);
            state = PanelState.Armed;
            UpdateButtons();
        }

        public void recordButton_Click(object sender, EventArgs e)
        {
            if (sender == recordButton)
                RecordClick?.Invoke(this, e);
            state = PanelState.Recording;
            UpdateButtons();
        }

        public void stopButton_Click(object sender, EventArgs e)
        {
            if (sender == stopButton)
                StopClick?.Invoke(this, e);
            state = PanelState.Idle;
            UpdateButtons();
        }

        /// <summary> In applet mode the program connects at its start and its launcher ends it </summary>
        public void EnableAppletMode()
        {
            appletMode = true;
            UpdateButtons();
        }

        /// <summary> Called by the form's timer: the station, and the record button blinking while recording </summary>
        public void Poll(double station)
        {
            stationLabel.SetDmiInMeter(station);
            if (state == PanelState.Recording && BlinkRecordButtonBackground && blinkTimer.ElapsedMilliseconds > 500)
            {
                blinkTimer.Restart();
                recordButton.BackColor = recordButton.BackColor == Color.Red ? SystemColors.Control : Color.Red;
            }
            else if (state != PanelState.Recording)
                recordButton.BackColor = SystemColors.Control;
        }

        /// <summary> Green when recording is allowed, pink when connected and it is not </summary>
        public void SetLabelBackground(Label label, bool ok)
        {
            label.BackColor = ok ? Color.PaleGreen : connected ? Color.Pink : SystemColors.Control;
        }

        void UpdateButtons()
        {
            connectButton.Text = connected ? "Disconnect" : "Connect";
            connectButton.Enabled = !appletMode && state == PanelState.Idle;
            newFileButton.Enabled = connected && state == PanelState.Idle;
            armButton.Enabled = connected && state == PanelState.Prepared;
            recordButton.Enabled = connected && state == PanelState.Armed;
            stopButton.Enabled = connected && state != PanelState.Idle;
        }
    }
}
