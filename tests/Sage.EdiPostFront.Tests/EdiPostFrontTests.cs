using System;
using Auth0.OidcClient;
using Sage.Edi.Declarations.Data.Common;
using Sage.Edi.Declarations.Data.Social;
using Sage.EdiPostFront.ComModels;
using Xunit;

namespace Sage.EdiPostFront.Tests
{
    public class EdiPostFrontTests : IDisposable
    {
        const string Dsn = "S10.G00.00.001,'Logiciel'\r\nS10.G00.00.006,'P25V01'\r\nS20.G00.05.001,'01'\r\nS90.G00.90.001,'4'\r\n";

        public void Dispose()
        {
            Auth0Client.SignOutTestUser();
        }

        [Fact]
        public void A_DSN_file_is_posted_and_its_sending_id_read_back()
        {
            // A sign-in that is valid for an hour, so the manager can use its token without
            // renewing it.
            Auth0Client.SignInTestUser(TimeSpan.FromHours(1));
            using (var services = new EdiServicesStandIn())
            {
                var manager = EdiPostFrontManagerFactory.CreateCloudIdEdiPostFrontManager(enEnvironement.TEST, "post-client", "CUST01");
                var metadata = new EdiDsn { DeclarationEmetteur = new Emetteur() };

                var id = manager.PostAzureHelper.Post(TypeFlux.EdiDsn, metadata, Dsn);

                Assert.Null(manager.LastException);
                Assert.Equal(services.IdEnvoi, id);
                Assert.Equal(Dsn, services.StoredDeclaration);
                Assert.Equal("Bearer " + manager.OAuthHelper.AccessToken, services.Authorization);
                Assert.Contains("\"CodeOctave\":\"CUST01\"", services.RegisteredMetadata);
                Assert.Contains(services.IdEnvoi + ".txt", services.RegisteredMetadata);
            }
        }

        [Fact]
        public void An_expired_token_is_renewed_with_the_stored_refresh_token()
        {
            // A negative lifetime signs in with a token that expired five minutes ago.
            Auth0Client.SignInTestUser(TimeSpan.FromMinutes(-5));
            var manager = EdiPostFrontManagerFactory.CreateCloudIdEdiPostFrontManager(enEnvironement.TEST, "refresh-client", "CUST01");
            manager.CheckEdiUser = false;
            Assert.True(manager.OAuthHelper.Connect(true));
            var expired = manager.OAuthHelper.AccessToken;

            // Without user interaction, only the refresh token kept in the token storage can give a new token.
            Assert.True(manager.OAuthHelper.Connect(false), manager.LastException?.ToString());

            Assert.False(string.IsNullOrEmpty(manager.OAuthHelper.AccessToken));
            // The renewed token must differ from the expired one read before.
            Assert.NotEqual(expired, manager.OAuthHelper.AccessToken);
        }

        [Fact]
        public void A_failed_call_is_recorded_on_its_own_manager_only()
        {
            // Made first, with its own client id and customer, so the final assert shows that the
            // failure is not shared between managers.
            var other = EdiPostFrontManagerFactory.CreateCloudIdEdiPostFrontManager(enEnvironement.TEST, "other-client", "CUST02");
            var manager = EdiPostFrontManagerFactory.CreateCloudIdEdiPostFrontManager(enEnvironement.TEST, "fpoc-client", "CUST01");

            // The stand-in plays no FPOC service: the call fails with a 404.
            manager.Environment.UrlFpoc = "http://127.0.0.1:18741/fpoc";
            using (new EdiServicesStandIn())
                Assert.Null(manager.EdiFpocClient.GetLastsForSiren("123456789"));

            // The 404 from the missing FPOC service is stored in LastHttpErrorCode, and the call
            // returns null rather than throwing.
            Assert.Equal(404, manager.LastHttpErrorCode);
            Assert.Null(other.LastException);
        }
    }
}
