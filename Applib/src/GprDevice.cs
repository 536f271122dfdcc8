namespace Applets
{
    /// <summary>
    /// Ground penetrating radar: its licence and the computer that runs it.
    /// </summary>
    public class GprDevice : BaseDevice
    {
        public int License = 0;
        public string ComputerName = "";

        public GprDevice()
        {
            TableName = "Gpr";
        }
    }
}
