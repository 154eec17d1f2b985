/*
 * Produces the DADS-U synthesis edition, either as a viewer report through a forwarding entry
 * point or directly as PDF bytes with fixed settings. The PDF path builds default synthesis
 * parameters with detailed activity periods, adds extra rubriques chosen from the initial message
 * type of the declaration, and prints the stored declaration. Extra rubriques are looked up by
 * number in the declaration's technical rubrique list, and numbers not found there are dropped.
 */
using System.Collections.Generic;


using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Report.ReportDesign;
using AlteTra.Model.DeclarationDADSU.Edition;
using Sage.Common.Tools;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using InfosLogicielPaie = AlteTra.Model.Main.PaieOutils.InfosLogicielPaie;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    public class EditionSyntheseDADSUHelper
    {
        public static EditionSyntheseDADSU SetLocalReport(byte asyncProgress, LocalReport localReport, bool dejaBloque, InfosLogicielPaie infosLogicielPaie, IPaieMainManager paieMainManager, DADSUPaieManager dadsuPaieManager, IDADSU dadsu, SyntheseDadsuParametres parametres)
        {
            // Argument order differs from the constructor's: the software info moves after the two
            // managers.
            return new EditionSyntheseDADSU(asyncProgress, localReport, dejaBloque, paieMainManager, dadsuPaieManager, infosLogicielPaie, dadsu, parametres);
        }
    }

    public class EditionSyntheseDADSUDefautHelper
    {
        public static byte[] ImprimeSyntheseDADSU(InfosLogicielPaie infosLogicielPaie, IPaieMainManager paieMainManager, DADSUPaieManager dadsuPaieManager)
        {
            // Built with a null third argument, unlike the viewer path where the caller supplies
            // ready-made parameters.
            SyntheseDadsuParametres param = new SyntheseDadsuParametres(paieMainManager, dadsuPaieManager, null);

            // default gives the enum member whose value is 0.
            param.TypeEdition = default(SyntheseDadsuParametres.TypeEditionSyntheseDADSU);

            param.DetailPeriodesActivites = true;
            param.DetailPeriodesActivitesNA = true;

            // The list depends on MessageInitial; a message type without a case yields an empty
            // list, so no extra rubriques are added.
            List<string> codeRubriquesAvecResultat = GetListeCodeRubriquesByTypeDeclaration(dadsuPaieManager.Dadsu.MessageInitial);

            List<SxxBase> autreRubriques = GetAutresValeurs(dadsuPaieManager, codeRubriquesAvecResultat);
            param.SetRubriquesAvecCalculDadsuAutresRubriques(autreRubriques);

            // No LocalReport, zero progress and no prior lock, since this edition is only turned
            // into a PDF; it prints DADSUStockee of the declaration.
            EditionSyntheseDADSU report = new EditionSyntheseDADSU(
                0, null, false, paieMainManager, dadsuPaieManager, infosLogicielPaie,
                dadsuPaieManager.Dadsu.DADSUStockee, param);

            return report.PrintToPdf(paieMainManager);
        }

        private static List<SxxBase> GetAutresValeurs(DADSUPaieManager dadsuPaieManager, List<string> numerosRubriques)
        {
            List<SxxBase> autresRubriques = new List<SxxBase>();

            // The order of the code list is kept in the result; a code missing from the technical
            // list is skipped without error.
            foreach (string numero in numerosRubriques)
            {
                SxxBase rubrique = dadsuPaieManager.Dadsu.ListeRubriquesCahierTechnique.FindByNumero(numero);

                if (rubrique != null)
                {
                    autresRubriques.Add(rubrique);
                }
            }          

            return autresRubriques;
        }

        private static List<string> GetListeCodeRubriquesByTypeDeclaration(MessageDADSU_Cahier message)
        {
            // Il faut calculer ces rubriques car elles n'existent pas a priori dans le pdf joint aux articles de la liste de diffusion
            switch ((int)message)
            {
                // S30 : relance DUERI
                case (int)MessageDADSU_Cahier.Complete:
                // S35 : arrete DUERI
                case (int)MessageDADSU_Cahier.TDS:
                    {
                        // The two message types of this case share one list.
                        return new List<string>(new string[] { "S40.G15.00.003", "S40.G15.00.022.002", "S40.G28.05.029.001", "S40.G28.05.030.001", "S40.G30.04.001", "S40.G40.00.058.001", "S40.G40.00.063.001", "S40.G40.05.037.001", "S40.G40.10.044.001", "S65.G30.40.003" });
                    }

                // S75 : Conges payes
                case (int)MessageDADSU_Cahier.CaissesCongesIntemperiesBTP:
                    {
                        return new List<string>(new string[] { "S40.G15.00.003", "S40.G15.00.022.002", "S40.G28.05.029.001", "S40.G28.05.030.001", "S45.G05.15.001.001", "S45.G05.15.002.001", "S45.G05.15.003.001", "S45.G05.15.005.001", "S45.G05.15.009.001", "S45.G05.20.002.001" });
                    }

                // S25 : Versements individuels (EPS, Epargne, Portabilite)
                case (int)MessageDADSU_Cahier.IRC:
                    {
                        return new List<string>(new string[] { "S40.G15.00.003", "S40.G15.00.022.002", "S40.G28.05.029.001", "S40.G28.05.030.001", "S44.G10.10.002.001", "S44.G10.10.003.001", "S44.G40.05.003.001" });
                    }

                // S95 : Accidents AT-MP
                case (int)MessageDADSU_Cahier.ArretTravail:
                    {
                        // This list is the only one that also includes S40.G15.00.022.001.
                        return new List<string>(new string[] { "S40.G15.00.003", "S40.G15.00.022.001", "S40.G15.00.022.002", "S40.G28.05.029.001", "S40.G28.05.030.001", "S56.G01.00.003", "S56.G01.00.008", "S56.G01.00.023.001", "S56.G01.00.024.001", "S56.G01.00.025.001" });
                    }
            }

            // Any other message type returns an empty list rather than null, so GetAutresValeurs
            // simply finds nothing.
            return new List<string>();
        }
    }
}
