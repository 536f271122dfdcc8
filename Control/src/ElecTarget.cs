/*
 * Holds the state of one electronics unit: its address, subscription text, socket client, reported
 * version and the labels that show its status. Initialize builds the address from
 * ControlApplet.ElecNetwork and the unit's last number, and creates the socket client except for
 * SIR30 and a Master that returns early. Each time WatchDog runs, it turns PingUtil results,
 * socket state and receive timing into the Ready and WasReady flags and an LED image. WatchDog
 * also starts the connection when a present unit has no socket yet. SendMessage and Exit write
 * through the same client and drop messages while it is not connected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Applets
{
    public class ElecTarget
    {
        public ElecName Token = ElecName.None;
        public string Subscription = "";
        public AppName AppName = AppName.None;

        public string Version = "";
        public string SerialNumber = "";
        public string Engine = "";

        // ui
        public Label Led = null;
        public Label Led1 = null;
        public Label Led2 = null;
        public Label MessagingLed = null;
        public Label Message = null;

        public bool Fast = false; // true for "ping" on LAN

        public string Label = "";

        // networking
        public int IPNumber = 0;
        public string IP = "";
        public int Port = 0;

        public ElecSocketClient Client = null;
        /// <summary>
        /// Reads and writes the PingUtil.PingOk slot for IPNumber, so units with the same last
        /// number share one flag. IPNumber 0 uses slot 0, which PingUtil also uses as its
        /// round-complete flag.
        /// </summary>
        public bool PingOK
        {
            get
            {
                return PingUtil.PingOk[IPNumber];
            }
            set
            {
                PingUtil.PingOk[IPNumber] = value;
            }
        }
        public ConnectState PreviousConnectState = ConnectState.Disconnected;

        public bool Required = false;  // in range--hardware selected in setup grid (DDC)
        public bool Ready = false; // DDC
        public bool WasReady = false; // DDC

        public void Initialize(ElecName token, string subscription, AppName appname, string label, int ipnumber, int port,
            Label led, Label led2, // two leds for EPU
            Label messagingLed, Label message)
        {
            Token = token;
            Subscription = subscription;
            AppName = appname;
            Label = label;
            Led = led;  // optional
            // Led1 keeps the first LED so that WatchDog can switch Led between Led1 and Led2 for
            // EPU.
            Led1 = led;
            Led2 = led2;
            MessagingLed = messagingLed;
            Message = message; // textBox
            if (Message != null)
                Message.Text = "";
            IPNumber = ipnumber;
            Port = port;
            // Onboard Master is self aware of ins (may differ from SelectedIn) Not sure why PDA updates {visbility only}?
            if (Token == ElecName.Master)
            {
                // Each early return leaves the Master with no IP and no socket client. Only a
                // slave with a nonzero master number typed in setup gets past them.
                if (App.AppRole != AppRole.Slave) return;
                Port = App.ControlPort;
                string text = ControlApplet.Setup.textBoxMasterIP.Text.Trim();
                if (text == "") return;
                IPNumber = text.ToI();
                if (IPNumber == 0) return; // ping over LAN?
                // Master's AppName is None, so this selects the slot-0 app. LedOnOff needs that
                // selection, together with Required, to show the LED.
                ControlTargets.Apps[(int)AppName].Selected = true;  // turn on AcConnect FrmChecks () applets: if (Controls.Selected && Controls.Required)
                Required = true;
            }
            if (Token == ElecName.SIR30) // GPR not yet ready to throw electronics from one fwd to the other
            {
            }
            else
            {
                IP = ControlApplet.ElecNetwork + IPNumber;
                int ElecSocketBufferSize = 1024;
                // CP15 and Master get a 65536-byte buffer; every other unit gets 1024.
                if (Token == ElecName.CP15 || Token == ElecName.Master) ElecSocketBufferSize = 65536; // payload for variable-driver calls / master to slaves
                Client = new ElecSocketClient(Token, Subscription, ControlTargets.ElecIP, ElecSocketBufferSize);
            }
        }

        public void LedOnOff()
        {
            if (Led == null) return;
            // The LED is visible only while this unit's program is selected and the unit is
            // required. Units with AppName None use slot 0 of Apps.
            if (ControlTargets.Apps[(int)AppName].Selected && Required)
            {
                Led.Visible = true;
            }
            else
            {
                Led.Visible = false;
            }
        }

        public void Exit()
        {
            // should always be an applet exit message
            if (Port == App.ControlPort) return; // not master
            // Sent only while connected, because SendMessage drops it otherwise.
            SendMessage("CTRL EXIT");
        }

        public void Dispose()
        {
            if (Client != null)
            {
                // Disconnects first if still connected, then sets Client to null so that later
                // SendMessage and WatchDog calls return early.
                if (Client.ConnectState != ConnectState.Disconnected) Client.Disconnect();
                Client.Dispose();
                Client = null;
            }
        }

        public void WatchDog()
        {
            // While the display is not started, WasReady is cleared on every pass. As a result,
            // the red LEDs that depend on WasReady appear only once a run has started.
            if (!ControlApplet.Display.Started) WasReady = false; // reset at each run start

            if (Token == ElecName.SIR30)
            {
                Ready = PingOK;
                if (Ready)
                {
                    WasReady = true;
                }
            }
            else
            {
                // NORLAVIK and RPTDIO are judged by ping alone: green when answering, red only if
                // required, shown and once ready, else gray.
                if (Token == ElecName.NORLAVIK || Token == ElecName.RPTDIO ) // just something up
                {
                    LedOnOff();
                    Image pingImage = Applib.Properties.Resources.LedGray;

                    Ready = PingOK; // this is what we'll light up on Led

                    if (Ready)
                    {
                        WasReady = true;
                        pingImage = Applib.Properties.Resources.LedGreen;
                    }
                    else
                    {
                        if (Required && Led.Visible && WasReady) // MFV and RPT may be off
                        {
                            pingImage = Applib.Properties.Resources.LedRed;
                        }
                    }
                    Led.Image = pingImage;
                    MessagingLed.Image = pingImage;
                    return;
                }
                if (Client == null) return;

                // A receive timeout means no data arrived for more than 5 s: a last receipt 6 s
                // ago gives true, 4 s ago gives false.
                Client.RxTimeout = Client.RxTime.AddSeconds(5) < System.DateTime.Now;
                if (Token != ElecName.VCU) // VCU receives no DDC traffic
                {
                    // Ready needs both a live connection and recent data. VCU's Ready is set only
                    // further down, when it answers ping or has a version.
                    Ready = !Client.RxTimeout && Client.ConnectState == ConnectState.Connected;
                }

                if (Token == ElecName.EPU) // 2nd fwd?
                {
                    // EPU becomes required once it reports a version, and this method never turns
                    // that back off.
                    if (Version != "") Required = true;
                    // use only one led
                    if (ControlTargets.Elec[(int)ElecName.CP15].Version != "")
                    {
                        Led = Led2;
                    }
                    else
                    {
                        Led = Led1;
                    }
                }

                LedOnOff();

                Image image = null;

                // Recent traffic on the VCU UDP client sets a version, which lets VCU pass the
                // presence check below without answering ping.
                if (Token == ElecName.VCU && !ControlTargets.UdpVCU.RxTimeout)
                {
                    Version = "VCU";
                }

                // A unit counts as present when its ping flag is set or it has reported a version.
                if (PingOK || Version != "")
                {
                    // VCU is a UDP device. It has no handshake and connecting socket is pointless.
                    if (Token == ElecName.VCU)
                    {
                        Ready = true;
                        Client.ConnectState = ConnectState.Connected;
                        Client.RxTimeout = false;
                    }
                    else
                    {
                        if (Client.socket == null)
                        {
                            // When a present unit has no socket yet, a connection is started and
                            // the pass ends before the LED changes.
                            Client.AsyncConnect(IP, Port, "/DDC");
                            return;
                        }
                    }
                    if (Ready) WasReady = true;

                    switch (Client.ConnectState)
                    {
                        case ConnectState.Connecting:
                            image = Applib.Properties.Resources.LedYellow;
                            break;
                        case ConnectState.Connected:
                            // A unit that is connected but silent for 5 s shows red, clears its
                            // ping flag and version, and is disconnected. The next pass then
                            // treats it as absent until it answers again.
                            if (Client.RxTimeout)
                            {
                                image = Applib.Properties.Resources.LedRed;
                                PingOK = false;
                                Version = "";
                                Client.Disconnect();
                                SyvoVio.Logger.I.WriteDebug("Timeout on " + Client.RemoteIP + ", Device disconnected");
                                break;
                            }
                            image = Applib.Properties.Resources.LedGreen;
                            break;
                        case ConnectState.Reconnecting:
                            image = Applib.Properties.Resources.LedRed;
                            break;
                        case ConnectState.Disconnected:
                            image = Applib.Properties.Resources.LedRed;
                            break;
                    }
                    PreviousConnectState = Client.ConnectState;
                }
                else
                {
                    image = Applib.Properties.Resources.LedGray;  // Not Connected, never was a valid IP)
                    // A unit lost after being ready shows red, and a minimized main window is
                    // restored so the loss is seen.
                    if (WasReady)
                    {
                        image = Applib.Properties.Resources.LedRed;
                        if (ControlApplet.Display.WindowState == FormWindowState.Minimized)
                        {
                            ControlApplet.Display.WindowState = FormWindowState.Normal;
                        }
                    }
                }// ping

                if (image != null)
                {
                    if (Led != null) Led.Image = image;
                    if (MessagingLed != null)
                    {
                        MessagingLed.Image = image;
                        if (Message != null)
                        {
                            // A client error stays on screen for 60 s after LastErrorTime; after
                            // that, ShowMessage replaces it if set. The tooltip reads, for
                            // example, "Engine:X  Version:Y", with either part left out when
                            // empty.
                            if (Client.LastError != "" && Client.LastErrorTime.AddSeconds(60) > DateTime.Now)
                            {
                                Message.Text = Client.LastError; // show last errors for 60 seconds
                            }
                            else
                            {
                                if (Client.ShowMessage != "") Message.Text = Client.ShowMessage;  // in place of unknown
                            }
                            string tt = "";
                            if (Engine != "") tt = tt + "Engine:" + Engine;
                            if (Version != "") tt = tt + "  Version:" + Version;
                            if (tt != "") ControlApplet.Setup.toolTip1.SetToolTip(Message, tt);
                        }
                    }
                }
            }
        }

        public void SendMessage(string msg)
        {
            // Messages are dropped silently when there is no client, when the client is not
            // connected, or when sending throws; callers get no result either way.
            if (Client == null) return;

            try
            {
                if (Client.ConnectState == ConnectState.Connected)
                {
                    Client.SendMessage(msg);
                }
            }
            catch
            {
            }
        }
    }
}
