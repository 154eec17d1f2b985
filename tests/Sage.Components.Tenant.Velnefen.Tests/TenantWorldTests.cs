/*
 * Checks that the tenant world's model links tracking to its host, and that reading a server
 * locations file fills its gaps from the main connection. In the file, the first entry gives only
 * a ratio, while the second gives a server, a type and a base but no login.
 */
using System.IO;
using System.Text;
using Sage.Components.Tenant.Velnefen.Cache;
using Sage.Components.Tenant.Velnefen.Main;
using Valdera.Kernel.Sql;
using Xunit;

namespace Sage.Components.Tenant.Velnefen.Tests
{
	public class TenantWorldTests
	{
		[Fact]
		public void WorldStartsAndLinksTrackingToItsHost()
		{
			// The central store imports this world when it starts; the tracking's host link is the host's primary key.
			var application = SbfTenantWorld.Instance.ApplicationModel;
			Assert.Same(application.SbfHostModel, application.SbfTrackingModel.LinkToHostProperty.Domain);
		}

		[Fact]
		public void ServerLocationsFileTakesTheMainConnectionForWhatItLeavesOut()
		{
			string xml = "<ArrayOfServerLocationInfo>"
				+ "<ServerLocationInfo Ratio=\"150\" />"
				+ "<ServerLocationInfo ServerName=\"SRV2\" ServerType=\"SqlServer\"><DbLocationInfos><DbLocationInfo BaseName=\"Tenants2\" /></DbLocationInfos></ServerLocationInfo>"
				+ "</ArrayOfServerLocationInfo>";
			var main = new SbfSqlConnectionInfo(SbfSqlServerDialect.Instance, "SqlClient:server=127.0.0.1;database=Tenants", "sa", null, null);

			var servers = SbfCacheProviderService.ServerLocationInfo.Read(new MemoryStream(Encoding.UTF8.GetBytes(xml)), main);

			Assert.Equal(2, servers.Length);
			Assert.Equal("127.0.0.1", servers[0].ServerName);
			// The first entry takes its server from the main connection string, and its Ratio of
			// 150 is read back as 100.
			Assert.Equal(100, servers[0].Ratio);
			// The second entry has no login of its own and takes the login of the main connection.
			Assert.Equal("sa", servers[1].Login);
			Assert.Equal("Tenants", servers[0].DbLocationInfos[0].BaseName);
			// Each base points back to the server entry that holds it.
			Assert.Same(servers[1], servers[1].DbLocationInfos[0].ServerLocation);
		}
	}
}
