/*
 * A named service, through ISbfService, exposing four read-only integers: one each for get,
 * update, add and delete requests.
 */
using Valdera.Kernel.Services;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Diagnostics.MonitorService
{
	public interface ISbfRequestsMonitorService : ISbfService
	{
		int NumberOfGet{ get; }
		int NumberOfUpdate{ get; }
		int NumberOfAdd{ get; }
		int NumberOfDelete{ get; }
	}
}
