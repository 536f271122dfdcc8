namespace SyvoVio
{
    public enum ConnectState
    {
        Disconnected,
        Connected,
        Either
    }
}
