/*
 * Tests the direct-send helpers. _envoiDsn posts a fixed two-line DSN flux with fixed period,
 * establishment and contact arguments, and returns either the posted id or a refusal message. The
 * first test finds the posted item in the adaptor's Outbox by that id and checks the envelope
 * fields and the XML wrapper. The second uses an empty sender SIRET to get a refusal. The last
 * test zips a DSIJ XML with one attachment and unpacks it through IjssMessage to compare both
 * parts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using AlteTra.LienDirect;
using Components.Declaratif.Dsij.SehHelper;
using Eai.Services.Declarations.Adaptor;
using Xunit;

namespace AlteTra.LienDirect.Tests
{
    public class LienDirectTests
    {
        /// <summary>
        /// The two lines are joined by CRLF, and the envelope test expects this text back unchanged
        /// as the inner text of the DSN element.
        /// </summary>
        private const string Flux = "S10.G00.00.001,'DS'\r\nS20.G00.05.001,'01'";

        /// <summary>
        /// The meaning of the return value depends on the outcome: when transfertOK comes back true
        /// it is the id searched for in the outbox, otherwise it is the message text.
        /// </summary>
        private static string _envoiDsn(string siretEmetteur, ref bool transfertOK)
        {
            var infos = new InfosProduitDirectDeclaration("DS", "19.50", "ID", "SN", TypeMarqueDirectEnum.Sage, "client", "secret", "a@b.fr");
            return DSNDirectHelper.EnvoiFluxDirect(Flux, "19.50", siretEmetteur, "ACME", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31),
                "P24V01", "01", "02", "01", "01", "12345678900011", "12345678900029", "98765432100018", "Martin", "Anne", infos, "DSN mensuelle", true, ref transfertOK);
        }

        [Fact]
        public void EnvoiDsn_ReachesTheClientWithTheEnvelope()
        {
            bool transfertOK = false;
            string id = _envoiDsn("12345678900011", ref transfertOK);

            Assert.True(transfertOK);
            // Single fails if the id matches no posted item or more than one.
            var posted = DeclarationAdaptor.Outbox.Single(p => p.Id.ToString() == id);
            Assert.Equal(Eai.Services.Declarations.Protocol.DeclarationTypeEnum.EdiDsn, posted.Type);
            Assert.Equal(Eai.Services.Declarations.Protocol.OpCoCodeEnum.Sage, posted.Info.OpCoCode);
            Assert.Equal(new DateTime(2024, 3, 31), posted.Info.Period.End);
            Assert.Equal("12345678900011", posted.TaxDebtor.TaxDebtorId);
            var xml = new XmlDocument();
            xml.LoadXml(posted.Data);
            var dsn = (XmlElement)xml.SelectSingleNode("/EDIDSNSAGE/DONNEES/DSN");
            Assert.Equal(Flux, dsn.InnerText);
            Assert.Equal("12345678900029", dsn.GetAttribute("ETAB"));
            Assert.Equal("ID", xml.SelectSingleNode("//EMETTEUR/CODE_APPLICATION").InnerText);
        }

        [Fact]
        public void EnvoiDsn_RefusedByTheClient_GivesItsMessageAndNoTransfer()
        {
            // The flag starts true so the assertion proves that the call cleared it.
            bool transfertOK = true;
            string message = _envoiDsn("", ref transfertOK);

            Assert.False(transfertOK);
            Assert.Equal("Le SIRET du déclarant est obligatoire.", message);
        }

        [Fact]
        public void GenereFluxDsij_ZipHoldsTheDeclarationAndAttachments()
        {
            string dsij = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?><DSIJ><Salarie>Léa</Salarie></DSIJ>";
            var pj = new Dictionary<string, byte[]> { { "arret.pdf", new byte[] { 1, 2, 3 } } };
            byte[] zip = DSIJDirectHelper.GenereFlux(dsij, pj);

            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var msg = new IjssMessage(dir);
            msg.ReadZip(new MemoryStream(zip));
            // The declaration is read as ISO-8859-1 because it declares that encoding and holds an
            // accented character, which must come back identical.
            string declaration = File.ReadAllText(msg.Documents.Declaration.SrcPathFile, Encoding.GetEncoding("ISO-8859-1"));
            byte[] piece = File.ReadAllBytes(msg.Documents["arret.pdf"].SrcPathFile);
            // Cleanup runs before the asserts, which only use values already read into memory.
            Directory.Delete(dir, true);

            Assert.Equal(dsij, declaration);
            Assert.Equal(IjssDocType.StandardMessageXmlFile, msg.Documents.Declaration.FileType);
            Assert.Equal(new byte[] { 1, 2, 3 }, piece);
        }
    }
}
