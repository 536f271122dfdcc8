using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SyvoVio;

namespace RptMain
{
    /// <summary>
    /// The Euclid sensors on the units' network, over one UDP socket: discovery at the network's
    /// broadcast address, then each sensor of the discover list asked at its own address.
    /// </summary>
    public class EuclidSystem
    {
        public delegate void UdpPacketHandler(object sender, byte[] buffer);
        public event UdpPacketHandler OnUdpPacketEvent;
        public event EuclidSensor.ViewStateHandler SensorViewStateEvent;

        UdpClient udp;
        Timer pollTimer;
        List<EuclidSensor> sensors = new List<EuclidSensor>();

        /// <summary>
        /// ElecNetwork is the address without its last octet. RptDaqSystem appends a unit number to
        /// it, and this appends 255 for the broadcast.
        /// </summary>
        IPEndPoint Broadcast => new IPEndPoint(IPAddress.Parse(Rpt.ElecNetwork + "255"), EuclidUdp.DiscoverPort);

        /// <summary> Opens the socket once </summary>
        public void Connect()
        {
            // A second call does nothing, so the socket, receive thread and poll timer exist at
            // most once.
            if (udp != null)
                return;
            // Port 0 lets the system pick a free local port. Answers come back to it.
            udp = new UdpClient(0) { EnableBroadcast = true };
            new Thread(Receive) { IsBackground = true, Name = "EuclidSystem" }.Start();
            // The first poll is after 1 s, then every second, on a thread-pool thread beside the
            // receive thread.
            pollTimer = new Timer(Poll, null, 1000, 1000);
        }

        public void SendUdpDiscover()
        {
            Connect();
            // Connect first, so a discovery works before any other call.
            Send(EuclidUdp.Packet("DISCOVER"), Broadcast);
        }

        public void SendSetIpAddressRequest(EuclidUdp.DiscoverResponse discover, string ipAddress, string subnetMask)
        {
            Logger.I.Write("Euclid: {0} to {1} {2}", discover, ipAddress, subnetMask);
            // Sent to the broadcast address because the sensor's current address may not be
            // reachable.
            Send(EuclidUdp.Packet("SETIP {0} {1} {2}", discover.Serial, ipAddress, subnetMask), Broadcast);
        }

        /// <summary> To the master, whose laser line drives all; to all while no master is known </summary>
        public void SetLaserMode(bool on)
        {
            var all = Sensors();
            var masters = all.Where(p => p.Master).ToList();
            // With no master known, every sensor gets the command.
            foreach (var sensor in masters.Count > 0 ? masters : all)
                Send(EuclidUdp.Packet("LASER {0}", on ? 1 : 0), sensor.EndPoint);
        }

        /// <summary> The sensors to ask are those of the list, by serial </summary>
        public void UpdateDiscoverList(List<EuclidUdp.DiscoverResponse> list)
        {
            lock (sensors)
            {
                // Sensors no longer in the list are dropped. Those kept retain their connection
                // state, counts and subscriptions.
                sensors.RemoveAll(p => !list.Any(d => d.Serial == p.Discover.Serial));
                foreach (var discover in list)
                {
                    var sensor = sensors.FirstOrDefault(p => p.Discover.Serial == discover.Serial);
                    if (sensor != null)
                    {
                        // A new discover response may change the address EndPoint is built from.
                        sensor.Discover = discover;
                        continue;
                    }
                    sensor = new EuclidSensor(discover);
                    // Subscribed once, when the sensor is created, so events are not doubled on
                    // later updates.
                    sensor.ViewStateEvent += (s, args) => SensorViewStateEvent?.Invoke(s, args);
                    sensors.Add(sensor);
                }
            }
        }

        List<EuclidSensor> Sensors()
        {
            // Callers get a copy, so they can iterate without the lock while UpdateDiscoverList
            // changes the list.
            lock (sensors)
                return sensors.ToList();
        }

        void Poll(object state)
        {
            try
            {
                foreach (var sensor in Sensors())
                {
                    sensor.Poll();
                    // Poll first, so the timeout judges only answers received before this round.
                    Send(EuclidUdp.Packet("GETSETUP"), sensor.EndPoint);
                    Send(EuclidUdp.Packet("GETMONITOR"), sensor.EndPoint);
                }
            }
            catch (Exception ex)
            {
                // An exception escaping a timer callback would end the process.
                Logger.I.WriteException(1, ex, "Euclid: poll");
            }
        }

        void Send(byte[] packet, IPEndPoint endPoint)
        {
            try
            {
                udp.Send(packet, packet.Length, endPoint);
            }
            catch (Exception ex)
            {
                Logger.I.WriteError("Euclid: send to {0}: {1}", endPoint, ex.Message);
            }
        }

        void Receive()
        {
            IPEndPoint from = null;
            while (true)
            {
                byte[] packet;
                try
                {
                    packet = udp.Receive(ref from);
                }
                catch (SocketException ex)
                {
                    // an unreachable sensor's port is reported here on Linux
                    Logger.I.WriteDebug("Euclid: {0}", ex.Message);
                    // The loop must not end on a socket error, or no more answers are received.
                    continue;
                }
                try
                {
                    OnUdpPacketEvent?.Invoke(this, packet);
                    var response = EuclidUdp.ParseResponse(packet);
                    // Only setup and monitor responses name a serial; any other response yields
                    // null here.
                    var serial = (response as EuclidUdp.GetSetupResponse)?.Serial ?? (response as EuclidUdp.MonitorDataResponse)?.Serial;
                    Sensors().FirstOrDefault(p => p.Discover.Serial == serial)?.OnResponse(response);
                }
                catch (Exception ex)
                {
                    // A packet that fails to parse or route is logged and skipped.
                    Logger.I.WriteException(1, ex, "Euclid: packet from {0}", from);
                }
            }
        }
    }
}
