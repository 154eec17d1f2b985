namespace LanvaFen.Tools.Web
{
    /// <summary>
    /// Priority of a log message, from the least to the most severe.
    /// </summary>
    public enum LogPrio
    {
        Trace,
        Debug,
        Info,
        Warning,
        Error,
        Fatal
    }
}
