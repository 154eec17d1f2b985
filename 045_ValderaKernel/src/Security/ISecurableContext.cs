/*
 * Requires a Guid InstanceId on top of IUbiInstanceIdHolder.
 */
using System;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Security
{
	public interface ISecurableContext : IUbiInstanceIdHolder
	{
		Guid InstanceId { get; }
	}
}
