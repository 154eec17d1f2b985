using System.IO;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Report.ReportHelpers.DeclarationDSIJ;
using iTextSharp.text.pdf;
using Xunit;

namespace AlteTra.Report.Tests
{
    public class EditionDSIJTests
    {
        [Fact]
        public void LAttestationDeSalaireRemplitLeFormulairePdf()
        {
            var attestation = new AttestationDeSalaire();
            attestation.ContexteSalarie.Employeur.Pmorale.RaisonSociale = "ACME SARL";
            attestation.ContexteSalarie.Pphysique.Nom.Famille = "DUPONT";
            attestation.ContexteSalarie.Pphysique.Nom.Prenom = "Jean";

            MemoryStream pdf = EditionDSIJHelper.Edition_S3201(attestation);

            AcroFields champs = new PdfReader(pdf.ToArray()).AcroFields;
            Assert.Equal("DUPONT Jean", champs.GetField("nom assuré").Trim());
            Assert.Equal("ACME SARL", champs.GetField("nom employeur"));
        }
    }
}
