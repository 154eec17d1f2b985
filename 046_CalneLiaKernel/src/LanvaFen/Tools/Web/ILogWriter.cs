namespace LanvaFen.Tools.Web
{
    /// <summary>
    /// Destination of log messages; messages below MinPrio are dropped.
    /// </summary>
    public interface ILogWriter
    {
        LogPrio MinPrio { get; set; }
        void Write(object source, LogPrio prio, string message);
        void Flush();
        void Close();
    }
}
