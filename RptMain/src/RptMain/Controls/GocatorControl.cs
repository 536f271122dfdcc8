/*
 * Shows one details row per sensor reported by the system's view-data events, together with a
 * file-queue count label. InitControl stores the system and subscribes to OnViewDataEvent. Each
 * event is marshalled to the list's thread, where it updates the row whose Tag has the same sensor
 * Id or adds a new row, then shows or clears the queue count. Rows keep their SensorInfo in Tag,
 * and both the Id lookup and the double-click detail window read it. The context menu resets all
 * sensors after the user confirms.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using DrsMainLib;
using SyvoVio;

namespace RptMain.Controls
{
    public partial class GocatorControl : UserControl
    {
        /// <summary>
        /// Null until InitControl runs; row updates are skipped while it is null.
        /// </summary>
        private GocatorSystem system;

        public GocatorControl()
        {
            InitializeComponent();

            // Blank until an event reports a queue length worth showing.
            queueCountLabel.Text = "";
        }

        /// <summary>
        /// Fills the list with 13 generated sensors. A long-running task then calls the view
        /// handler once a second, raising the first two sensors' received counts and setting the
        /// third sensor's rate, all without going through GocatorSystem.
        /// </summary>
        private void Test()
        {
            List<global::Gocator.SensorInfo> infoList = new List<global::Gocator.SensorInfo>();

            for (int i = 0; i < 13; i++)
            {
                global::Gocator.SensorInfo info = new global::Gocator.SensorInfo() {
                    Id = (uint) i,
                    Index = 10 + i,
                    PositionMm = 100 * i
                };

                AddListViewItem(info);
                infoList.Add(info);
            }

            Task.Factory.StartNew(new Action(() => 
            {
                while (true) {
                    GocatorSystem.ViewStateEventArgs args = new GocatorSystem.ViewStateEventArgs();
                    args.SensorInfoArray = infoList.ToArray();
                    args.SensorInfoArray[0].ReceivedCount += 5000;
                    args.SensorInfoArray[1].ReceivedCount += 1;
                    args.SensorInfoArray[2].RxRate = 1000;
                    system_OnViewDataEvent(this, args);
                    Thread.Sleep(1000);
                }
            }), TaskCreationOptions.LongRunning);
        }

         private void system_OnViewDataEvent(object sender, GocatorSystem.ViewStateEventArgs args)
        {
            GuiUtil.InvokeIfRequired(listView1, new MethodInvoker(delegate ()
            {
                // A sensor seen for the first time only gets a new row with zero and blank cells;
                // its values appear from the next event, because adding the row does not fill it.
                foreach (var sensorInfo in args.SensorInfoArray)
                {
                    var existingItem = FindListViewItem(sensorInfo.Id);

                    if (existingItem != null) {
                        HandleViewStateEventForSensor(sender, sensorInfo, existingItem);
                    }
                    else {
                        AddListViewItem(sensorInfo);
                    }
                }

                // The count shows only above 20, or always while the debug window is on, and it
                // turns red above 30. For example, 25 shows in the normal colour, 35 shows in red,
                // and 10 is blank unless debugging.
                if (args.FileQueueLength > 20 || Logger.I.ShowDebugWindow) {
                    queueCountLabel.Text = args.FileQueueLength.ToString();
                    queueCountLabel.ForeColor = args.FileQueueLength > 30 ? Color.Red : SystemColors.WindowText;
                }
                else {
                    queueCountLabel.Text = "";
                }
            }));
        }

        private void HandleViewStateEventForSensor(object sender, global::Gocator.SensorInfo sensorInfo, 
            ListViewItem item)
        {
            if (system == null) {
                return;
            }

            // Tag is replaced on every update, so later lookups and the detail window see the
            // newest SensorInfo.
            item.Tag = sensorInfo;

            // Strips the GO_STATE_ prefix from the enum name to keep the cell short.
            string goState = sensorInfo.GoState.ToString().Replace("GO_STATE_", "");

            item.SubItems["received"].Text = sensorInfo.ReceivedCount.ToString();
            item.SubItems["recorded"].Text = sensorInfo.RecordedCount.ToString();
            item.SubItems["binFileCount"].Text = sensorInfo.BinFileCount.ToString();
            item.SubItems["sync_lost"].Text = sensorInfo.SyncLostCount.ToString();
            item.SubItems["state"].Text = goState;

            string frameIndex = "";
            // Frame index, skips and skip count stay blank unless system.RptDaqEnabled is true.
            if (sensorInfo.FrameIndex != null && system.RptDaqEnabled) {
                frameIndex = sensorInfo.FrameIndex.ToString();
            }

            item.SubItems["frameIndex"].Text = frameIndex;
            item.SubItems["FrameIndexSkips"].Text = system.RptDaqEnabled ? sensorInfo.FrameIndexSkips.ToString() : "";
            item.SubItems["FrameIndexSkipCount"].Text = system.RptDaqEnabled ? sensorInfo.FrameIndexSkipCount.ToString() : "";
            item.SubItems["MaxFrameRate"].Text = sensorInfo.MaxFrameRate == null ? "" : sensorInfo.MaxFrameRate.Value.ToString("F0");

            // Distance is 300 minus MiddleValue, shown to one decimal, and blank when MiddleValue
            // is NaN. For example, 120.0 shows as 180.0.
            string distance = double.IsNaN(sensorInfo.MiddleValue) ? "" : (300.0 - sensorInfo.MiddleValue).ToString("F1");
            item.SubItems["Distance"].Text = distance;

            item.SubItems["PositionMm"].Text = sensorInfo.PositionMm.ToString();
            item.SubItems["IpAddr"].Text = sensorInfo.IpAddr;
            item.SubItems["RxRate"].Text = sensorInfo.RxRate.ToString("F0");

            // When connected with RptDaqEnabled set, a rate more than 250 away from
            // GocatorFrequency is shown light yellow up to 500 away and yellow beyond that. For
            // example, frequency 5000 and rate 4600 differ by 400, which gives light yellow.
            // UseItemStyleForSubItems must be false for a sub-item's back colour to show.
            if (system != null && system.IsConnected() && system.RptDaqEnabled &&
                Math.Abs(sensorInfo.RxRate - system.GocatorFrequency) > 250) {

                double diff = Math.Abs(sensorInfo.RxRate - system.GocatorFrequency);
                item.SubItems["RxRate"].BackColor = diff > 500 ? Color.Yellow : Color.LightYellow;
                item.UseItemStyleForSubItems = false;
            }
            else {
                item.SubItems["RxRate"].BackColor = SystemColors.Window;
            }
        }
        

        /// <summary>
        /// Any row with the same Id is removed first, so each Id has at most one row. The cell
        /// order matches the designer's column order, and the names set here are the keys
        /// HandleViewStateEventForSensor uses.
        /// </summary>
        private void AddListViewItem(global::Gocator.SensorInfo sensorInfo)
        {
            ListViewItem existingItem = FindListViewItem(sensorInfo.Id);

            if (existingItem != null) {
                listView1.Items.Remove(existingItem);
            }

            ListViewItem item = new ListViewItem(sensorInfo.Id.ToString());
            item.SubItems.Add("0");
            item.SubItems.Add("0");
            item.SubItems.Add("0");
            item.SubItems.Add("0");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems[1].Name = "received";
            item.SubItems[2].Name = "recorded";
            item.SubItems[3].Name = "binFileCount";
            item.SubItems[4].Name = "sync_lost";
            item.SubItems[5].Name = "state";
            item.SubItems[6].Name = "frameIndex";
            item.SubItems[7].Name = "FrameIndexSkips";
            item.SubItems[8].Name = "FrameIndexSkipCount";
            item.SubItems[9].Name = "MaxFrameRate";
            item.SubItems[10].Name = "RxRate";
            item.SubItems[11].Name = "PositionMm";
            item.SubItems[12].Name = "IpAddr";
            item.SubItems[13].Name = "Distance";
            item.Tag = sensorInfo;

            listView1.Items.Add(item);
        }

        /// <summary>
        /// Casts each row's Tag to SensorInfo and returns the last row whose Id matches, or null
        /// when none does.
        /// </summary>
        private ListViewItem FindListViewItem(uint sensorId)
        {
            ListViewItem existingItem = null;

            foreach (ListViewItem existing in listView1.Items)
            {
                if (((global::Gocator.SensorInfo) existing.Tag).Id == sensorId) {
                    existingItem = existing;
                }
            }

            return existingItem;
        }

        /// <summary>
        /// Must be called before events can arrive; the reset menu handler also uses the stored
        /// system.
        /// </summary>
        public void InitControl(GocatorSystem system)
        {
            this.system = system;
            system.OnViewDataEvent += system_OnViewDataEvent;
        }

        private void resetAllGocatorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks for Yes/No confirmation only when connected; otherwise it just tells the user
            // it is not connected.
            if (system.IsConnected())
            {
                var result = MessageBox.Show("Reset all gocators?", "RPT", MessageBoxButtons.YesNo);

                if (result == DialogResult.Yes) {
                    system.ResetAll();
                }
            }
            else {
                MessageBox.Show("Not connected!");
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // Opens a non-modal detail window for the first selected row's SensorInfo, as it stood
            // at that row's last update.
            GocatorControlDetail detail = new GocatorControlDetail(listView1.SelectedItems[0].Tag as global::Gocator.SensorInfo);
            detail.Show();
        }
    }
}
