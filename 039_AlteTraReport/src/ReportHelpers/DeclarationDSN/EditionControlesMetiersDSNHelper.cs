/*
 * Builds the business-control edition for DSN declarations, either wrapped around a caller's
 * report for display or, for a single declaration, rendered straight to PDF bytes. The PDF path
 * fills a parameters object with a fixed set of controls, then builds the edition from it and
 * prints.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Report.ReportHelpers.Main;
using static AlteTra.Model.DeclarationDSN.Edition.ControlesMetiersDSNParametres;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class EditionControlesMetiersDSNHelper
    {
        public static EditionControlesMetiers SetLocalReport(byte asyncProgress, LocalReport localReport, bool dejaBloque,
            string titre, InfosLogicielPaie infosLogicielPaie,
            DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, List<Guid> listeDSNs,
            ControlesMetiersDSNParametres parametres)
        {
            return new EditionControlesMetiers(asyncProgress, localReport, dejaBloque, titre, infosLogicielPaie,
                dsnPaieManager, paieMainManager,
                listeDSNs, parametres);
        }

        /// <summary>
        /// Permet d'imprimer le contenu de l'édition des contrôles métiers pour une déclaration DSN
        /// </summary>
        /// <param name="titre">Titre</param>
        /// <param name="dsnPaieManager">DSNPaieManager</param>
        /// <param name="paieMainManager">PaieMainManager</param>
        /// <param name="idDSN">Id de la décaration DSN</param>
        /// <param name="infosLogicielPaie">Infos du logiciel de paie</param>
        /// <returns>Tableau de bytes avec les informations de l'édition</returns>
        public static byte[] ImprimeEditionControlesMetiers(string titre,
                                                            InfosLogicielPaie infosLogicielPaie, DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager,
                                                            Guid idDSN)
        {
            // Both the parameters and the edition take a list of declarations, so the one id is
            // wrapped in a one-item list.
            var listIdDSN = new List<Guid> { idDSN };

            var parametres = new ControlesMetiersDSNParametres(paieMainManager, dsnPaieManager, listIdDSN, false);

            // Only the controls added below are run; adding or removing an entry changes what the
            // PDF contains.
            var controleAFaire = new List<ControleMetierEnum>();

            // Erreur
            controleAFaire.Add(ControleMetierEnum.ControleMetierDeclarations);
            // Erreur anomalie controle paie
            controleAFaire.Add(ControleMetierEnum.ControleMetierPeriodesPaie);
            // Avertissement anomalie controle paie
            controleAFaire.Add(ControleMetierEnum.ControleMetierPrimes);
            // Erreur salarié
            controleAFaire.Add(ControleMetierEnum.ControleMetierSalaries);
            // Erreur contrat
            controleAFaire.Add(ControleMetierEnum.ControleMetierContrats);
            // Avertissement salarié
            controleAFaire.Add(ControleMetierEnum.ControleMetierSignalements);
            // Avertissement contrat
            controleAFaire.Add(ControleMetierEnum.ControleMetierDureeTravail);

            // Both settings are made before the edition is built from these parameters, so the
            // edition receives them already set.
            parametres.ControlesMetiersATraiter = controleAFaire;
            parametres.ImprimeControleSansErreur = false;
            // Progress slot 0 and a null LocalReport are passed, since the result goes to PDF and
            // not to an on-screen report.
            EditionControlesMetiers edition = new EditionControlesMetiers(0, null, false, titre, infosLogicielPaie, dsnPaieManager, paieMainManager,
                listIdDSN, parametres);
            // The PDF is returned as a byte array for the caller to save or send.
            return edition.PrintToPdf(paieMainManager);
        }
    }
}
