using Sage.Common.Tools.Threading;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// A named kernel thread: subclasses loop in Run until IsStopRequested.
	/// </summary>
	public abstract class UbiThread : SctThread
	{
		protected UbiThread(string name) : base(name)
		{
		}
	}
}
