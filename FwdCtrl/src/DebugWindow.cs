/*
 * A WinForms panel for watching and driving a drop controller. Each SetMasterInfo snapshot updates
 * the value rows and labels and adds one sample to each ring-buffer plot, then invalidates the
 * chart so its Paint handler redraws the traces. Commands take two routes. The list box sets
 * FwdFast.Command at once. The script box and the Multi and Cycle buttons fill commandQueue with
 * id-prefixed lines, and Poll sends them one at a time while the controller is Idle. SetMaster
 * must run before any handler that uses Master, and SetMasterInfo must run before MoveTo can check
 * the drive's power.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SyvoVio;
using System.Globalization;

using System.Text.RegularExpressions;
using System.ComponentModel;
using System.IO.Ports;

namespace Applets
{
    public class DebugWindow : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The last snapshot passed to SetMasterInfo. It stays null until the first call, and
        /// setPaintLabel and the MoveTo handler read it.
        /// </summary>
        [Browsable(false)]
        MasterInfo masterInfo;

        /// <summary>
        /// Assigned by SetMaster. The drive, recording, official-mode and constants handlers all go
        /// through it.
        /// </summary>
        [Browsable(false)]
        public Master Master { get; set; }

        /// <summary>
        /// Holds pending script lines, each prefixed with its id, in send order. Poll sets it to
        /// null on a controller error, so every method that fills it creates a new list first.
        /// </summary>
        [Browsable(false)]
        List<string> commandQueue;
        private ListBox listBox1;
        private TextBox targetTextBox;
        private Button moveToButton;
        private Label paintLabel;
        private Button recordButton;
        private Button stopRecordingButton;
        private Button viewButton;
        private TextBox textBox1;
        private Button runButton;
        private ListView dataListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private PictureBox chartPictureBox;
        private Label stateLabel;
        private Label dropCountLabel;
        private CheckBox officialDropCheckBox;

        /// <summary>
        /// Maps each row name to its ListViewItem. It holds exactly the ten names added in the
        /// constructor.
        /// </summary>
        [Browsable(false)]
        Dictionary<string, ListViewItem> dataDict;

        /// <summary>
        /// This counter is static, so every DebugWindow instance shares it. Both the list box and
        /// AddCommand increment it, so ids keep rising across both.
        /// </summary>
        static int s_commandId = 0;
        private Button powerOffButton;

        /// <summary>
        /// Each trace keeps its latest 280 samples, which fit the 295-pixel-wide chart. Each plot
        /// gains one sample per SetMasterInfo call, not per unit of time.
        /// </summary>
        FieldPlot<double> posFieldPlot = new FieldPlot<double>(280);
        FieldPlot<int> wjFieldPlot = new FieldPlot<int>(280);
        FieldPlot<int> blFieldPlot = new FieldPlot<int>(280);
        FieldPlot<int> durationFieldPlot = new FieldPlot<int>(280);
        /// <summary>
        /// SetMasterInfo restarts this stopwatch on every call.
        /// </summary>
        System.Diagnostics.Stopwatch tickStopwatch = System.Diagnostics.Stopwatch.StartNew();
        Pen posPen = new Pen(Color.DarkSeaGreen);
        Pen lockPen = new Pen(Color.DarkBlue);

        private System.ComponentModel.IContainer components = null;

        public DebugWindow()
        {
            // InitializeComponent must run first, because it creates dataListView, which the loop
            // below fills.
            InitializeComponent();
            masterInfo = null;
            commandQueue = new List<string>();
            dataDict = new Dictionary<string, ListViewItem>();
            foreach (string name in new string[] {
                "Velocity", "Acceleration", "DropHeight",
                "NextDropHeight", "Operation", "Last Operation",
                "Debug", "IO", "ULExtended", "ULRetracted" })
            {
                // The same ListViewItem is held in the dictionary and in the list, so SetDataVal
                // edits show up directly.
                dataDict.Add(name, new ListViewItem(new string[] { name, "-" }));
                dataListView.Items.Add(dataDict[name]);
            }
        }

        public void SetMasterInfo(MasterInfo info)
        {
            // When no sensor snapshot exists yet, an all-false one stands in, so the lock rows and
            // plots read false and 0.
            FwdFastSensors fastSensors = FwdFast.Sensors;
            if (fastSensors == null)
                fastSensors = new FwdFastSensors(false, false, false, false, false, false, false);

            // The state label comes from the snapshot, but most rows below read FwdFast statics
            // directly.
            stateLabel.Text = info.State.ToString();

            // -----------------------------------------------------------------
            SetDataVal("Velocity", string.Format(CultureInfo.InvariantCulture, "{0:F2} turn/s", info.DriveInfo.DemandVelocity));
            SetDataVal("Acceleration", string.Format(CultureInfo.InvariantCulture, "{0:F2}", info.DriveInfo.DemandAcceleration));
            SetDataVal("Debug", info.DriveInfo.Debug);
            SetDataVal("IO", info.DriveInfo.IO);
            SetDataVal("DropHeight", FwdFast.DropHeight.DefaultText);
            SetDataVal("NextDropHeight", FwdFast.NextDropHeight.DefaultText);
            SetDataVal("Operation", FwdFast.Operation.ToString());
            SetDataVal("Last Operation", FwdFast.LastOperation.ToString());
            SetDataVal("ULExtended", fastSensors.IsUpperLocksExtended().ToString());
            SetDataVal("ULRetracted", fastSensors.IsUpperLocksRetracted().ToString());
            // -----------------------------------------------------------------

            this.masterInfo = info;

            dropCountLabel.Text = info.DropCount.ToString();

            // The drive position is plotted raw. The paint handler scales it against a maximum of
            // 400.
            posFieldPlot.Update(info.DriveInfo.Position);
            // Both terms read the same sensor, so the plotted value is either 0 or 2.
            wjFieldPlot.Update((fastSensors.IsWeightHigh() ? 1 : 0) + (fastSensors.IsWeightHigh() ? 1 : 0));
            blFieldPlot.Update((fastSensors.IsPlateHigh() ? 1 : 0) + (fastSensors.IsPlateHigh() ? 1 : 0));

            int dur = (int)tickStopwatch.ElapsedMilliseconds;
            tickStopwatch = System.Diagnostics.Stopwatch.StartNew();

            // Invalidate queues a repaint, so chartPictureBox_Paint redraws all three traces from
            // the updated buffers.
            chartPictureBox.Invalidate();
        }

        /// <summary>
        /// The key must be one of the names added in the constructor. The text is written only when
        /// it differs.
        /// </summary>
        private void SetDataVal(string key, string val)
        {
            // An unknown key throws KeyNotFoundException from the dictionary indexer.
            if (dataDict[key].SubItems[1].Text != val)
            {
                dataDict[key].SubItems[1].Text = val;
            }
        }

        private void chartPictureBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            int height = chartPictureBox.Height;
            // The position band starts 5 pixels up and spans height-1 pixels for 0..400. In the
            // 151-pixel box, values above about 389 give p > 151 and are drawn above the top edge.
            posFieldPlot.PaintChart(g, 5, height - 1, height, 400, posPen);
            // The lock traces only hold 0 or 2. With max 4 and pixelHeight 20, a 2 raises the
            // trace by 10 pixels above its offset band.
            wjFieldPlot.PaintChart(g, 130, 20, height, 4, lockPen);
            // The two lock traces sit in separate bands. In a 151-pixel box, bl lies at y = 41 for
            // 0 and y = 31 for 2. wj lies at y = 21 and y = 11.
            blFieldPlot.PaintChart(g, 110, 20, height, 4, lockPen);
        }

        public void setPaintLabel(string text)
        {
            // The SHRP marker depends on the last snapshot, so it is never added before
            // SetMasterInfo has run.
            if (masterInfo != null && masterInfo.ShrpMode)
                text += "\nSHRP";
            paintLabel.Text = text;
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the selected text does not parse, the exception is logged and state stays Error.
            // Error is then still sent as the command below.
            FwdState state = FwdState.Error;
            try
            {
                state = (FwdState)Enum.Parse(typeof(FwdState), listBox1.Text);
            }
            catch (Exception ex)
            {
                Logger.I.WriteException(1, ex, "FwdState");
            }

            // Choosing Stop also discards any queued script steps.
            if (commandQueue != null && state == FwdState.Stop)
                commandQueue.Clear();

            FwdFast.Command = state;
            // The job number is taken from the same counter that script ids use, so it never
            // repeats an id already queued.
            FwdDevice.JobNumber = ++s_commandId;
            // The command and job number are set before the operation is started.
            Program.Applet.InitiateOperation(true);
        }

        private void moveToButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Before the first SetMasterInfo, masterInfo is null. The exception that follows
                // is caught below and shown to the user.
                if (!masterInfo.DriveInfo.IsPowerOn)
                    Master.GetDrive().PowerOn();

                // A target that Util.ToD cannot convert throws here, and the catch below logs it
                // and shows it.
                Master.GetDrive().MoveTo(Util.ToD(targetTextBox.Text));
            }
            catch (Exception ex)
            {
                Logger.I.WriteException(1, ex, "MoveTo");
                MessageBox.Show(ex.Message, "MoveTo Error", MessageBoxButtons.OK);
            }
        }

        private void recordButton_Click(object sender, EventArgs e)
        {
            // Only one of Record and Stop is enabled at a time, which keeps recording calls
            // paired.
            stopRecordingButton.Enabled = true;
            recordButton.Enabled = false;
            Master.Record();
        }

        private void stopRecordingButton_Click(object sender, EventArgs e)
        {
            stopRecordingButton.Enabled = false;
            recordButton.Enabled = true;

            Master.StopRecording();

            // The dot.exe location comes from this fixed path, passed through
            // SyvoVio.Util.LocalPath.
            string graphViz = SyvoVio.Util.LocalPath(@"c:\Program Files (x86)\Graphviz2.34\bin\dot.exe");
            // The trace is converted only if Graphviz is at this path and the trace file exists in
            // the working directory. Process.Start does not wait, so the PNG may not exist yet
            // when View is pressed.
            if (File.Exists(graphViz) && File.Exists("state_trace.dot"))
            {
                System.Diagnostics.Process.Start(
                    graphViz, "-Tpng state_trace.dot -ostate_trace.png");
                viewButton.Enabled = true;
            }
            else
            {
                viewButton.Enabled = false;
            }
        }

        private void viewButton_Click(object sender, EventArgs e)
        {
            // cmd's start command opens the PNG from the working directory in the program
            // associated with it.
            System.Diagnostics.Process.Start("cmd.exe", "/c start state_trace.png");
        }

        /// <summary>
        /// Call this repeatedly. It sends at most one queued command per call, and only while the
        /// controller reports Idle, so each step waits for the previous one to finish.
        /// </summary>
        public void Poll()
        {
            // Any controller error drops the whole queue, so the rest of a script never runs after
            // a fault.
            if ((int)FwdFast.Error != 0)
                commandQueue = null;

            // Idle is the gate. A line is sent only when nothing is running, so a step is never
            // sent over an operation still in progress.
            if (FwdFast.Operation == FwdState.Idle &&
                commandQueue != null &&
                commandQueue.Count > 0)
            {
                // Lines are taken from the front, so they run in the order they were queued.
                string cmd = commandQueue[0];
                commandQueue.RemoveAt(0);

                // Every queued line carries the numeric id added by AddCommand. Only lines whose
                // text begins with '!' after that id are handled here. All the actions named in
                // such a line apply, and the id becomes the job number.
                Match m = Regex.Match(cmd, @"^(\d+) !");
                // The pattern needs '!' right after the single space. A script line such as "
                // !record", with a leading space, becomes "7  !record", fails the match and is
                // sent to ParseMessage as a normal line.
                if (m.Success)
                {
                    // this is a pseudo-command that instructs the debug
                    // dialog to take some action immediately instead of
                    // sending the command to the forward controller.

                    FwdDevice.JobNumber = int.Parse(m.Groups[1].Value);

                    // Only digits and dots are captured, so a negative value or an exponent form
                    // does not match and the velocity is left unchanged.
                    Match m_vel = Regex.Match(cmd, @"!vel ([\d.]+)");
                    if (m_vel.Success)
                        Master.GetDrive().SetVelocity(Util.ToD(m_vel.Groups[1].Value));

                    if (Regex.Match(cmd, @"!record").Success)
                        Master.Record();

                    if (Regex.Match(cmd, @"!stoprecording").Success)
                        Master.StopRecording();

                    if (Regex.Match(cmd, @"!cooldown").Success)
                        FwdFast.Command = FwdState.CoolDown;

                    // Both checks run in turn. A line holding both !cooldown and !pause ends with
                    // Pause as the command, because the later assignment wins.
                    if (Regex.Match(cmd, @"!pause").Success)
                        FwdFast.Command = FwdState.Pause;
                }
                else
                {
                    // Normal lines are passed on with their id prefix, for example "FWD 7 DROP
                    // 350".
                    Messages.ParseMessage("FWD " + cmd);
                }

                // This runs once for each line taken from the queue, whichever branch handled it.
                FwdCtrlApplet.Display.CheckForOperation();
            }

            // While commands remain, the Run button shows how many are left and stays disabled.
            if (commandQueue != null && commandQueue.Count > 0)
            {
                runButton.Text = commandQueue.Count.ToString();
                runButton.Enabled = false;
            }
            else
            {
                runButton.Enabled = true;
                runButton.Text = "Run";
            }
        }

        /// <summary>
        /// The queue is replaced, not appended to, so pressing Run drops any lines still pending
        /// from an earlier run.
        /// </summary>
        private void runButton_Click(object sender, EventArgs e)
        {
            // the text box is a stripped-down script to the fwd drop controller.
            // Instead of opening a script file, we read the text box instead.

            commandQueue = new List<string>();

            // Carriage returns are removed before splitting, so CRLF and LF text give the same
            // lines. Empty lines are dropped, but a line of only spaces is kept. The default text
            // queues six lines.
            foreach (string cmd in textBox1.Text
                .Replace("\r", "")
                .Split('\n')
                .Where(c => c.Length > 0))
            {
                AddCommand(cmd);
            }
        }

        private void officialDropCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // outgoing and incoming dump settings for official/non official drops
            // need to be adjusted here.
            // in non official mode, we want to generate output files and not check
            // any incoming results

            if (!System.IO.Directory.Exists("drops"))
                System.IO.Directory.CreateDirectory("drops");

            this.Master.setOfficialMode(officialDropCheckBox.Checked);

            // Every toggle enlarges the count label from the designer's 9.75 pt to 14.25 pt.
            dropCountLabel.Font = new Font("Consolas", 14.25F);
        }

        private void powerOffButton_Click(object sender, EventArgs e)
        {
            Master.GetDrive().PowerOff();
        }

        private Button powerOnButton;

        private void powerOnButton_Click(object sender, EventArgs e)
        {
            Master.GetDrive().PowerOn();
        }

        private TextBox multiDropTextBox;
        private Button multiDropButton;

        /// <summary>
        /// Appends to the existing queue. Every fifth DROP is followed by a cooldown, so n = 12
        /// queues 12 drops plus 2 cooldowns.
        /// </summary>
        private void multiDropButton_Click(object sender, EventArgs e)
        {
            if (commandQueue == null)
                commandQueue = new List<string>();

            // A non-numeric entry makes int.Parse throw before anything is queued. Zero or a
            // negative number queues nothing.
            int n = int.Parse(multiDropTextBox.Text);
            for (int i = 0; i < n; i++)
            {
                AddCommand("DROP");
                // i % 5 == 4 is true after the 5th, 10th and 15th drop, and so on.
                if (i % 5 == 4)
                {
                    string cmd = "!cooldown";
                    AddCommand(cmd);
                }
            }
        }

        /// <summary>
        /// Ids come from the same counter the list box uses, so job numbers rise across both paths.
        /// commandQueue must be non-null here.
        /// </summary>
        private void AddCommand(string cmd)
        {
            // The counter is incremented before use, so on a fresh start the first queued line is
            // "1 DROP".
            s_commandId++;
            commandQueue.Add(s_commandId.ToString() + " " + cmd);
        }

        private void multiCycleButton_Click(object sender, EventArgs e)
        {
            if (commandQueue == null)
                commandQueue = new List<string>();

            // Each cycle queues six commands, so the default 100 queues 600.
            int n = int.Parse(multiDropTextBox.Text);
            // As with Multi, this appends to the queue and reads its count from multiDropTextBox.
            for (int i = 0; i < n; i++)
            {
                AddCommand("LOWERPLATE 300");
                AddCommand("DROP");
                AddCommand("!cooldown");
                AddCommand("DROP");
                // The plate raise rides on the last DROP line of each cycle, and the !pause that
                // follows then holds the controller.
                AddCommand("DROP 0 RAISEPLATE");
                AddCommand("!pause");
            }
        }

        private Button multiCycleButton;

        public void SetMaster(Master master)
        {
            // Each call adds the config names again, so a second call lists them twice.
            Master = master;
            // These names are the only values comboBox1 offers to SetConstantsGroup.
            foreach(string n in master.Constants.ConfigNames)
                comboBox1.Items.Add(n);
        }

        private ComboBox comboBox1;

        private void DebugWindow_Load(object sender, EventArgs e)
        {

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text is trimmed before it is passed on, so stray spaces around a typed name do
            // not reach SetConstantsGroup.
            if(Master != null)
                Master.SetConstantsGroup(comboBox1.Text.Trim());
            else
                MessageBox.Show("Master not set");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the layout. The list box entries must match FwdState names exactly, or
        /// Enum.Parse fails in listBox1_SelectedIndexChanged. The 100 in multiDropTextBox is the
        /// default count for both Multi and Cycle.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.targetTextBox = new System.Windows.Forms.TextBox();
            this.moveToButton = new System.Windows.Forms.Button();
            this.paintLabel = new System.Windows.Forms.Label();
            this.recordButton = new System.Windows.Forms.Button();
            this.stopRecordingButton = new System.Windows.Forms.Button();
            this.viewButton = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.runButton = new System.Windows.Forms.Button();
            this.dataListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.chartPictureBox = new System.Windows.Forms.PictureBox();
            this.stateLabel = new System.Windows.Forms.Label();
            this.dropCountLabel = new System.Windows.Forms.Label();
            this.officialDropCheckBox = new System.Windows.Forms.CheckBox();
            this.powerOffButton = new System.Windows.Forms.Button();
            this.multiDropTextBox = new System.Windows.Forms.TextBox();
            this.multiDropButton = new System.Windows.Forms.Button();
            this.multiCycleButton = new System.Windows.Forms.Button();
            this.powerOnButton = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.chartPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Items.AddRange(new object[] {
                "Homing",
                "LowerPlate",
                "Drop",
                "MoveWeight",
                "RaisePlate",
                "Stop",
                "MoveHome",
                "CoolDown",
                "SetWeightOnLocks",
                "RemoveWeightFromLocks"});
            this.listBox1.Location = new System.Drawing.Point(307, 193);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(192, 147);
            this.listBox1.TabIndex = 1;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // targetTextBox
            // 
            this.targetTextBox.Location = new System.Drawing.Point(306, 348);
            this.targetTextBox.Name = "targetTextBox";
            this.targetTextBox.Size = new System.Drawing.Size(62, 20);
            this.targetTextBox.TabIndex = 3;
            // 
            // moveToButton
            // 
            this.moveToButton.Location = new System.Drawing.Point(374, 345);
            this.moveToButton.Name = "moveToButton";
            this.moveToButton.Size = new System.Drawing.Size(55, 23);
            this.moveToButton.TabIndex = 4;
            this.moveToButton.Text = "MoveTo";
            this.moveToButton.UseVisualStyleBackColor = true;
            this.moveToButton.Click += new System.EventHandler(this.moveToButton_Click);
            // 
            // paintLabel
            // 
            this.paintLabel.Location = new System.Drawing.Point(3, 358);
            this.paintLabel.Name = "paintLabel";
            this.paintLabel.Size = new System.Drawing.Size(216, 51);
            this.paintLabel.TabIndex = 7;
            this.paintLabel.Text = "paintLabel";
            // 
            // recordButton
            // 
            this.recordButton.Location = new System.Drawing.Point(307, 375);
            this.recordButton.Name = "recordButton";
            this.recordButton.Size = new System.Drawing.Size(61, 23);
            this.recordButton.TabIndex = 9;
            this.recordButton.Text = "Record";
            this.recordButton.UseVisualStyleBackColor = true;
            this.recordButton.Click += new System.EventHandler(this.recordButton_Click);
            // 
            // stopRecordingButton
            // 
            this.stopRecordingButton.Enabled = false;
            this.stopRecordingButton.Location = new System.Drawing.Point(374, 375);
            this.stopRecordingButton.Name = "stopRecordingButton";
            this.stopRecordingButton.Size = new System.Drawing.Size(55, 23);
            this.stopRecordingButton.TabIndex = 10;
            this.stopRecordingButton.Text = "Stop";
            this.stopRecordingButton.UseVisualStyleBackColor = true;
            this.stopRecordingButton.Click += new System.EventHandler(this.stopRecordingButton_Click);
            // 
            // viewButton
            // 
            this.viewButton.Enabled = false;
            this.viewButton.Location = new System.Drawing.Point(435, 375);
            this.viewButton.Name = "viewButton";
            this.viewButton.Size = new System.Drawing.Size(50, 23);
            this.viewButton.TabIndex = 11;
            this.viewButton.Text = "View";
            this.viewButton.UseVisualStyleBackColor = true;
            this.viewButton.Click += new System.EventHandler(this.viewButton_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(312, 4);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(187, 125);
            this.textBox1.TabIndex = 12;
            this.textBox1.Text = "!record\r\nLOWERPLATE 350\r\nDROP 350\r\nDROP 350\r\nDROP 0 RAISEPLATE\r\n!stoprecording\r\n";
            // 
            // runButton
            // 
            this.runButton.Location = new System.Drawing.Point(354, 125);
            this.runButton.Name = "runButton";
            this.runButton.Size = new System.Drawing.Size(75, 23);
            this.runButton.TabIndex = 13;
            this.runButton.Text = "Run";
            this.runButton.UseVisualStyleBackColor = true;
            this.runButton.Click += new System.EventHandler(this.runButton_Click);
            // 
            // dataListView
            // 
            this.dataListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2});
            this.dataListView.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.dataListView.Location = new System.Drawing.Point(6, 22);
            this.dataListView.Name = "dataListView";
            this.dataListView.Size = new System.Drawing.Size(295, 184);
            this.dataListView.TabIndex = 14;
            this.dataListView.UseCompatibleStateImageBehavior = false;
            this.dataListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 190;
            // 
            // chartPictureBox
            // 
            this.chartPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chartPictureBox.Location = new System.Drawing.Point(6, 204);
            this.chartPictureBox.Name = "chartPictureBox";
            this.chartPictureBox.Size = new System.Drawing.Size(295, 151);
            this.chartPictureBox.TabIndex = 15;
            this.chartPictureBox.TabStop = false;
            this.chartPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.chartPictureBox_Paint);
            // 
            // stateLabel
            // 
            this.stateLabel.AutoSize = true;
            this.stateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stateLabel.Location = new System.Drawing.Point(3, 4);
            this.stateLabel.Name = "stateLabel";
            this.stateLabel.Size = new System.Drawing.Size(33, 15);
            this.stateLabel.TabIndex = 16;
            this.stateLabel.Text = "state";
            // 
            // dropCountLabel
            // 
            this.dropCountLabel.AutoSize = true;
            this.dropCountLabel.BackColor = System.Drawing.Color.Black;
            this.dropCountLabel.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dropCountLabel.ForeColor = System.Drawing.Color.GreenYellow;
            this.dropCountLabel.Location = new System.Drawing.Point(121, 409);
            this.dropCountLabel.Name = "dropCountLabel";
            this.dropCountLabel.Size = new System.Drawing.Size(42, 15);
            this.dropCountLabel.TabIndex = 18;
            this.dropCountLabel.Text = "count";
            // 
            // officialDropCheckBox
            // 
            this.officialDropCheckBox.AutoSize = true;
            this.officialDropCheckBox.Checked = true;
            this.officialDropCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.officialDropCheckBox.Location = new System.Drawing.Point(6, 407);
            this.officialDropCheckBox.Name = "officialDropCheckBox";
            this.officialDropCheckBox.Size = new System.Drawing.Size(80, 17);
            this.officialDropCheckBox.TabIndex = 19;
            this.officialDropCheckBox.Text = "official drop";
            this.officialDropCheckBox.UseVisualStyleBackColor = true;
            this.officialDropCheckBox.CheckedChanged += new System.EventHandler(this.officialDropCheckBox_CheckedChanged);
            // 
            // powerOffButton
            // 
            this.powerOffButton.Location = new System.Drawing.Point(225, 358);
            this.powerOffButton.Name = "powerOffButton";
            this.powerOffButton.Size = new System.Drawing.Size(75, 23);
            this.powerOffButton.TabIndex = 20;
            this.powerOffButton.Text = "Power Off";
            this.powerOffButton.UseVisualStyleBackColor = true;
            this.powerOffButton.Click += new System.EventHandler(this.powerOffButton_Click);
            // 
            // multiDropTextBox
            // 
            this.multiDropTextBox.Location = new System.Drawing.Point(420, 163);
            this.multiDropTextBox.Name = "multiDropTextBox";
            this.multiDropTextBox.Size = new System.Drawing.Size(44, 20);
            this.multiDropTextBox.TabIndex = 21;
            this.multiDropTextBox.Text = "100";
            // 
            // multiDropButton
            // 
            this.multiDropButton.Location = new System.Drawing.Point(470, 161);
            this.multiDropButton.Name = "multiDropButton";
            this.multiDropButton.Size = new System.Drawing.Size(40, 23);
            this.multiDropButton.TabIndex = 22;
            this.multiDropButton.Text = "Multi";
            this.multiDropButton.UseVisualStyleBackColor = true;
            this.multiDropButton.Click += new System.EventHandler(this.multiDropButton_Click);
            // 
            // multiCycleButton
            // 
            this.multiCycleButton.Location = new System.Drawing.Point(344, 161);
            this.multiCycleButton.Name = "multiCycleButton";
            this.multiCycleButton.Size = new System.Drawing.Size(57, 23);
            this.multiCycleButton.TabIndex = 23;
            this.multiCycleButton.Text = "Cycle";
            this.multiCycleButton.UseVisualStyleBackColor = true;
            this.multiCycleButton.Click += new System.EventHandler(this.multiCycleButton_Click);
            // 
            // powerOnButton
            // 
            this.powerOnButton.Location = new System.Drawing.Point(226, 400);
            this.powerOnButton.Name = "powerOnButton";
            this.powerOnButton.Size = new System.Drawing.Size(75, 23);
            this.powerOnButton.TabIndex = 24;
            this.powerOnButton.Text = "Power On";
            this.powerOnButton.UseVisualStyleBackColor = true;
            this.powerOnButton.Click += new System.EventHandler(this.powerOnButton_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(312, 409);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(160, 21);
            this.comboBox1.TabIndex = 25;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // DebugWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.powerOnButton);
            this.Controls.Add(this.multiCycleButton);
            this.Controls.Add(this.multiDropButton);
            this.Controls.Add(this.multiDropTextBox);
            this.Controls.Add(this.powerOffButton);
            this.Controls.Add(this.officialDropCheckBox);
            this.Controls.Add(this.dropCountLabel);
            this.Controls.Add(this.stateLabel);
            this.Controls.Add(this.chartPictureBox);
            this.Controls.Add(this.dataListView);
            this.Controls.Add(this.runButton);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.viewButton);
            this.Controls.Add(this.stopRecordingButton);
            this.Controls.Add(this.recordButton);
            this.Controls.Add(this.paintLabel);
            this.Controls.Add(this.moveToButton);
            this.Controls.Add(this.targetTextBox);
            this.Controls.Add(this.listBox1);
            this.Name = "DebugWindow";
            this.Size = new System.Drawing.Size(512, 454);
            this.Load += new System.EventHandler(this.DebugWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chartPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Fixed-size ring buffer of the latest samples for one plot trace. Storage is allocated on the
    /// first Update, so PaintChart draws nothing until a sample arrives.
    /// </summary>
    public class FieldPlot<T> where T : IConvertible
    {
        /// <summary>
        /// The buffer stays empty until the first Update, then holds count slots.
        /// </summary>
        List<T> buffer;
        /// <summary>
        /// The capacity, which is also the chart width in pixels. It must be positive, because
        /// Update takes modulo count.
        /// </summary>
        int count;
        /// <summary>
        /// The next slot to write. Once the buffer has wrapped, it is also the oldest sample.
        /// </summary>
        int index = 0;

        public FieldPlot(int count)
        {
            this.count = count;
            buffer = new List<T>();
        }

        public void Update(T value)
        {
            // The first call fills the buffer with default(T). The trace therefore shows a flat
            // line at the band's offset until real samples replace those slots.
            if(buffer.Count == 0)
                buffer.AddRange(new T[count]);

            // index always points at the oldest slot. With count 280 the 281st sample overwrites
            // the first one.
            buffer[index % count] = value;
            // index wraps, so it stays in 0..count-1. With count 280, index 279 goes back to 0.
            index = (index + 1) % count;
        }

        public void PaintChart(Graphics g, int offset, int pixelHeight, int height,
            double max, Pen pen)
        {
            // prev keeps the last y so each sample is joined to the one before it. The first
            // sample only seeds prev, so there are count-1 segments.
            int prev = 0;
            for (int i = 0; i < buffer.Count; i++)
            {
                // Starting at index walks from oldest to newest, so the newest sample lands at the
                // right edge, x = 279.
                T x = buffer[(i + index) % buffer.Count];
                // The value is scaled from 0..max onto offset..offset+pixelHeight, then flipped so
                // larger values sit higher. In a 151-pixel box, a position plot value of 200 gives
                // p = 5 + 150*200/400 = 80, drawn at y = 71.
                int p = (int)(offset + pixelHeight * Convert.ToDouble(x) / max);
                if (i > 0)
                {
                    // The x coordinate is the sample's position in the ring, one pixel per sample.
                    // y is measured from the bottom, height - p.
                    g.DrawLine(pen, i - 1, height - prev, i, height - p);
                }
                prev = p;
            }

        }
    }
}
