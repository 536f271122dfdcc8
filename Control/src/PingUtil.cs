/*
 * Pings electronics units in parallel and stores success for each last address number in PingOk,
 * which ElecTarget.PingOK reads. Slot 0 doubles as a round flag: each round clears it at the start
 * and sets it once all of its pings finish. Both rounds are async void, so callers cannot await
 * them and can see completion only through slot 0.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.NetworkInformation;

using System.Windows.Forms;

namespace Applets
{
    public static class PingUtil
    {
        private static object lockObj = new object();
        public static bool[] PingOk = new bool[255];

        private static async Task PingAndUpdateAsync(Ping ping, string IP, int i,int timeout)
        {
            int index = i;
            PingReply reply = await ping.SendPingAsync(System.Net.IPAddress.Parse(IP),timeout);

            lock (lockObj)
            {
                // The slot is true only for IPStatus.Success; a timeout after the given
                // milliseconds, or any other status, stores false.
                if (PingOk[index] = reply.Status == IPStatus.Success)
                {
                    PingOk[i] = true;
                }
                else
                {
                    PingOk[i] = false;
                }
            }
        }

        public static async void PingElectronics()
        {
            int timeout = 100;
            List<Task> tasks = new List<Task>();
            PingOk[0] = false;
            bool DoPing = false;
            for (int i = 0; !(i > 31); i++)
            {
                DoPing = false;
                // A unit is pinged when it has a socket client that is disconnected or timed out.
                // Elec indices 3, 4, 15 and 21 are never pinged by this branch.
                if (ControlTargets.Elec[i].Client != null && i != 3 && i != 4 && i != 15 && i != 21 && (ControlTargets.Elec[i].Client.ConnectState == ConnectState.Disconnected || ControlTargets.Elec[i].Client.RxTimeout))
                {
                    DoPing = true;
                }
                if (ControlTargets.Elec[i].Token == ElecName.SIR30 && ControlTargets.Elec[i].IP != "")
                {
                    DoPing = true;
                }
                if (DoPing)
                {
                    Ping p = new Ping();
                    // The slot written is chosen by the unit's IPNumber, not by its index in Elec.
                    Task task = PingAndUpdateAsync(p, ControlTargets.Elec[i].IP, ControlTargets.Elec[i].IPNumber, timeout);
                    tasks.Add(task);
                }
            }
            await Task.WhenAll(tasks).ContinueWith(t => { PingOk[0] = true; });
        }
        public static List<int> FwdIPs = new List<int> { 7, 8, 9, 15, 18, 20 };
        public static List<int> MfvIPs = new List<int> { 3, 4, 17 };
        /// <summary>
        /// Same round as above, but pings the units' network address N for each N given, with no
        /// check of connect state.
        /// </summary>
        public static async void PingElectronics(List<int> list)  // adapted for specific list of IP last octets
        {
            int timeout = 100;
            string BaseIP = ControlApplet.ElecNetwork;
            List<Task> tasks = new List<Task>();
            PingOk[0] = false;
            // Duplicate numbers in the list start duplicate pings that write the same slot.
            foreach (int i in list)
            {
                Ping p = new Ping();
                Task task = PingAndUpdateAsync(p, BaseIP + i, i, timeout);
                tasks.Add(task);
            }
            await Task.WhenAll(tasks).ContinueWith(t => { PingOk[0] = true; });
        }
    }
}
