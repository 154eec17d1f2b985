/*
 * Checks that the DSIJ salary certificate editions put the certificate's data into the PDFs they
 * produce. The first test fills an AttestationDeSalaire in memory and reads back the form fields
 * of the S3201 PDF from Edition_S3201. The other tests print the report-definition editions S3201,
 * S6202 and S3202, then search their text as extracted by EditionsDossierTests.PdfText. Each test
 * builds its own certificate, with no database and no shared state.
 */
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using AlteTra.Model.DeclarationDSIJ;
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

            // ToArray returns the stream's whole content whatever its position, so the reader
            // always starts at the first byte.
            AcroFields champs = new PdfReader(pdf.ToArray()).AcroFields;
            // The insured's field joins family name and first name with one space, and Trim drops
            // any blanks around them.
            Assert.Equal("DUPONT Jean", champs.GetField("nom assuré").Trim());
            Assert.Equal("ACME SARL", champs.GetField("nom employeur"));
        }

        /// <summary>
        /// The three certificates as the send page prints them (report definitions): the employee, and the salaries
        /// where the form lists them.
        /// </summary>
        [Fact]
        public void LesAttestationsRdlcImprimentLeSalarieEtSesSalaires()
        {
            var attestation = new AttestationDeSalaire();
            attestation.ContexteSalarie.Pphysique.Nom.Famille = "DUPONT";
            // The salary is built on its parent Revenu and also added to its Salaires list, which
            // is the list the reports' salary rows draw on.
            var salaire = new Package_Salaire(attestation.ContexteSalarie.Revenu) { Montant = 2150.5m };
            attestation.ContexteSalarie.Revenu.Salaires.Add(salaire);
            // The expected amount is formatted in the current culture, for example "2150,5" under
            // French settings, so the match follows the machine's culture.
            string montant = 2150.5m.ToString(CultureInfo.CurrentCulture);

            string s3201 = EditionsDossierTests.PdfText(EditionDSIJHelper.EditionRDLC_S3201(TypeArretDSIJ.AttestationSalaireMaladie, attestation, null));
            string s6202 = EditionsDossierTests.PdfText(EditionDSIJHelper.EditionRDLC_S6202(TypeArretDSIJ.AttestationSalaireMaladie, attestation, null));
            string s3202 = EditionsDossierTests.PdfText(EditionDSIJHelper.EditionRDLC_S3202(TypeArretDSIJ.AttestationSalaireMaladie, attestation, null));

            Assert.Contains("DUPONT", s3201);
            Assert.Contains(montant, s3201);
            Assert.Contains(montant, s6202);
            Assert.Contains("DUPONT", s3202);
        }

        /// <summary>
        /// The S3202 certificate prints the stop type the send page asks for, as S3201 and S6202 do.
        /// </summary>
        [Fact]
        public void LAttestationS3202ImprimeLeTypeDArretDemande()
        {
            var attestation = new AttestationDeSalaire();
            attestation.ContexteSalarie.Pphysique.Nom.Famille = "DUPONT";

            string s3202 = EditionsDossierTests.PdfText(EditionDSIJHelper.EditionRDLC_S3202(TypeArretDSIJ.AttestationSalaireMaladie, attestation, null));

            // The checked word comes from the stop type passed in, AttestationSalaireMaladie.
            Assert.Contains("Maladie", s3202);
        }

        /// <summary>
        /// The S6202 certificate prints its salary recalls from the salary rows (as the reference salaries), and the
        /// activity interruptions once.
        /// </summary>
        [Fact]
        public void LAttestationS6202ImprimeSesRappelsDeSalaireDansLeurTableau()
        {
            string s6202 = EditionsDossierTests.PdfText(EditionDSIJHelper.EditionRDLC_S6202(TypeArretDSIJ.AttestationSalaireMaladie, new AttestationDeSalaire(), null));

            // On an empty certificate, counting these dataset names in the page text checks the
            // tables: interruptions appear once, salaries twice, for the reference salaries and
            // the recalls.
            Assert.Single(Regex.Matches(s6202, "AttestationDeSalaireDSIJ_InterruptionActivite"));
            Assert.Equal(2, Regex.Matches(s6202, "AttestationDeSalaireDSIJ_Salaire").Count);
        }
    }
}
