/*
 * Starts external processes from a single command-line string. NewProcessWithExitCode and
 * NewProcess split that string into a program and its arguments in the same way, can hide the
 * window, and, when a stream is given, copy the process's standard output into it before any wait.
 * NewProcessWithExitCode catches start and wait failures and reports them as an empty string,
 * while NewProcess lets them propagate and returns 0. Open passes a file to the shell with a verb,
 * and PidAndCreationDate builds an identifier for the running process.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.InteropServices;

namespace CalneLia.Kernel.Core.Common;


public static class ProcessHelper
{
    /// <summary>
    /// Returns the exit code as text when wait is true, "0" when wait is false, and an empty string
    /// when waiting was requested but the process could not be started or awaited.
    /// </summary>
    public static string NewProcessWithExitCode(string command, bool wait, bool hide, CoalaStream ws)
    {
        string cmd, args;

        var line = command;

        int indexOfClosingQuote;
        // A leading double quote marks a quoted program: the closing quote is searched in the text
        // after the opening one, and the arguments begin after that quote and one following
        // character.
        if (line[0] == '"')
        {
            indexOfClosingQuote = CoalaString.IndexOf(CoalaString.CopyFromTo(line, 2, line.Length), '"') + 1;
            cmd = CoalaString.CopyFromTo(line, 1, indexOfClosingQuote);
            args = CoalaString.CopyFromTo(line, indexOfClosingQuote + 2, line.Length);
        }
        else
        {
            // Unquoted form: the first space separates program and arguments, and an index of 0
            // means there is no space, so the whole line is the program with no arguments.
            indexOfClosingQuote = CoalaString.IndexOf(line, CoalaCharacter.Space);
            if (indexOfClosingQuote == 0)
            {
                cmd = line;
                args = "";
            }
            else
            {
                cmd = CoalaString.CopyFromTo(line, 1, indexOfClosingQuote - 1);
                args = CoalaString.CopyFromTo(line, indexOfClosingQuote + 1, line.Length);
            }
        }

        ProcessStartInfo startInfo = new ProcessStartInfo(cmd, args);

        if (hide)
        {
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
        }

        Process process;
        if (ws != null)
        {
            // Redirecting output requires UseShellExecute to be false; ReadToEnd blocks until the
            // process closes its output, so capture is complete before any wait.
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            try
            {
                process = System.Diagnostics.Process.Start(startInfo);
                ws.NextPutAll_(process.StandardOutput.ReadToEnd());
            }
            catch
            {
                // If the start fails, process is left null; with wait this produces an empty
                // string, and without wait the result is still "0".
                process = null;
            }
        }
        else
        {
            startInfo.RedirectStandardOutput = false;
            try
            {
                process = System.Diagnostics.Process.Start(startInfo);
            }
            catch
            {
                process = null;
            }
        }

        if (wait)
        {
            try
            {
                if (process != null)
                {
                    process.WaitForExit();
                    var result = process.ExitCode;
                    return result.ToString();
                }
                else
                    return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
        else
            return "0";
    }

    /// <summary>
    /// Exec a command, do not wait for it to execute
    /// </summary>
    /// <param name="command"></param>
    public static void Exec(string command)
    {
        // Runs the command hidden, without waiting and without capturing output; exceptions from
        // NewProcess are not caught here.
        NewProcess(command, false, true, null);
    }

    /// <summary>
    /// Parses the command like NewProcessWithExitCode, but exceptions from starting or waiting
    /// reach the caller, and the return value is 0 whenever the method returns.
    /// </summary>
    public static int NewProcess(string command, bool wait, bool hide, CoalaStream ws)
    {
        string cmd, args;

        var line = command;

        int indexOfClosingQuote;
        if (line[0] == '"')
        {
            indexOfClosingQuote = CoalaString.IndexOf(CoalaString.CopyFromTo(line, 2, line.Length), '"') + 1;
            cmd = CoalaString.CopyFromTo(line, 1, indexOfClosingQuote);
            args = CoalaString.CopyFromTo(line, indexOfClosingQuote + 2, line.Length);
        }
        else
        {
            indexOfClosingQuote = CoalaString.IndexOf(line, CoalaCharacter.Space);
            if (indexOfClosingQuote == 0)
            {
                cmd = line;
                args = "";
            }
            else
            {
                cmd = CoalaString.CopyFromTo(line, 1, indexOfClosingQuote - 1);
                args = CoalaString.CopyFromTo(line, indexOfClosingQuote + 1, line.Length);
            }
        }

        ProcessStartInfo startInfo = new ProcessStartInfo(cmd, args);

        if (hide)
        {
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
        }

        Process process;
        if (ws != null)
        {
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;

            process = System.Diagnostics.Process.Start(startInfo);
            ws.NextPutAll_(process.StandardOutput.ReadToEnd());
        }
        else
        {
            startInfo.RedirectStandardOutput = false;
            process = System.Diagnostics.Process.Start(startInfo);
        }

        if (wait)
            process.WaitForExit();
        return 0;
    }

    /// <summary>
    /// Starts the file through the shell with the given verb, "open" by default; a failure to start
    /// is swallowed, and the process is not awaited.
    /// </summary>
    public static void Open(string file, string operation = "open")
    {
        var pr = new Process();

        pr.StartInfo.FileName = file;
        pr.StartInfo.UseShellExecute = true;
        pr.StartInfo.Verb = operation;
        pr.StartInfo.CreateNoWindow = false;
        try
        {
            pr.Start();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Renvoi un identifiant unique pour une instance actif de notre
    /// processus, basé sur son pid et sa date de création.
    /// </summary>
    /// <returns></returns>
    public static string PidAndCreationDate()
    {
        // Builds "pid:low:high" from the process id and the two 32-bit halves of the creation
        // FILETIME. Example: pid 1234 with halves 10 and 20 gives "1234:10:20". A later process
        // that gets the same pid has a different creation time, and therefore a different string.
        var pid = Process.GetCurrentProcess().Id;
        FILETIME lpCreationTime = default, lpExitTime = default, lpKernelTime = default, lpUserTime = default;

        Kernel32.GetProcessTimes(Process.GetCurrentProcess().Handle, ref lpCreationTime, ref lpExitTime, ref lpKernelTime, ref lpUserTime);

        var ct1 = lpCreationTime.dwLowDateTime;
        var ct2 = lpCreationTime.dwHighDateTime;

        return string.Format("{0}:{1}:{2}", pid, ct1, ct2);
    }
}
