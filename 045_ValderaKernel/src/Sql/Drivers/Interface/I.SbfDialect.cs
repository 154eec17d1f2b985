/*
 * A dialect exposes only its ISbfDriver.
 */
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Sql.Drivers.Interface
{
	public interface ISbfDialect
	{
		ISbfDriver Driver { get; }
	}
}
