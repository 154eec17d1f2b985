using System.Diagnostics;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Diagnostics
{
	/// <summary>
	/// A process whose error output lines are handed to ErrorOutput (when it has handlers and the
	/// shell is not used); ProvideLogs logs the command started.
	/// </summary>
	public class UbiProcess : Process
	{
		public delegate void OutputLineHandler(UbiProcess sender, string line);

		public event OutputLineHandler ErrorOutput;

		public bool ProvideLogs { get; set; } = true;

		public new bool Start()
		{
			bool listen = ErrorOutput != null && !StartInfo.UseShellExecute;
			if (listen)
			{
				StartInfo.RedirectStandardError = true;
				ErrorDataReceived += (sender, e) => { if (e.Data != null) ErrorOutput(this, e.Data); };
			}
			if (ProvideLogs)
				UbiLog.Info("PROCESS", "Start", StartInfo.FileName + " " + StartInfo.Arguments);
			bool started = base.Start();
			if (listen)
				BeginErrorReadLine();
			return started;
		}
	}
}
