namespace CalneLia.Core.Log
{
    /// <summary>
    /// Define a contract to get log files
    /// </summary>
    public interface ILogFilenameResolver
    {
        /// <summary>
        /// Get the filename corresponding to a category
        /// </summary>
        /// <param name="category">Category used use to get the log file</param>
        /// <returns>Log filename</returns>
        string Resolve(string category);
    }
}
