/*
 * Unit tests of declaration helpers that run without a database: DUCS totals, DSIJ XML writing and
 * attestation defaults, CICE month helpers, convention switches in plan scripts, DTS MSA field
 * formatting and DSN filters. Each test builds its input in memory, calls one helper and asserts
 * on the value or text it returns. One test restores the thread culture in a finally block.
 * Another reaches a non-public DSN method by reflection, on an object created without running its
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Model.DeclarationDSIJ.Calculs.Tools;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.PlanPaie;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using Valdera.Kernel.DateTime;
using Xunit;

namespace AlteTra.Model.Tests
{
    public class DeclarationsTests
    {
        [Fact]
        public void DucsTotalIsBaseTimesRateRoundedOrGivenContributionNegated()
        {
            // Worked example: 2000 at a rate of 1.5 gives 2000 × 1.5 / 100 = 30. In the next call
            // a given contribution of 50 takes precedence and comes back negated as -50.
            Assert.Equal(30m, DSNDucsHelper.CalculeTotal(2000m, 1.5m, null, true, "100", false));
            Assert.Equal(-50m, DSNDucsHelper.CalculeTotal(2000m, 1.5m, 50m, true, "100", true));
            // The CSV header is a semicolon-separated list, and these are its first three columns.
            Assert.StartsWith("CTP;Qualifiant;Insee", LigneDucs.EnteteCsv(false));
        }

        [Fact]
        public void DsijWorkStoppageIsWrittenAsIsoXml()
        {
            var attestation = new AttestationDeSalaire();
            attestation.ContexteSalarie.ArretDeTravail.Motif = "MAL";
            attestation.ContexteSalarie.ArretDeTravail.Debut = new DateTime(2024, 3, 4);
            string path = Path.GetTempFileName();
            // The writer owns the temp file and is disposed before the file is read back as
            // ISO-8859-1. The file is deleted before the asserts, so a failing assert leaves no
            // temp file behind.
            using (var writer = new DSIJXmlWriter(path))
            {
                new XmlSerializer(typeof(AttestationDeSalaire)).Serialize(writer, attestation);
            }
            string xml = File.ReadAllText(path, Encoding.GetEncoding("ISO-8859-1"));
            File.Delete(path);
            Assert.Contains("encoding=\"iso-8859-1\"", xml);
            Assert.Contains("<Motif>MAL</Motif>", xml);
            // The DateTime is written as a date only, with no time part.
            Assert.Contains("<Debut>2024-03-04</Debut>", xml);
        }

        [Fact]
        public void DsijSubrogationRequestWithoutStoppageStartLeavesItsDatesEmpty()
        {
            // A new attestation's subrogation, with the request flag set but no stoppage start,
            // keeps both dates null and full pay maintenance on.
            var subrogation = new AttestationDeSalaire().SubrogationDuSalaire;
            subrogation.UI_DemandeSubrogation = true;
            Assert.Null(subrogation.Debut);
            Assert.Null(subrogation.Fin);
            Assert.True(subrogation.UI_MaintienIntegral);
        }

        [Fact]
        public void CiceMonthOfPayslipDateAndMonthNameLookup()
        {
            // 31 March 2015 is month 3 of 2015, and a date in 2014 falls outside the year and
            // gives 0. The month name is looked up without its accent, so Aout is 8.
            Assert.Equal(3, RapportCICEHelper.GetMoisDate(2015, new UbiDate(2015, 3, 31)));
            Assert.Equal(0, RapportCICEHelper.GetMoisDate(2015, new UbiDate(2014, 12, 31)));
            Assert.Equal(8, RapportCICEHelper.GetNumeroMois("Aout"));
            decimal? total = null;
            // Adding zero to a null total leaves it null instead of turning it into 0.
            RapportCICEHelper.AjouteDecimal(ref total, 0m);
            Assert.Null(total);
        }

        [Fact]
        public void DsijRightsPeriodChangedAfterItsEndRebuildsTheMonthlyPeriods()
        {
            var contexte = new AttestationDeSalaire().ContexteSalarie;
            var justificatif = contexte.JustificatifsDeDroits[0];
            // Worked example: a three-month rights period ending 15 June 2024 gives three monthly
            // periods. The one at index 2 starts on 1 April, so the list runs from the latest
            // month back to the earliest.
            justificatif.Fin = new DateTime(2024, 6, 15);
            justificatif.Periode = 3;
            Assert.Equal(3, contexte.Revenu.PeriodesTheoriques.Count);
            Assert.Equal(new DateTime(2024, 4, 1), contexte.Revenu.PeriodesTheoriques[2].Debut);
        }

        [Fact]
        public void ConventionSwitchKeepsBracketsOfAWrittenValue()
        {
            // The first call starts a convention switch from a null script with CC018 set to
            // =Taux[1]; the second adds CC000 to the same script.
            string script = PaieScriptHelper.EcritSwitch(null, PaieScriptHelper.SwitchCodeConvention, "CC018", "=Taux[1]");
            script = PaieScriptHelper.EcritSwitch(script, PaieScriptHelper.SwitchCodeConvention, "CC000", "0");

            Assert.Equal("=Taux[1]", PaieScriptHelper.FiltreScript(script, null, PaieScriptHelper.SwitchCodeConvention, "CC018"));
        }

        [Fact]
        public void DtsMsaAmountsAreZeroPaddedWithTheSignFirstAndCentsOnlyWhenAsked()
        {
            // Width 8 with cents: -12.50 becomes 1250 cents, written as the sign first and then
            // seven zero-padded digits. Without cents, 1234.56 is rounded to 1235 and padded to
            // eight digits. With no value the field is eight spaces.
            Assert.Equal("-0001250", new ChampsMSADecimal(8, true) { Valeur = -12.50m }.GetChampsFlux());
            Assert.Equal("00001235", new ChampsMSADecimal(1234.56m, 8).GetChampsFlux());
            Assert.Equal("        ", new ChampsMSADecimal(8).GetChampsFlux());
        }

        [Fact]
        public void DtsMsaDecimalWrittenWithACommaUnderAFrenchCultureKeepsItsCents()
        {
            // The thread culture is saved here and restored in the finally block, so the fr-FR
            // culture doesn't leak into later tests.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
            try
            {
                // Under fr-FR both the comma and the point are read as the decimal separator,
                // giving 151.67 either way.
                Assert.Equal(151.67m, MSAPaieHelper.ConvertitEnDecimal("151,67"));
                Assert.Equal(151.67m, MSAPaieHelper.ConvertitEnDecimal("151.67"));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DtsMsaCalculationCloneResetsItsOwnFields()
        {
            var source = new DeclarationDtsMsaElementCalcul();
            source.SetValeurs("01", "01", "Assiette", "Assiette", 10m, 5m);

            // After Reinitialise the clone's ValeurElement is 5, the last SetValeurs argument,
            // while the source keeps 10, so the reset touches only the copy.
            var clone = source.Clone();
            clone.Reinitialise();

            Assert.Equal(5m, clone.ValeurElement);
            Assert.Equal(10m, source.ValeurElement);
        }

        [Fact]
        public void DsnNatureOnAParentBlockOnlyForContributionBlocksFromP02V01()
        {
            // From P02V01 a parent nature is allowed on block 81 but not on block 40, and the
            // earlier PHASE1V1 refuses it even on block 79.
            Assert.True(DSNPaieHelper.NatureParentAutorise(VersionDSN.P02V01, "S21.G00.81.001"));
            Assert.False(DSNPaieHelper.NatureParentAutorise(VersionDSN.P02V01, "S21.G00.40.001"));
            Assert.False(DSNPaieHelper.NatureParentAutorise(VersionDSN.PHASE1V1, "S21.G00.79.001"));
        }

        [Fact]
        public void DsnPeriodWithoutPayslipHasNoPayslipForAPaymentDate()
        {
            // A period built with no payslips returns an empty list and leaves the out start date
            // null.
            var liste = new DSNPeriodeContrat().GetBulletinsPoutDatePaiement(new UbiDate(2024, 3, 31), out UbiDate debut, out UbiDate fin);

            Assert.Empty(liste);
            Assert.Null(debut);
        }

        [Fact]
        public void DsnSecondCtpCodeWithoutBaseCumulationDoesNotTakeTheFirstCodesOne()
        {
            var document = new XmlDocument();
            document.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><ParametrageCTP><Composant><CodeCTP>"
                + "<CodeCTP1 Code=\"100\"><CumulAssiette>1</CumulAssiette></CodeCTP1>"
                + "<CodeCTP2 Code=\"260\"><ElementDeplafonne>0</ElementDeplafonne></CodeCTP2>"
                + "</CodeCTP></Composant></ParametrageCTP>");

            // Code 260 is looked up, but the parametrage still answers for code 100's
            // CumulAssiette of 1. Code 260 has no CumulAssiette element, so it reads false rather
            // than inheriting 100's value.
            var parametrage = new DSNParametrageInterneCTP(document).FindCodeCTP("260");

            Assert.True(parametrage.GetCumulAssiette("100"));
            Assert.False(parametrage.GetCumulAssiette("260"));
        }

        [Fact]
        public void PickListOfAnUnknownTableHoldsOnlyTheBlankChoice()
        {
            // An unknown block path with a null first argument yields a list holding only one
            // entry, whose Code is null.
            var liste = AlteTra.Velnefen.Commun.CahierTechniqueHelper.GetItemZoomGeneriqueByChaine(null, "S99.G99.99.999");

            Assert.Null(Assert.Single(liste).Code);
        }

        [Fact]
        public void DsijHourMinuteDurationBuiltEmptyIsWrittenInHoursAndMinutes()
        {
            // 7 hours with no minutes must come out as P0YT7H0M. WriteXml is called directly on a
            // fragment writer, so only the value text is produced, with no element around it.
            var duree = new Base_2380Duration_HeuresMinutes { Valeur = 7m };
            var sb = new StringBuilder();
            using (var writer = XmlWriter.Create(sb, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Fragment }))
            {
                ((IXmlSerializable)duree).WriteXml(writer);
            }
            Assert.Equal("P0YT7H0M", sb.ToString());
        }

        [Fact]
        public void DsnEmptyIncludedContractListGivesALineWithNoValues()
        {
            var ligne = new LigneBulletinRubrique(null, new List<ValeursBulletinRubrique> { new ValeursBulletinRubrique { IDContrat = "C1" } });
            // The method is private, so it's found by reflection. If it's renamed, GetMethod
            // returns null and Invoke throws NullReferenceException.
            var filtre = typeof(DSNPaie).GetMethod("FindAllBulletinRubriquesPourIDCaisses", BindingFlags.NonPublic | BindingFlags.Instance);

            // The target instance is created without running any constructor. With an empty list
            // as the second argument and C2 in the third, the value tagged with contract C1 is
            // dropped.
            var resultat = (LigneBulletinRubrique)filtre.Invoke(FormatterServices.GetUninitializedObject(typeof(DSNPaiePhase3)),
                new object[] { ligne, new List<string>(), new List<string> { "C2" }, null });

            Assert.Empty(resultat.Valeurs);
        }
    }
}
