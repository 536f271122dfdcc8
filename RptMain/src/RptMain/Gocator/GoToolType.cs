namespace RptMain.Gocator
{
    /// <summary>
    /// Type of a measurement tool added to a sensor's job.
    /// </summary>
    public enum GoToolType
    {
        GO_TOOL_UNKNOWN = -1,
    }
}
