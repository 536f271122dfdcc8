namespace RptMain.Gocator
{
    /// <summary>
    /// Result of an SDK call; the values are the native ones.
    /// </summary>
    public enum kStatus
    {
        kERROR_STATE = -1000,
        kERROR_NOT_FOUND = -999,
        kERROR_PARAMETER = -997,
        kERROR_TIMEOUT = -993,
        kERROR = 0,
        kOK = 1,
    }
}
