namespace CalneLia.Kernel.DataAccessObject
{
    public interface IProcessusDataAccess
    {
        bool StartProcess(string name);
        bool StartProcess(string name, string arguments);
        /// <summary>
        /// Returns an int once the process ends; the directory and verb are optional and default to
        /// null.
        /// </summary>
        int StartProcessAndWait(string name, string arguments, string workingDirectory = null, string verb = null);
    }

    /// <summary>
    /// Registry access, limited to locating the default browser.
    /// </summary>
    public interface IRegistryDataAccess
    {
        /// <summary>
        /// Returns the path to the default browser.
        /// </summary>
        /// <returns>The default browser path.</returns>
        string GetDefaultWebBrowserPath();
    }
}
