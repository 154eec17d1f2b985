/*
 * Receives progress updates as a percentage with a detail message.
 */
using System;

namespace Valdera.Kernel.Util
{
	public interface IProgressWatcher
	{
		void Refresh(Double percent, string detail);
	}
}
