namespace Applets
{
    /// <summary>
    /// The data collection unit of an RSP, as RspDevice.Type holds it.
    /// </summary>
    public enum RSPDataCollectionSystem
    {
        DPU,
        EPU
    }
}
