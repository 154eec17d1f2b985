/*
 * Checks that UbiCore.InitLog sets up logging so that a UbiLog.Info call ends up in
 * kernel-test.log next to the test assembly.
 */
using System;
using System.IO;
using Valdera.Kernel.Core;
using Xunit;

namespace Valdera.Kernel.Tests
{
    public class LoggingTests
    {
        [Fact]
        public void LogsGoThroughLog4NetToAFile()
        {
            // Set before InitLog, so any relative path read while logging starts up resolves
            // beside the test assembly.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The unique marker keeps text from earlier runs in the same log file from passing the
            // check.
            string marker = "payroll closed " + Guid.NewGuid();

            UbiCore.InitLog();
            UbiLog.Info("CLOSING", marker);

            string logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kernel-test.log");
            string text;
            // FileShare.ReadWrite allows reading while the logger still holds the file open for
            // writing.
            using (var reader = new StreamReader(new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                text = reader.ReadToEnd();
            Assert.Contains(marker, text);
        }
    }
}
