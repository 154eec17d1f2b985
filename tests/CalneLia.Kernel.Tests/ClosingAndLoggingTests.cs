/*
 * Covers two kernel behaviours. First, an editor's close notice still completes and clears its
 * sub-editors when one child refuses to close. Second, FileLogWriter rolls its file over once it
 * grows past ten megabytes. The close runs on a worker task with a five-second limit, so a hang
 * fails the test instead of blocking it.
 */
using System;
using System.IO;
using CalneLia.Kernel.Gui.Editors;
using LanvaFen.Tools.Web;
using Xunit;

namespace CalneLia.Kernel.Tests
{
    public class ClosingAndLoggingTests
    {
        /// <summary>
        /// Answers false to every close request, standing for a child that refuses to close.
        /// </summary>
        private sealed class EditeurQuiRefuse : EditeurCoala
        {
            public override bool CloseRequestFrom_(object aController)
            {
                return false;
            }
        }

        [Fact]
        public void ClosingAWindowEndsEvenWhenACoalaChildRefusesToClose()
        {
            var parent = new EditeurCoala();
            parent.Initialize();
            var child = new EditeurQuiRefuse();
            child.Initialize();
            parent.SubEditors.Add(child);

            Assert.True(System.Threading.Tasks.Task.Run(() => parent.CloseNotifyFrom_(parent)).Wait(5000));
            Assert.Empty(parent.SubEditors);
        }

        [Fact]
        public void ALogPastTenMegabytesIsMovedAsideAndTheNextLineStartsAFreshFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "coala-log-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string log = Path.Combine(dir, "http.log");

            var writer = new FileLogWriter(log);
            // 10485760 is 10 × 1024 × 1024 characters of x. After the flush, the next write finds
            // the file over the limit, moves it to http.log.1 and starts http.log afresh with
            // "suite".
            writer.Write(null, LogPrio.Info, new string('x', 10485760));
            writer.Flush();
            writer.Write(null, LogPrio.Info, "suite");
            writer.Close();

            Assert.EndsWith("suite" + Environment.NewLine, File.ReadAllText(log));
            Assert.True(new FileInfo(log + ".1").Length > 10485760);
            Directory.Delete(dir, true);
        }
    }
}
