using Sage.Common.Tools.Plugins;
using Valdera.Kernel.Sql.Drivers.Interface;

namespace Valdera.Kernel.Sql.Drivers.Interface
{
	/// <summary>
	/// Interface representant un Driver sur lequel Sbf est capable de fonctionner
	/// </summary>
	public interface ISbfDriver : ISctPlugin
	{
		/// <summary>
		/// False for drivers that do not accept SQL, such as cache or cloud stores.
		/// </summary>
		bool HasSqlSupport { get; }
	}
}
