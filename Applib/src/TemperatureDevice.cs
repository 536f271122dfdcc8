namespace Applets
{
    /// <summary>
    /// Temperature sensor; Temperature is the last value received.
    /// </summary>
    public class TemperatureDevice : BaseDevice
    {
        public NumericTemperature Temperature = new NumericTemperature(double.NaN);

        public TemperatureDevice(string tablename)
        {
            TableName = tablename;
        }
    }
}
