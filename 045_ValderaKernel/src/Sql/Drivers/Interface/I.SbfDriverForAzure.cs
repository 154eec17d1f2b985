/*
 * Azure driver that builds a connection extender for a SQL connection and returns its dialect. It
 * also persists an object and fetches a collection by index, both within an Azure context.
 */
using Sage.Common.Tools.Plugins;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Proxy.Main;

namespace Valdera.Kernel.Sql.Drivers.Interface
{
	public interface ISbfDriverForAzure : ISbfDriver
	{
		ISbfConnectionExtender CreateConnectionExtender(UbiSqlConnection cnx);
		ISbfDialect GetDialect();
		void Persist(UbiBaseObject.AzureContextClass azContext, UbiBaseObject baseObj);
		UbiCollection GetCollection(UbiBaseObject.AzureContextClass azContext, UbiIndex index);
	}
}
