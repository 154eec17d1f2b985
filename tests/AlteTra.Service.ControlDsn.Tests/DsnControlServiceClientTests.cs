/*
 * Tests DsnControlServiceClient against the local DsnControlServiceStandIn service. One test makes
 * a full send that uploads the DSN, requests its control and fetches the report. The other makes a
 * send that is refused at the token step. The Dsn constant has three lines, the last with an
 * unquoted value, so the service reports exactly one anomaly.
 */
using System.Text;
using System.Threading;
using AlteTra.Service.ControlDsn.Data;
using Xunit;

namespace AlteTra.Service.ControlDsn.Tests
{
    public class DsnControlServiceClientTests
    {
        private const string Dsn = "S10.G00.00.001,'DS'\r\nS10.G00.00.002,'Sage'\r\nS20.G00.05.001,01";

        private static DsnControlServiceClient _client()
        {
            var info = new InfoLogiciel { NomEditeurPaie = "Sage", MarqueLogicielPaie = "Sage", NomLogicielPaie = "DS", VersionLogicielPaie = "19.50" };
            return new DsnControlServiceClient(string.Empty, "123452", info, string.Empty, true);
        }

        [Fact]
        public void SendDsn_RoundTripsWithEstimatedTimeAndReport()
        {
            // The service answers with an estimated time of 1, which the client raises through
            // EstimatedTimeSet.
            using (var service = new DsnControlServiceStandIn(1))
            {
                var client = _client();
                int estimated = -1;
                client.EstimatedTimeSet += (s, e) => estimated = e.Value;
                var state = new DsnControlInfo();

                // The DSN is sent as ISO-8859-1 bytes, the encoding the service reads the uploaded
                // zip with, so the text round-trips unchanged.
                byte[] report = client.SendDsn("dsn-1", Encoding.GetEncoding("iso-8859-1").GetBytes(Dsn), "P24V01", state, CancellationToken.None);

                Assert.False(client.IsProduction); // the configured URLs leave production
                Assert.Equal(1, estimated);
                Assert.Equal(Dsn, Assert.Single(service.ControlledDsns));
                // The report is compared as text after stripping any UTF-8 byte order mark. It
                // holds one anomaly, for the third line.
                Assert.Equal("<?xml version=\"1.0\" encoding=\"UTF-8\"?><!--Version : stand-in--><rapport norme=\"P24V01\" rubriques=\"3\"><declaration><declaration_anomalie><description><message>Rubrique mal formée : S20.G00.05.001,01</message><categorie>bloquant</categorie></description><valeurs><rubrique_declenchante><identifiant>S20.G00.05.001</identifiant></rubrique_declenchante></valeurs></declaration_anomalie></declaration></rapport>", Encoding.UTF8.GetString(report).TrimStart('\uFEFF'));
                Assert.Equal(ServiceDsnControl.Result, state.Level);
            }
        }

        [Fact]
        public void SendDsn_TokenRefused_StopsAtAuthorizationWithTheServiceMessage()
        {
            using (var service = new DsnControlServiceStandIn(1))
            {
                var client = _client();
                client.OAuthAuthentication = true;
                var state = new DsnControlInfo();

                // With OAuth on, the token sent is refused, so the call answers 401 and nothing is
                // uploaded.
                byte[] report = client.SendDsn("dsn-2", Encoding.ASCII.GetBytes(Dsn), "P24V01", state, CancellationToken.None);

                Assert.Null(report);
                Assert.Empty(service.ControlledDsns);
                // The state records the stage reached, the HTTP status and the service's message.
                Assert.Equal(ServiceDsnControl.Authorization, state.Level);
                Assert.Equal(System.Net.HttpStatusCode.Unauthorized, state.LastCodeStatus);
                Assert.Equal("Jeton refusé.", state.LastErrorMessage);
            }
        }
    }
}
