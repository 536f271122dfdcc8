namespace SyvoVio
{
    /// <summary>
    /// Values follow declaration order from 0; inserting renumbers later members.
    /// </summary>
    public enum ConnectState
    {
        Disconnected,
        Connected,
        Either,
        Busy,
        Failed,
        Connecting,
        Open,
        Closed
    }
}
