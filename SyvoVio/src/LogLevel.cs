namespace SyvoVio
{
    /// <summary>
    /// Log levels; the numbers are the ones callers pass as int (1 is an error).
    /// </summary>
    public enum LogLevel
    {
        None = 0,
        Error = 1,
        Warning = 2,
        Info = 3,
        Debug = 4,
        VerboseDebug = 5,
        Trace = 6
    }
}
