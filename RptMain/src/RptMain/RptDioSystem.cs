using System;
using System.Diagnostics;
using System.IO;
using DrsClientLib;
using SyvoVio;

namespace RptMain
{
    /// <summary>
    /// The RPT-DIO unit: 10 digital inputs and 10 outputs, each as a '0'/'1' character, at unit
    /// number 22, TCP 15922, of the units' network. The unit reports them as "INPUTS FAST
    /// 0000000000" and "OUTPUTS 0000000000" every second and at each change, and sets output pin
    /// (1-10) on "OUTPUT SET pin 1|0 ms", for ms milliseconds where ms is not 0.
    /// </summary>
    public class RptDioSystem : ISystem
    {
        public const int UnitNumber = 22;
        public const int Port = 15922;

        bool enabled;
        UnitClient client = new UnitClient("RPT-DIO");
        Stopwatch lastLineTimer = new Stopwatch();

        public RptDioSystem()
        {
            client.LineFunc = OnLine;
            client.ConnectedFunc = () => ConnectState = ConnectState.Open;
            client.ClosedFunc = ex =>
            {
                if (ConnectState != ConnectState.Disconnected)
                    ConnectState = ConnectState.Closed;
            };
        }

        public string Name => "RPT-DIO";
        public ConnectState ConnectState { get; private set; } = ConnectState.Disconnected;
        public string Inputs { get; private set; } = "";
        public string Outputs { get; private set; } = "";

        public void SetEnabled(bool enabled) => this.enabled = enabled;

        /// <summary> Refused while the unit is not open or has said nothing for 3 s </summary>
        public bool AllowRecording(out string errorText)
        {
            errorText = "";
            if (ConnectState == ConnectState.Open && lastLineTimer.IsRunning && lastLineTimer.ElapsedMilliseconds < 3000)
                return true;
            errorText = "RPT-DIO ";
            return false;
        }

        public void SetOutput(int pin, bool state, int delay)
        {
            try
            {
                client.Send(string.Format("OUTPUT SET {0} {1} {2}", pin, state ? 1 : 0, delay));
            }
            catch (IOException ex)
            {
                Logger.I.WriteError("RPT-DIO output {0}: {1}", pin, ex.Message);
            }
        }

        void OnLine(string line)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            lastLineTimer.Restart();
            if (words.Length == 3 && words[0] == "INPUTS" && words[1] == "FAST")
                Inputs = words[2];
            else if (words.Length == 2 && words[0] == "OUTPUTS")
                Outputs = words[1];
            else if (words.Length > 0 && words[0] == "IDENTITY")
                Logger.I.Write("RPT-DIO -> \"{0}\"", line);
        }

        public void InitSystem() { }

        public void Connect()
        {
            if (!enabled)
                return;
            ConnectState = ConnectState.Connecting;
            client.Connect(Rpt.ElecNetwork + UnitNumber, Port);
        }

        public void Disconnect()
        {
            ConnectState = ConnectState.Disconnected;
            client.Close();
            lastLineTimer.Reset();
        }

        public void Shutdown()
        {
            client.Close();
        }
    }
}
