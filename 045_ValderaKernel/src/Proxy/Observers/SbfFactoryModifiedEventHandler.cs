/*
 * Defines the callback signature that receives the factory that was modified.
 */
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Proxy.Observers
{
	public delegate void SbfFactoryModifiedEventHandler(UbiBaseObject.Factory factory);
}
