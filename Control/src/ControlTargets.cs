/*
 * Builds the fixed tables of programs and electronics units, plus the UDP clients, all held in
 * static fields indexed by the AppName and ElecName enums. InitializeTargets must run after the
 * display and setup forms exist, because the entries are wired to their picture boxes, LEDs and
 * labels. Inside it the order matters. Apps are set up before Elec, so a slave Master can select
 * an app while it initializes. ElecIP is settled before any unit is initialized, because each
 * unit's socket client is created with it. Dispose then lets each program save its selection and
 * each unit close its socket.
 */
using System;
using DraleTra;
using System.IO;
using Applib;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;

namespace Applets
{
    public static class ControlTargets
    {
        public static string ElecIP;
        /// <summary>
        /// Thirty slots, created when the class loads and indexed by (int)AppName; only the names
        /// initialized below get paths, executables and pictures.
        /// </summary>
        public static AppTarget[] Apps = Util.InitializeArray<AppTarget>(30);
        public static ElecTarget[] Elec;
        public static ElecUdpClient UdpCP15;
        public static ElecUdpClient UdpDPU;
        public static ElecUdpClient UdpEPU;
        public static ElecUdpClient UdpVCU;
        public static ElecUdpClient UdpToVCU;

        public static void InitializeTargets()
        {
            // Slot 0 is marked required, so it becomes selected and is never persisted. Units
            // whose AppName is None light their LED through this slot.
            Apps[(int)AppName.None].Initialize(AppName.None, "", "", ElecName.None, false, false, true, null, null);  // dummy at index 0
            // App           Path        EXE           Token            Main  Multi   Required  Picture
            //                                                          Prog  Inst
            Apps[(int)AppName.FwdWin].Initialize(AppName.FwdWin, "FwdWin", "VB_FwdWin", ElecName.CP15, true, false, false, ControlApplet.Display.pictureBoxFWD, ControlApplet.Display.imageListFWD);
            Apps[(int)AppName.RspWin].Initialize(AppName.RspWin, "RspWin", "VB_RspWin", ElecName.DPU, true, false, false, ControlApplet.Display.pictureBoxRSP, ControlApplet.Display.imageListRSP); // includes EPU
            Apps[(int)AppName.MfvWin].Initialize(AppName.MfvWin, "", "MfvWin", ElecName.None, true, false, false, ControlApplet.Display.pictureBoxMFV, ControlApplet.Display.imageListMFV);
            Apps[(int)AppName.RptMain].Initialize(AppName.RptMain, "", "RptMain", ElecName.None, true, false, false, ControlApplet.Display.pictureBoxRPT, ControlApplet.Display.imageListRPT); // DAQ + DIO
            Apps[(int)AppName.Survey].Initialize(AppName.Survey, "Survey", "VB_Survey", ElecName.None, true, false, false, ControlApplet.Display.pictureBoxSurvey, ControlApplet.Display.imageListSurvey);
            // The folder starts with "C:", so Initialize keeps this path as given instead of
            // resolving it under the startup folder.
            Apps[(int)AppName.Friction].Initialize(AppName.Friction, @"C:\6875H", "6875H", ElecName.VCU, true, false, false, ControlApplet.Display.pictureBoxFriction, ControlApplet.Display.imageListFriction);
            Apps[(int)AppName.Texture].Initialize(AppName.Texture, "", "Texture", ElecName.EPU, false, false, false, null, null);

            // Acmain is registered only when its executable is found at this fixed location.
            if (File.Exists(@"C:\EvredorDDC\Acmain\Acmain.exe"))
            {
                Apps[(int)AppName.Acmain].Initialize(AppName.Acmain, "Acmain", "Acmain", ElecName.None, true, false, false, null, null);
            }

            // presently are not toggle-controlled Apps.
            Apps[(int)AppName.Network].Initialize(AppName.Network, "", "CS_Network", ElecName.None, false, false, false, ControlApplet.Display.pictureBoxNetwork, ControlApplet.Display.imageListNetwork);
            // Entries from here mostly pass true for Multi, and none is required, so each one
            // loads its saved selection.
            Apps[(int)AppName.DMI].Initialize(AppName.DMI, "", "CS_DMI", ElecName.None, false, true, false, ControlApplet.Display.pictureBoxDMI, ControlApplet.Display.imageListDMI);
            Apps[(int)AppName.Speed].Initialize(AppName.Speed, "", "CS_Speed", ElecName.None, false, true, false, ControlApplet.Display.pictureBoxSpeed, ControlApplet.Display.imageListSpeed);
            Apps[(int)AppName.Temperature].Initialize(AppName.Temperature, "", "CS_Temperature", ElecName.None, false, true, false, ControlApplet.Display.pictureBoxTemperature, ControlApplet.Display.imageListTemperature);
            Apps[(int)AppName.GPS].Initialize(AppName.GPS, "", "CS_GPS", ElecName.None, false, true, false, ControlApplet.Display.pictureBoxGps, ControlApplet.Display.imageListGPS);
            Apps[(int)AppName.IMS].Initialize(AppName.IMS, "", "CS_IMS", ElecName.None, false, true, false, ControlApplet.Display.pictureBoxIMS, ControlApplet.Display.imageListIMS);
            // Camera and HCamera get the same picture box and image list, so both draw into one
            // picture.
            Apps[(int)AppName.Camera].Initialize(AppName.Camera, "", "VB_Camera", ElecName.None, false, true, false, ControlApplet.Display.pictureBoxHCamera, ControlApplet.Display.imageListHCamera);
            Apps[(int)AppName.HCamera].Initialize(AppName.HCamera, "", "HCamera", ElecName.None, false, true, false, ControlApplet.Display.pictureBoxHCamera, ControlApplet.Display.imageListHCamera);
            Apps[(int)AppName.Trigger].Initialize(AppName.Trigger, "", "Trigger", ElecName.None, false, false, false, null, null);
            Apps[(int)AppName.PELTATIA].Initialize(AppName.PELTATIA, "", "CS_PELTATIA", ElecName.None, false, true, false, ControlApplet.Display.pictureBoxPELTATIA, ControlApplet.Display.imageListPELTATIA);
            Apps[(int)AppName.GPR].Initialize(AppName.GPR, "", "GPR", ElecName.None, false, true, false, ControlApplet.Display.pictureBoxGPR, ControlApplet.Display.imageListGPR);
            Apps[(int)AppName.TELDEVIA].Initialize(AppName.TELDEVIA, "", "TELDEVIA", ElecName.None, false, true, false, ControlApplet.Display.pictureBoxTELDEVIA, ControlApplet.Display.imageListTELDEVIA);
            Apps[(int)AppName.FwdCtrl].Initialize(AppName.FwdCtrl, "", "FwdCtrl", ElecName.None, false, false, false, null, null);
            Apps[(int)AppName.RspSink].Initialize(AppName.RspSink, "", "CS_RspSink", ElecName.None, false, false, false, null, null);

            // Applies only when running under the debugger with English as the user language. It
            // adds Monitor as a required app and Acme as an optional one, and it initializes
            // Acmain whether or not its executable was found.
            if (App.RunningInVisualStudio && Command.UserLanguage == "English") // debugging
            {
                Apps[(int)AppName.Monitor].Initialize(AppName.Monitor, "", "Monitor", ElecName.None, false, false, true, null, null);
                Apps[(int)AppName.Acmain].Initialize(AppName.Acmain, "Acmain", "Acmain", ElecName.None, true, false, false, null, null);
                Apps[(int)AppName.Acme].Initialize(AppName.Acme, "", "Acme", ElecName.None, false, false, false, null, null);
            }
            // ElecIP is client ip for connecting to instruments, prep data frames
            ElecIP = IPUtil.GetLocalIP();
            // A local address outside the units' network, or a manual choice in setup, is replaced by
            // the typed last octet.
            if (!ElecIP.StartsWith(ControlApplet.ElecNetwork) || ControlApplet.Setup.radioButtonManual.Checked)
            {
                ElecIP = ControlApplet.ElecNetwork + ControlApplet.Setup.textBoxManualIP.Text.Trim();
            }

            // Thirty-two unit slots indexed by (int)ElecName; PingUtil.PingElectronics walks all
            // of them.
            Elec = Util.InitializeArray<ElecTarget>(32);
            // Master
            // port for inputs to master
            Elec[(int)ElecName.Master].Initialize(ElecName.Master, "ALL", AppName.None, "Master", 0, App.ControlPort, ControlApplet.Display.LedMaster, null, ControlApplet.Setup.LedMaster, ControlApplet.Setup.labelMaster);
            // Response
            // Ethernet port (forwarded from 15901): 15903 (DPU), 15904 (EPU), 15905 (gs9316 out 5), 15906 (rptDaq), 15921 (Vcu), 15922 (rptDio)
            // IP: 23 (Sira), 3 (DPU), 4 (EPU), 17 (Aux), 6 (rptDAQ), 7 (FPIO/FEIO), 8 (FDAQ), 15 (CP15), 17 (AUX), 18 (NORLAVIK), 20 (Park), 21 (Vcu), 22 (rptDio)
            Elec[(int)ElecName.DPU].Initialize(ElecName.DPU, "CTRL EVENT SET GPS IMS RSPPARA", AppName.RspWin, "DPU", 3, 15903, ControlApplet.Display.LedDPU, null, ControlApplet.Setup.LedDPU, ControlApplet.Setup.labelDPU);
            // EPU also gets a second display LED; WatchDog switches to that LED once CP15 reports
            // a version.
            Elec[(int)ElecName.EPU].Initialize(ElecName.EPU, "CTRL EVENT SET GPS IMS RSPPARA", AppName.RspWin, "EPU", 4, 15904, ControlApplet.Display.LedEPU, ControlApplet.Display.LedEPU7, ControlApplet.Setup.LedEPU, ControlApplet.Setup.labelEPU);
            Elec[(int)ElecName.VCU].Initialize(ElecName.VCU, "", AppName.Friction, "VCU", 21, 15921, ControlApplet.Display.LedVCU, null, ControlApplet.Setup.LedVCU, ControlApplet.Setup.labelVCU);
            // Required is set after Initialize, because Initialize sets it only for a slave
            // Master. The other units start as not required, and WatchDog makes EPU required once
            // it reports a version.
            Elec[(int)ElecName.VCU].Required = true;
            Elec[(int)ElecName.RPTDAQ].Initialize(ElecName.RPTDAQ, "", AppName.RptMain, "RPTDAQ", 6, 15906, ControlApplet.Display.LedRPTDAQ, null, ControlApplet.Setup.LedRPTDAQ, ControlApplet.Setup.labelRPTDAQ);
            Elec[(int)ElecName.RPTDAQ].Required = true;
            Elec[(int)ElecName.RPTDIO].Initialize(ElecName.RPTDIO, "", AppName.RptMain, "RPTDIO", 22, 15922, ControlApplet.Display.LedRPTDIO, null, ControlApplet.Setup.LedRPTDIO, ControlApplet.Setup.labelRPTDIO);
            Elec[(int)ElecName.RPTDIO].Required = true;
            Elec[(int)ElecName.FPIO].Initialize(ElecName.FPIO, "OUTPUT SET", AppName.FwdWin, "FPIO", 7, 15907, ControlApplet.Display.LedFPIO, null, ControlApplet.Setup.LedFPIO, ControlApplet.Setup.labelFPIO);
            Elec[(int)ElecName.FDAQ].Initialize(ElecName.FDAQ, "CTRL OUTPUT SET FWDPARA", AppName.FwdWin, "FDAQ", 8, 15908, ControlApplet.Display.LedFDAQ, null, ControlApplet.Setup.LedFDAQ, ControlApplet.Setup.labelFDAQ);
            Elec[(int)ElecName.FPS600].Initialize(ElecName.FPS600, "", AppName.FwdWin, "FPS600", 9, 15909, ControlApplet.Display.LedFPS600, null, ControlApplet.Setup.LedFPS600, ControlApplet.Setup.labelFPS600);
            Elec[(int)ElecName.CP15].Initialize(ElecName.CP15, "CTRL OUTPUT SET FWDPARA FWD", AppName.FwdWin, "CP15", 15, 15915, ControlApplet.Display.LedCP15, null, ControlApplet.Setup.LedCP15, ControlApplet.Setup.labelCP15);
            Elec[(int)ElecName.AUX].Initialize(ElecName.AUX, "", AppName.None, "AUX", 17, 15917, ControlApplet.Display.LedAux, null, ControlApplet.Setup.LedAux, ControlApplet.Setup.labelAux);
            Elec[(int)ElecName.NORLAVIK].Initialize(ElecName.NORLAVIK, "", AppName.FwdWin, "NORLAVIK", 18, 15918, ControlApplet.Display.LedNORLAVIK, null, ControlApplet.Setup.LedNORLAVIK, ControlApplet.Setup.labelNORLAVIK);
            Elec[(int)ElecName.PARK].Initialize(ElecName.PARK, "", AppName.FwdWin, "PARK", 20, 15920, ControlApplet.Display.LedPark, null, ControlApplet.Setup.LedPark, ControlApplet.Setup.labelPark);
            // SIR30 has port 0 and no LEDs or labels. Initialize creates no socket client for it,
            // so WatchDog judges it by ping alone.
            Elec[(int)ElecName.SIR30].Initialize(ElecName.SIR30, "", AppName.None, "GPR", 23, 0, null, null, null, null);

            // The CP15, DPU and EPU clients pass 0 for both port arguments, while the two VCU
            // clients pass explicit ports. WatchDog reads UdpVCU.RxTimeout to decide whether VCU
            // reports a version.
            UdpCP15 = new ElecUdpClient(ElecName.CP15, ElecIP, 1024, 0, 0);
            UdpDPU = new ElecUdpClient(ElecName.DPU, ElecIP, 1024, 0, 0);
            UdpEPU = new ElecUdpClient(ElecName.EPU, ElecIP, 1024, 0, 0);
            UdpVCU = new ElecUdpClient(ElecName.VCU, ElecIP, 1024, 15961, 30000);// receive
            UdpToVCU = new ElecUdpClient(ElecName.VCU, ElecIP, 1024, 15981, 15941); // transmit and rx VCU disconnect supervision
        }

        public static void Dispose()
        {
            // Apps are disposed first, which saves each non-required selection. Elec must already
            // be built, so this works only after InitializeTargets.
            foreach (AppTarget x in Apps)
            {
                x.Dispose();
            }
            foreach (ElecTarget x in Elec)
            {
                x.Dispose();
            }
        }
    }
}
