/*
 * Static entry points that build an EditionVersementsOrganismeDSN. One builds it on a
 * caller-supplied LocalReport; the other builds it for a single DSN and prints it straight to PDF
 * bytes. Both pass dejaBloque as false. Both leave the edition's constructor to choose between
 * loading DSN ids and using an existing DSNPaieManager.
 */
using System;
using System.Collections.Generic;

using Microsoft.Reporting.WinForms;

using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using Valdera.Kernel.Core;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Classe Helper pour l'édition des versements organismes.
    /// Contient des méthodes pour créer un rapport sur un objet LocalReport et un LocalReportEx.
    /// </summary>
    public class EditionVersementsOrganismeDSNHelper
    {
        public static EditionVersementsOrganismeDSN SetLocalReport(byte asyncProgress,
                                                                        LocalReport localReport,
                                                                        string titre,
                                                                        DSNPaieManager dsnPaieManager,
                                                                        IPaieMainManager paieMainManager,
                                                                        List<Guid> listeDSNs,
                                                                        InfosLogicielPaie infosLogicielPaie,
                                                                        VersementsOrganismeDSNParametre parametres,
                                                                        EditionDADSUHelper.TypeExport typeExport,
                                                                        string fileName)
        {
            // When dsnPaieManager is null, each id of listeDSNs is loaded; otherwise the manager's
            // DSN is used. The constructor fills the report, so the returned edition is ready to
            // render unless its Cancelled flag is set.
            return new EditionVersementsOrganismeDSN(asyncProgress, localReport, false, titre, parametres, dsnPaieManager, paieMainManager, listeDSNs, infosLogicielPaie);
        }

        public static byte[] ImprimeVersementsOrganismeDSN(string titre, DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, Guid idDSN, InfosLogicielPaie infosLogicielPaie)
        {
            // The single id is wrapped in a list because the edition loads DSNs from a list; the
            // id is used only when dsnPaieManager is null.
            List<Guid> liste = new List<Guid>();
            liste.Add(idDSN);
            // Passes no LocalReport and a progress value of 0; PrintToPdf renders the report and
            // returns the PDF content as bytes.
            EditionVersementsOrganismeDSN editionPaie = new EditionVersementsOrganismeDSN(0, null, false, titre, null, dsnPaieManager, paieMainManager, liste, infosLogicielPaie);
            return editionPaie.PrintToPdf(paieMainManager);
        }
    }
}
