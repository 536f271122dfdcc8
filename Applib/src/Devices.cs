namespace Applets
{
    /// <summary>
    /// The devices the program reads from the equipment and vehicle databases.
    /// </summary>
    public class Devices
    {
        public DmiDevice DmiDevice = new DmiDevice("Dmi");
        public GpsDevice GpsDevice = new GpsDevice();
        public GprDevice GprDevice = new GprDevice();
        public RspDevice RspDevice = new RspDevice();
        public ProcessorDevice ProcessorDevice = new ProcessorDevice();
        public TemperatureDevice AmbientTemperatureDevice = new TemperatureDevice("AmbientTemperature");
        public TemperatureDevice PavementTemperatureDevice = new TemperatureDevice("PavementTemperature");
    }
}
