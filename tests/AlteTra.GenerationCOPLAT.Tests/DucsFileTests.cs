/*
 * Round-trip and content tests for the DUCS flat-file writer. SauveUrssaf builds a minimal tree of
 * one declaration with a single declared unit, saves it under a fresh temp path and returns the
 * first written file. Each test then reads that file back, either through the COPLAT loader or as
 * raw lines, and deletes it. The tests check that the slip type and the message decide which
 * record kinds appear, and a separate test feeds a small XML pivot to the text manager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;
using AlteTra.GenerationCOPLAT.Tools;
using Xunit;

namespace AlteTra.GenerationCOPLAT.Tests
{
    public class DucsFileTests
    {
        /// <summary>
        /// The Assedic test passes its own message, so the same tree is written under the other
        /// message's rules. Only the first file the manager adds to the list is returned.
        /// </summary>
        static string SauveUrssaf(string typeBordereau, MessageDucsCahier message = MessageDucsCahier.Urssaf)
        {
            DucsDonneesManager manager = new DucsDonneesManager();
            DucsContexte contexte = new DucsContexte(TypeOperationDUCS.Traduction) { Message = message };
            DucsDeclaration declaration = new DucsDeclaration(manager.ListeDeclarations, contexte);
            declaration.Declaration.TypeBordereau = typeBordereau;
            declaration.Entreprise1.IdentificationIntervenant = "12345678900011";
            // The unit is added first and then fetched back as the last child, so the identifier
            // is set on the instance the list actually holds.
            declaration.ListeUnitesDeclarees.AjouteEnfant(new DucsUniteDeclaree(declaration));
            ((DucsUniteDeclaree)declaration.ListeUnitesDeclarees.DernierEnfant()).EN1UniteDeclaree.IdentificationIntervenant = "98765432100022";
            manager.ListeDeclarations.AjouteEnfant(declaration);
            List<string> fichiers = new List<string>();
            // A new GUID name on every call keeps repeated or parallel runs from writing over each
            // other's output.
            manager.SauveDonneesDucs(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), message, fichiers);
            return fichiers[0];
        }

        [Fact]
        public void SauveDonneesDucs_ThenChargeFluxCoplat_GivesBackTheDeclaration()
        {
            string fichier = SauveUrssaf("910");

            Declarations lues;
            using (DucsStreamReader reader = new DucsStreamReader(fichier))
            {
                // The loaded root is cast to Declarations. Its last child is expected to be the
                // end-of-send record that follows the declarations.
                lues = (Declarations)new DucsDonneesManager().ChargeFluxCoplat(reader);
            }
            File.Delete(fichier);
            DucsDeclaration relue = (DucsDeclaration)lues.ListeEnfants[0];
            Assert.Equal(MessageDucsCahier.Urssaf, relue.Contexte.Message);
            Assert.Equal("910", relue.Declaration.TypeBordereau);
            // Trim is applied because the read-back identifiers can carry padding from the
            // fixed-width record.
            Assert.Equal("12345678900011", relue.Entreprise1.IdentificationIntervenant.Trim());
            DucsUniteDeclaree unite = (DucsUniteDeclaree)relue.ListeUnitesDeclarees.ListeEnfants[0];
            Assert.Equal("98765432100022", unite.EN1UniteDeclaree.IdentificationIntervenant.Trim());
            Assert.IsType<DucsFinEnvoi>(lues.DernierEnfant());
        }

        [Theory]
        [InlineData("910", false)]
        [InlineData("914", true)]
        public void SauveDonneesDucs_WritesRegroupingRecordOnlyForGroupedPayment(string typeBordereau, bool attendu)
        {
            string fichier = SauveUrssaf(typeBordereau);
            string[] lignes = File.ReadAllLines(fichier);
            File.Delete(fichier);
            // The check is on the record prefix at the start of each line: slip 914 must produce
            // an FZ1 line and 910 must not.
            Assert.Equal(attendu, Array.Exists(lignes, l => l.StartsWith("FZ1")));
        }

        [Theory]
        [InlineData("910", true)]
        [InlineData("920", false)]
        public void SauveDonneesDucs_LeavesOutUnitEN4RecordsForTheseAssedicSlips(string typeBordereau, bool attendu)
        {
            string fichier = SauveUrssaf(typeBordereau, MessageDucsCahier.Assedic);
            string[] lignes = File.ReadAllLines(fichier);
            File.Delete(fichier);
            // Under the Assedic message, slip 910 keeps its EN4 lines while 920 must leave them
            // out.
            Assert.Equal(attendu, Array.Exists(lignes, l => l.StartsWith("EN4")));
        }

        [Fact]
        public void GenererForUi_ReadsAThreePartEmitterVersion()
        {
            string dossier = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dossier);
            string pivot = Path.Combine(dossier, "pivot.xml");
            // The pivot holds an emitter version in three dot-separated parts and one empty
            // establishment, which is enough for the generator to emit at least one file.
            File.WriteAllText(pivot, "<EDIDUCSSAGE VERSION=\"1\" DUCS=\"1\"><EMETTEUR><CODE_APPLICATION>WPAYE</CODE_APPLICATION><VERSION_APPLICATION>17.00.1</VERSION_APPLICATION></EMETTEUR>"
                + "<DONNEES><DECLARATION TYPE=\"ASSEDIC\"><LIST_ETABLISSEMENT><ETABLISSEMENT/></LIST_ETABLISSEMENT></DECLARATION></DONNEES></EDIDUCSSAGE>");
            List<string> fichiers = new List<string>();

            new AlteTra.GenerationCOPLAT.SourceTxt.DucsTxtManager().GenererForUi(pivot, Path.Combine(dossier, "ducs"), fichiers);
            // The folder is removed before the assertion, so a failing assertion leaves no temp
            // files behind.
            Directory.Delete(dossier, true);
            Assert.NotEmpty(fichiers);
        }
    }
}
