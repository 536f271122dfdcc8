using System;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using Applets;
using DraleTra;
using DrsClientLib;
using DrsMainLib;
using SyvoVio;
using WeldaRel;

namespace RptMain
{
    /// <summary>
    /// RptMain's link to its applets. In server mode it is the hub the applets connect to (TCP
    /// 15959) and starts them; in applet mode the launcher is the hub and this is one of its
    /// clients, so the launcher's DMI, CTRL and FILE lines reach the program and the program's
    /// lines reach the launcher.
    /// </summary>
    public class DrsControl : IRecord, IRequestStop
    {
        public const int Port = 15959;
        const string Subscriptions = "DMI VELOCITY SET CTRL FILE GPS FACILITY SECTION ACK EVENT";

        MessageServer messageServer;
        AsyncAppletClient client;
        MessageParser parser;
        IMessageHandler messageHandler;
        string name;
        Version version;
        int dmiDirection = 1;
        double dmiCalibration;
        bool stopping;
        Stopwatch connectTimer = new Stopwatch();

        public AppletsStarter AppletsStarter { get; private set; }

        /// <summary> Server mode </summary>
        public DrsControl(IRecord record, IMessageHandler messageHandler, UnitConverter displayUnitConverter,
            UnitConverter fileUnitConverter, AppletsStarter appletsStarter, string name)
        {
            this.name = name;
            AppletsStarter = appletsStarter;
            messageServer = new MessageServer(record, messageHandler, displayUnitConverter, fileUnitConverter, Port, name);
        }

        /// <summary> Applet mode </summary>
        public DrsControl(IRecord record, IMessageHandler messageHandler, UnitConverter displayUnitConverter,
            UnitConverter fileUnitConverter, Version version)
        {
            name = "RptMain";
            this.version = version;
            this.messageHandler = messageHandler;
            parser = new MessageParser(record, messageHandler);
            Connect();
        }

        void Connect()
        {
            client = new AsyncAppletClient(name, version.ToString(), Equipment.SerialNumber, true, name + " " + Subscriptions);
            client.ProcessLineMessageFunc = OnLine;
            client.ProcessDrsMessageFunc = bytes => { };
            connectTimer.Restart();
            Logger.I.Write("DrsControl connects to {0}:{1}", App.ControlAddress, Port);
            client.AsyncConnect(new IPEndPoint(IPAddress.Parse(App.ControlAddress), Port));
        }

        /// <summary>
        /// Lines from the launcher; their sender is the launcher, id 0. Its CTRL EXIT, which ends
        /// its applets, is acknowledged and goes to the program.
        /// </summary>
        void OnLine(string line)
        {
            Logger.I.WriteTrace("DrsControl -> \"{0}\"", line);
            try
            {
                if (line.StartsWith("CTRL EXIT"))
                {
                    client.SendNoThrow("ACK CTRL EXIT");
                    messageHandler.OnMessage(new DccMessage(0, "CTRL", line));
                    return;
                }
                parser.HandleDccMessage(0, line);
            }
            catch (Exception ex)
            {
                Logger.I.WriteException(1, ex, "DrsControl \"{0}\"", line);
            }
        }

        public int DmiDirection { get { return messageServer != null ? messageServer.DmiDirection : dmiDirection; } }

        public double DmiCalibration { get { return messageServer != null ? messageServer.DmiCalibration : dmiCalibration; } }

        public void SetDirection(int direction)
        {
            if (messageServer != null)
                messageServer.SetDirection(direction);
            else
            {
                dmiDirection = direction;
                BroadcastString(1, "SET DMI DIRECTION {0}", direction);
            }
        }

        public void OnSetDmiMessage(SetDmiMessage message)
        {
            if (messageServer != null)
            {
                messageServer.OnSetDmiMessage(message);
                return;
            }
            dmiDirection = message.Direction;
            if (message.Calibration.HasValue)
                dmiCalibration = message.Calibration.Value;
        }

        public void BroadcastString(int excludeId, string format, params object[] values)
        {
            if (messageServer != null)
                messageServer.BroadcastString(excludeId, format, values);
            else if (client.Connected && !stopping)
                client.SendNoThrow(string.Format(CultureInfo.InvariantCulture, format, values));
        }

        /// <summary> The distance in km, as DMI lines carry it </summary>
        public void SendDmi(int senderId, double dmiMeter, bool rtdmi)
        {
            BroadcastString(senderId, "DMI {0:F6}", dmiMeter / 1000);
        }

        /// <summary> In applet mode the launcher owns its applets and the units </summary>
        public void BroadcastQuitMessage()
        {
            messageServer?.BroadcastQuitMessage();
        }

        public void SendUnits()
        {
            messageServer?.SendUnits();
        }

        /// <summary> In applet mode a lost link to the launcher is made again every 5 s </summary>
        public void TimerTick()
        {
            if (client != null && !stopping && !client.Connected && connectTimer.ElapsedMilliseconds > 5000)
                Connect();
        }

        #region IRecord: in applet mode the launcher steps the recording

        public void PrepareRecording(PrepareInfo prepareInfo)
        {
            messageServer?.PrepareRecording(prepareInfo);
        }

        public void ArmRecording(ArmInfo armInfo)
        {
            messageServer?.ArmRecording(armInfo);
        }

        public void StartRecording(StartInfo startInfo)
        {
            messageServer?.StartRecording(startInfo);
        }

        public void StopRecording(StopInfo stopInfo)
        {
            messageServer?.StopRecording(stopInfo);
        }

        #endregion

        public bool RequestStop()
        {
            stopping = true;
            return messageServer == null || messageServer.RequestStop();
        }

        public bool IsStopped()
        {
            return messageServer == null || messageServer.IsStopped();
        }
    }
}
