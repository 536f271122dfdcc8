namespace RptMain.Gocator
{
    /// <summary>
    /// Id of a health indicator (GoIndicator.id); the values are the native ones.
    /// </summary>
    public enum GoIndicatorCode
    {
        GO_HEALTH_TEMPERATURE = 0,
        GO_HEALTH_CPU_USED = 1,
        GO_HEALTH_SPEED = 2,
        GO_HEALTH_OUTPUT_DROPS = 3,
        GO_HEALTH_ETHERNET_DROPS = 4,
        GO_HEALTH_TRIGGER_DROPS = 5,
        GO_HEALTH_CAMERA_SEARCH_COUNT = 6,
        GO_HEALTH_SPOT_COUNT = 7,
        GO_HEALTH_PROCESSING_DROPS = 8,
        GO_HEALTH_UPTIME = 9,
        GO_HEALTH_MAX_SPOT_COUNT = 10,
    }
}
