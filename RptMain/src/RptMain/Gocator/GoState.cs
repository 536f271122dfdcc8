namespace RptMain.Gocator
{
    /// <summary>
    /// Sensor state as GoSensor_State returns it; the values are the native ones.
    /// </summary>
    public enum GoState
    {
        GO_STATE_ONLINE = 0,
        GO_STATE_RESETTING = 2,
        GO_STATE_READY = 10,
        GO_STATE_RUNNING = 11,
    }
}
