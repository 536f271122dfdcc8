namespace Applets
{
    /// <summary>
    /// Road surface profiler; Type tells which data collection unit it has.
    /// </summary>
    public class RspDevice : BaseDevice
    {
        public RspDevice()
        {
            TableName = "Rsp";
        }
    }
}
