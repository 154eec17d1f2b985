/*
 * Receives progress updates as a double percent value plus a detail string.
 */
using System;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Util
{
	public interface UbiProgressWatcher
	{
		void Refresh(double percent, String detail);
	}
}
