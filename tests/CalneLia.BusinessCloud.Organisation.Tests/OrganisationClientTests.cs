/*
 * Tests the organisation client against a local HttpListener standing in for the service. Each
 * test first stores a sign-in token through OAuth2Client in a temporary storage folder. It then
 * builds a dependency-injection container whose SbcConfig points at the same partition and folder,
 * so the client resolved from it finds that token and sends it as a bearer header. The listener
 * records what the client sent and answers with canned responses; the storage folder is deleted at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.BusinessCloud.Common.OAuth2;
using CalneLia.BusinessCloud.Organisation.Enums;
using CalneLia.BusinessCloud.Organisation.IoC;
using CalneLia.Core.CloudId;
using CalneLia.Core.Log;
using CalneLia.SageId;
using Microsoft.Extensions.DependencyInjection;
using Sage.Authorisation.SageId.CloudId;
using Xunit;

namespace CalneLia.BusinessCloud.Organisation.Tests
{
    public class OrganisationClientTests
    {
        /// <summary>
        /// A StreamLogger writing to an in-memory StringBuilder, typed as the logger the container
        /// and OAuth2Client take.
        /// </summary>
        private class Logger : StreamLogger, ILogger<VelnoVel>
        {
            public Logger() : base(new StringBuilder()) { }
        }

        [Fact]
        public async Task AllProductInstancesOfABusinessAreReadPageByPage()
        {
            // A signed-in Sage ID user: the sign-in client keeps the token it was given.
            string storage = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The token's claims are JSON with a subject, an email and an expiry one hour ahead in
            // Unix seconds, base64-encoded with the padding removed.
            string payload = Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"sub\":\"auth0|42\",\"email\":\"a@b.fr\",\"exp\":" + DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds() + "}")).TrimEnd('=');
            // The claims are made base64url by swapping '+' and '/' for '-' and '_', then set
            // between a fixed header part and an empty signature part, giving the three
            // dot-separated parts of a JWT.
            string token = "e30." + payload.Replace('+', '-').Replace('/', '_') + ".";
            // Must complete before the client call below, since that call reads the token from
            // this storage location and partition.
            await new OAuth2Client(new Logger(), "user", storage, OAuth2Env.Local, OAuth2App.BusinessCloudCustomerSupport).GetAuthorizationFromTokensAsync(token, null);

            // Binds port 0, reads the chosen port and releases it for HttpListener.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            var businessId = Guid.NewGuid();
            var asked = new List<string>();
            using (var service = new HttpListener())
            {
                service.Prefixes.Add(url);
                service.Start();
                var serving = Task.Run(() =>
                {
                    // Serves exactly two requests, one per page, matching the two pages the
                    // service announces.
                    for (int page = 1; page <= 2; page++)
                    {
                        var context = service.GetContext();
                        // Each request's path, query and Authorization header are recorded for the
                        // assertion on the second page.
                        asked.Add(context.Request.Url.PathAndQuery + " " + context.Request.Headers["Authorization"]);
                        // The pagination headers echo the page number and page size the client
                        // asked for, and announce two pages and two items in total.
                        context.Response.AddHeader("x-pagination-currentpage", context.Request.QueryString["page"]);
                        context.Response.AddHeader("x-pagination-itemsperpage", context.Request.QueryString["page_items"]);
                        context.Response.AddHeader("x-pagination-totalpages", "2");
                        context.Response.AddHeader("x-pagination-totalitems", "2");
                        // Each page holds one instance whose product code ends with the page
                        // number, so the order of codes shows which pages were read and in what
                        // order.
                        byte[] body = Encoding.UTF8.GetBytes($"[{{\"Id\":\"{Guid.NewGuid()}\",\"BusinessId\":\"{businessId}\",\"ProductCode\":\"eureka{context.Request.QueryString["page"]}\",\"Status\":\"Active\",\"Conflict\":false}}]");
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                // Registers the logger, the config pointing at the token storage, a factory
                // returning null for the message provider, the VelnoVel services and the
                // organisation client aimed at the listener's URL.
                var services = new ServiceCollection()
                    .AddSingleton<ILogger<VelnoVel>>(new Logger())
                    .AddSingleton(new SbcConfig { Environment = "Local", CloudIdStoragePartition = "user", CloudIdStorageLocation = storage })
                    .AddSingleton<ICloudIdMessageProvider>(provider => null)
                    .AddVelnoVel()
                    .AddOrganisationClient(url)
                    .BuildServiceProvider();
                var instances = await services.GetRequiredService<IOrganisationClient>().GetAllBusinessProductInstancesAsync(businessId, CancellationToken.None);

                await serving;
                // Two codes ending in 1 and 2 mean both pages were fetched in order and their
                // items joined.
                Assert.Equal(new[] { "eureka1", "eureka2" }, instances.Select(i => i.ProductCode));
                Assert.All(instances, i => Assert.Equal(ProductInstanceStatus.Active, i.Status));
                // The second request asked for page 2 with 500 items per page and carried the
                // stored token as a bearer token.
                Assert.Equal($"/v2/businesses/{businessId}/product-instances?page=2&page_items=500 Bearer {token}", asked[1]);
            }
            Directory.Delete(storage, true);
        }

        [Fact]
        public async Task AnAppliedTenantProductSettingIsSentAsActive()
        {
            string storage = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string payload = Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"sub\":\"auth0|42\",\"email\":\"a@b.fr\",\"exp\":" + DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds() + "}")).TrimEnd('=');
            string token = "e30." + payload.Replace('+', '-').Replace('/', '_') + ".";
            await new OAuth2Client(new Logger(), "user", storage, OAuth2Env.Local, OAuth2App.BusinessCloudCustomerSupport).GetAuthorizationFromTokensAsync(token, null);

            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            var tenantId = Guid.NewGuid();
            string asked = null, sent = null;
            using (var service = new HttpListener())
            {
                service.Prefixes.Add(url);
                service.Start();
                var serving = Task.Run(() =>
                {
                    // A single request is served: its method, path and body are captured, then
                    // answered with 204 and no body.
                    var context = service.GetContext();
                    asked = context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery;
                    using (var reader = new StreamReader(context.Request.InputStream))
                        sent = reader.ReadToEnd();
                    context.Response.StatusCode = 204;
                    context.Response.Close();
                });

                var services = new ServiceCollection()
                    .AddSingleton<ILogger<VelnoVel>>(new Logger())
                    .AddSingleton(new SbcConfig { Environment = "Local", CloudIdStoragePartition = "user", CloudIdStorageLocation = storage })
                    .AddSingleton<ICloudIdMessageProvider>(provider => null)
                    .AddVelnoVel()
                    .AddOrganisationClient(url)
                    .BuildServiceProvider();
                // The request sets only the tenant, product code, key and value.
                await services.GetRequiredService<IOrganisationClient>().ApplyTenantProductSettingAsync(
                    new Request.ApplyTenantProductSettingRequest { TenantId = tenantId, ProductCode = "gestion", Key = "ge_provisioning", Value = "false" }, CancellationToken.None);

                await serving;
                // The setting is sent with PUT to a path built from the tenant id, product code
                // and key.
                Assert.Equal($"PUT /v1/tenants/{tenantId}/products/gestion/setting/ge_provisioning", asked);
                Assert.Contains("\"Value\":\"false\"", sent);
                // The body carries IsActive true though the request never set it, so the client
                // marks an applied setting as active.
                Assert.Contains("\"IsActive\":true", sent);
            }
            Directory.Delete(storage, true);
        }
    }
}
