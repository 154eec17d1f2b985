/*
 * Records facts about the current process on the sender: its name, id, machine name and private
 * memory in bytes. It never changes Status and has no try block, so any exception reaches the
 * caller.
 */
using System.Diagnostics;

using Sage.Shared.Supervision.Core;

namespace Sage.Shared.Diagnostics.Test
{
	public class TestServer: IComponentTester
	{
		public void Test(System.Web.HttpContext context, CComponentTest sender)
		{
			Process _process = Process.GetCurrentProcess();
			sender.AddInformation(new CComponentInformation("ProcessName", _process.ProcessName));
			sender.AddInformation(new CComponentInformation("w3pid", _process.Id.ToString()));
			sender.AddInformation(new CComponentInformation("machinename", _process.MachineName));
			sender.AddInformation(new CComponentInformation("MemoryUsed", _process.PrivateMemorySize64.ToString()));
		}
	}
}
