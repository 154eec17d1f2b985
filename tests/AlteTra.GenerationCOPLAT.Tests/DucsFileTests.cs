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
        static string SauveUrssaf(string typeBordereau)
        {
            DucsDonneesManager manager = new DucsDonneesManager();
            DucsContexte contexte = new DucsContexte(TypeOperationDUCS.Traduction) { Message = MessageDucsCahier.Urssaf };
            DucsDeclaration declaration = new DucsDeclaration(manager.ListeDeclarations, contexte);
            declaration.Declaration.TypeBordereau = typeBordereau;
            declaration.Entreprise1.IdentificationIntervenant = "12345678900011";
            declaration.ListeUnitesDeclarees.AjouteEnfant(new DucsUniteDeclaree(declaration));
            ((DucsUniteDeclaree)declaration.ListeUnitesDeclarees.DernierEnfant()).EN1UniteDeclaree.IdentificationIntervenant = "98765432100022";
            manager.ListeDeclarations.AjouteEnfant(declaration);
            List<string> fichiers = new List<string>();
            manager.SauveDonneesDucs(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), MessageDucsCahier.Urssaf, fichiers);
            return fichiers[0];
        }

        [Fact]
        public void SauveDonneesDucs_ThenChargeFluxCoplat_GivesBackTheDeclaration()
        {
            string fichier = SauveUrssaf("910");

            Declarations lues;
            using (DucsStreamReader reader = new DucsStreamReader(fichier))
            {
                lues = (Declarations)new DucsDonneesManager().ChargeFluxCoplat(reader);
            }
            File.Delete(fichier);
            DucsDeclaration relue = (DucsDeclaration)lues.ListeEnfants[0];
            Assert.Equal(MessageDucsCahier.Urssaf, relue.Contexte.Message);
            Assert.Equal("910", relue.Declaration.TypeBordereau);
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
            Assert.Equal(attendu, Array.Exists(lignes, l => l.StartsWith("FZ1")));
        }
    }
}
