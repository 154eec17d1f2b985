/*
 * Launches external programs through System.Diagnostics.Process and reports failures through the
 * injected logger instead of throwing. StartProcess only launches and returns whether the start
 * call threw. StartProcessAndWait blocks until the program exits and returns its exit code. After
 * any exception it returns -1, which looks the same as a program that itself exits with -1.
 */
namespace CalneLia.Kernel.DataAccessObject.Impl
{
    using System;
    using System.Diagnostics;
    using CalneLia.Exceptions;
    using CalneLia.Core.Log;
    using Poco;

    public class ProcessusDataAccess : IProcessusDataAccess
    {
        private readonly ILogger logger;
        private const int successExitCode = 0; //define as const because of microsoft sonar rules
        private const int failedExitCode = -1; //define as const because of microsoft sonar rules

        public ProcessusDataAccess(ILogger logger)
        {
            this.logger = logger;
        }

        public bool StartProcess(string name)
        {
            return StartProcess(name, null);
        }

        public bool StartProcess(string name, string arguments)
        {
            try
            {
                // A null argument string selects the Process.Start overload that takes only the
                // file name.
                if (arguments == null)
                {
                    Process.Start(name);
                }
                else
                {
                    Process.Start(name, arguments);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                return false;
            }

            // True means only that the start call did not throw; the program's own outcome is not
            // observed.
            return true;
        }

        public int StartProcessAndWait(string name, string arguments, string workingDirectory = null, string verb = null)
        {
            try
            {
                var startInfo = new ProcessStartInfo(name);
                if (!string.IsNullOrEmpty(workingDirectory))
                {
                    startInfo.WorkingDirectory = workingDirectory;    
                }

                if (!string.IsNullOrEmpty(verb))
                {
                    startInfo.Verb = verb;    
                }

                startInfo.CreateNoWindow = false;
                // UseShellExecute must be true for a Verb such as runas to take effect. It also
                // lets the shell resolve name, so documents and URLs open with their associated
                // program.
                startInfo.UseShellExecute = true;
                if (string.IsNullOrEmpty(arguments))
                {
                    logger.Debug(string.Format("Starting process : {0}", name));
                }
                else
                {
                    logger.Debug(string.Format("Starting process : {0} {1}", name, arguments));
                    startInfo.Arguments = arguments;
                }

                int processExitCode;
                // Process.Start returns null when no new process is started, for example when the
                // shell hands a document to a program that is already running. WaitForExit then
                // throws, and the catch returns -1.
                using (var process = Process.Start(startInfo))
                {
                    // Waits with no timeout, so a program that never exits blocks the calling
                    // thread.
                    process.WaitForExit();
                    processExitCode = process.ExitCode;
                    process.Close();    
                }

                logger.Debug(string.Format("Process {0} exit with exit code: {1}", name, processExitCode));
                return processExitCode;
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);

                return failedExitCode;
            }
        }
    }
}
