namespace Applets
{
    /// <summary>
    /// Processor of the falling weight deflectometer; Type is a DeviceSource processor value.
    /// </summary>
    public class ProcessorDevice : BaseDevice
    {
        public ProcessorDevice()
        {
            TableName = "Processor";
        }
    }
}
