using DrsClientLib;
using SyvoVio;

namespace RptMain
{
    /// <summary>
    /// The RPT-DIO unit: 10 digital inputs and 10 outputs, each as a '0'/'1' character. Only the
    /// declarations its control uses are here; no unit is reached yet, so an enabled RPT-DIO
    /// blocks recording.
    /// </summary>
    public class RptDioSystem : ISystem
    {
        bool enabled;

        public string Name => "RPT-DIO";
        public ConnectState ConnectState { get; private set; } = ConnectState.Closed;
        public string Inputs { get; private set; } = "0000000000";
        public string Outputs { get; private set; } = "0000000000";

        public void SetEnabled(bool enabled) => this.enabled = enabled;

        public bool AllowRecording(out string errorText)
        {
            errorText = "RPT-DIO ";
            return false;
        }

        public void SetOutput(int pin, bool state, int delay) { }

        public void InitSystem() { }
        public void Connect() { }
        public void Disconnect() { }
        public void Shutdown() { }
    }
}
