/*
 * Shows sensors found by UDP discovery in a details list and keeps each row's connection colour,
 * counters and mode current. InitControl must run first: it stores the system and image resources,
 * subscribes to the system's raw UDP packet event and sensor view-state event, and sends a
 * discovery request. Both events are marshalled to the list's UI thread. Discover responses add or
 * replace a row keyed by serial, with the response kept in the row's Tag, while view-state events
 * update only rows that already exist. After each add the full row list goes back to the system,
 * and the buttons and laser toggle call into the system.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrsMainLib;
using SyvoVio;

namespace RptMain.Controls
{
    public partial class EuclidControl : UserControl
    {
        /// <summary>
        /// Set by InitControl; the button and checkbox handlers use it directly, so InitControl has
        /// to run before the user can click them.
        /// </summary>
        private EuclidSystem system;
        private ImageResources imageResources;

        public EuclidControl()
        {
            InitializeComponent();
            Logger.I.WriteDebug("EuclidControl constructed");
        }

        public void InitControl(EuclidSystem system, ImageResources imageResources)
        {
            this.system = system;
            this.imageResources = imageResources;

            // Row icons are indexes into this image list; getCircleImageColorIndex maps a colour
            // name to one of those indexes.
            euclidListView.SmallImageList = imageResources.getSmallCircleImageList();

            this.system.SensorViewStateEvent += rpt_ViewStateEvent;
            this.system.OnUdpPacketEvent += euclidUdp_OnPacketEvent;

            // Sent after subscribing, so the first replies reach euclidUdp_OnPacketEvent.
            this.system.SendUdpDiscover();
        }

        /// <summary>
        /// Events for a sensor with no row yet are dropped, because rows are created only from
        /// discover packets. The lookup and update run through InvokeIfRequired because the list
        /// may only be touched on its own thread.
        /// </summary>
        private void rpt_ViewStateEvent(object sender, EuclidSensor.ViewStateEventArgs args)
        {
            GuiUtil.InvokeIfRequired(euclidListView, new MethodInvoker(delegate ()
            {
                ListViewItem existingItem = FindEuclidListViewItem(args.Discover);

                if (existingItem != null) {
                    HandleViewStateEventForSensor(sender, args, existingItem);
                }
            }));
        }

        /// <summary>
        /// Scans every row and compares the Tag's serial with the one given, skipping rows whose
        /// Tag is not a discover response. If several rows share a serial the last one wins, and
        /// null is returned when none matches.
        /// </summary>
        private ListViewItem FindEuclidListViewItem(EuclidUdp.DiscoverResponse findDiscover)
        {
            ListViewItem existingItem = null;

            foreach (ListViewItem existing in euclidListView.Items)
            {
                EuclidUdp.DiscoverResponse discover = existing.Tag as EuclidUdp.DiscoverResponse;
                if (discover != null && discover.Serial == findDiscover.Serial)
                {
                    existingItem = existing;
                }
            }

            return existingItem;
        }

        /// <summary>
        /// Only the first matching branch runs, tested in this order: connection change, setup
        /// response, system mode, monitor data, stream data. For example, a connection change that
        /// carries a ConnectError turns the icon red even if Connected is also true.
        /// </summary>
        private void HandleViewStateEventForSensor(object sender, EuclidSensor.ViewStateEventArgs args, ListViewItem item)
        {
            EuclidUdp.DiscoverResponse discover = args.Discover;

            if (args.ConnectionChange)
            {
                string color = "green";

                if (args.ConnectError != null) {
                    color = "red";
                    log("Connection error for " + discover.ToString() + ": " + args.ConnectError.Message);
                }
                else if (!args.Connected) {
                    color = "orange";
                    log("No longer connected to " + discover.ToString());
                }
                else {
                    log("Connected to " + discover.ToString());
                }

                item.ImageIndex = imageResources.getCircleImageColorIndex(color);
            }
            else if (args.GetSetupResponse != null)
            {
                // Sub-items are looked up by the names AddListViewItem gives them, so those names
                // must stay in step with the names used here.
                item.SubItems["received"].Text = args.RxMessageCount.ToString();

                // Mode text is the enum name, plus "(M)" for the master and then "(L)" when the
                // master's laser is on. For example, a master with LaserEnable 1 shows the name
                // followed by "(M)(L)".
                string mode = Enum.GetName(typeof(EuclidSystemMode), args.GetSetupResponse.SystemMode);
                bool isMaster = args.GetSetupResponse.Master == 1;
                mode += isMaster ? "(M)" : "";

                if (isMaster)
                {
                    bool isLaserOn = args.GetSetupResponse.LaserEnable > 0;

                    if (isLaserOn) {
                        mode += "(L)";
                    }

                    // Ensure check box is in sync if state changed from somewhere else
                    if (laserCheckBox.Checked != isLaserOn) {
                        // Assigning Checked raises CheckedChanged, and that handler calls
                        // SetLaserMode with the new state; the inequality test keeps this from
                        // firing when the state has not changed.
                        laserCheckBox.Checked = isLaserOn;
                    }
                }

                // The mode is logged and written only when it actually changes, so repeated setup
                // responses do not flood the log.
                if (item.SubItems["mode"].Text != mode)
                {
                    Logger.I.Write("Mode change for {0}: {1} -> {2}", discover, item.SubItems["mode"].Text, mode);
                    item.SubItems["mode"].Text = mode;
                }
            }
            else if (args.EuclidSystemMode != null)
            {
                log(string.Format("{0} is in mode {1} ", discover, args.EuclidSystemMode.Value));
            }
            else if (args.MonitorDataResponse != null)
            {
                item.SubItems["received"].Text = args.RxMessageCount.ToString();
            }
            else if (args.StreamDataResponse != null)
            {
                item.SubItems["recorded"].Text = args.RecordedCount.ToString();
                item.SubItems["received"].Text = args.RxMessageCount.ToString();
            }
            else {
                log("Got message!");
            }
        }

        private void log(string line)
        {
            Logger.I.Write("Euclid: " + line);
        }

        /// <summary>
        /// Replaces any row with the same serial but keeps that row's icon index, so a rediscovered
        /// sensor is not reset to grey. New rows start grey, with zero counters and "?" as the
        /// mode.
        /// </summary>
        private void AddListViewItem(EuclidUdp.DiscoverResponse discover)
        {
            ListViewItem existingItem = FindEuclidListViewItem(discover);
            int colorIndex = imageResources.getCircleImageColorIndex("grey");

            if (existingItem != null) {
                colorIndex = existingItem.ImageIndex;
                log("Update " + discover.Serial + "; imageIndex=" + colorIndex);
                euclidListView.Items.Remove(existingItem);
            }

            ListViewItem item = new ListViewItem(discover.Serial, colorIndex);
            item.SubItems.Add(discover.SensorId.ToString());
            item.SubItems.Add(discover.IpAddr.ToString());
            // NetworkType 1 shows as Static and every other value shows as DHCP.
            item.SubItems.Add(discover.NetworkType == 1 ? "Static" : "DHCP");
            item.SubItems.Add("0");
            item.SubItems.Add("0");
            item.SubItems.Add("?");
            // Indexes 4 to 6 follow the column order Received, Recorded, Mode; the names let
            // HandleViewStateEventForSensor find these cells by key.
            item.SubItems[4].Name = "received";
            item.SubItems[5].Name = "recorded";
            item.SubItems[6].Name = "mode";
            item.Tag = discover;

            euclidListView.Items.Add(item);

            // Sends the whole current row list, not just the new sensor, after every add or
            // replace.
            if (system != null)
            {
                system.UpdateDiscoverList(GetSensors());
            }
        }

        /// <summary>
        /// Collects each row's Tag in display order; a Tag that is not a discover response adds a
        /// null entry.
        /// </summary>
        private List<EuclidUdp.DiscoverResponse> GetSensors()
        {
            List<EuclidUdp.DiscoverResponse> list = new List<EuclidUdp.DiscoverResponse>();

            foreach (ListViewItem existing in euclidListView.Items)
            {
                list.Add(existing.Tag as EuclidUdp.DiscoverResponse);
            }

            return list;
        }

        /// <summary>
        /// Parsing runs on the UI thread inside the invoke, and any packet that does not parse to a
        /// discover response is ignored here.
        /// </summary>
        private void euclidUdp_OnPacketEvent(object sender, byte[] buffer)
        {
            GuiUtil.InvokeIfRequired(euclidListView, new MethodInvoker(delegate ()
            {
                object p = EuclidUdp.ParseResponse(buffer);

                if (p is EuclidUdp.DiscoverResponse)
                {
                    EuclidUdp.DiscoverResponse discover = p as EuclidUdp.DiscoverResponse;
                    log("Euclid discover packet: " + discover.Serial);
                    AddListViewItem(discover);
                }
            }));
        }

        private void discoverButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Connect runs before the rows are cleared, so if it throws, the existing rows
                // stay and no discovery is sent; the exception is only logged as a warning.
                system.Connect();

                euclidListView.Items.Clear();
                system.SendUdpDiscover();
            }
            catch (Exception ex)
            {
                Logger.I.WriteException(LogLevel.Warning, ex, "Discover: {0}", ex.Message);
            }
        }

        private void changeIpButton_Click(object sender, EventArgs e)
        {
            // Only the first selected row is used. The request is sent only when the dialog
            // returns OK and its SetIpAddress flag is set.
            object tag = euclidListView.SelectedItems.Count > 0 ? euclidListView.SelectedItems[0].Tag : null;

            if (tag is EuclidUdp.DiscoverResponse)
            {
                EuclidUdp.DiscoverResponse discover = tag as EuclidUdp.DiscoverResponse;
                EucludEdit box = new EucludEdit(discover);

                if (box.ShowDialog() == DialogResult.OK && box.SetIpAddress)
                {
                    system.SendSetIpAddressRequest(discover, box.IpAddress, box.SubnetMask);
                }
            }
            else
            {
                MessageBox.Show("Select sensor", "Message");
            }
        }

        private void euclidListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            object tag = euclidListView.SelectedItems.Count > 0 ? euclidListView.SelectedItems[0].Tag : null;
        }

        private void laserCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on user clicks and also when the code sets Checked, sending the checkbox state
            // to the system each time.
            system.SetLaserMode(laserCheckBox.Checked);
        }
    }
}
