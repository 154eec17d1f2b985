using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;


namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{

    /// <summary>
    /// Entry points for the DSN declaration sheet, shown on screen, written to a stream, or
    /// rendered as PDF.
    /// </summary>
    public class EditionDSNHelper
    {
        /// <summary>
        /// How an edition is shown: while it is prepared, its progress is reported (asyncProgress 1, as the DADS-U editions pass).
        /// </summary>
        public enum ModeAffichageEnum : byte { PreparationEdition = 1 }

        /// <summary>
        /// Lance l'édition (vers écran, imprimante, fichier...)
        /// </summary>
        /// <param name="asyncProgress">progression asynchrone</param>
        /// <param name="localReport">rapport</param>
        /// <param name="titre">titre de l'édition</param>
        /// <param name="dsnPaieManager">manager des DSN</param>
        /// <param name="paieMainManager">manager principal</param>
        /// <param name="listeDSNs">liste des DSN</param>
        /// <param name="infosLogicielPaie">infos de génération du logiciel de paie</param>
        /// <param name="emetteur">Edition des données de l'éméteur</param>
        /// <param name="declaration">Edition des données de déclaration</param>
        /// <param name="salaries">Edition des données salarié</param>
        /// <param name="codeSalarieDebut">Edition du code du salarie de début</param>
        /// <param name="codeSalarieFin">Edition du code du salarie de fin</param>
        /// <param name="vehiculeTechnique">Edition des données techniques</param>
        public static EditionFicheDSN SetLocalReport(
            byte asyncProgress, LocalReport localReport, string titre,
            DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager,
            List<Guid> listeDSNs, InfosLogicielPaie infosLogicielPaie, bool emetteur, bool declaration, bool salaries, 
            string codeSalarieDebut, string codeSalarieFin, bool vehiculeTechnique)
        {
            // The blocking flag is always false here, unlike WriteFile, which receives it from the
            // caller.
            return new EditionFicheDSN(asyncProgress, localReport, false, titre, dsnPaieManager, paieMainManager,
                listeDSNs, infosLogicielPaie, emetteur, declaration, salaries, codeSalarieDebut, codeSalarieFin, vehiculeTechnique);
        }

        /// <summary>
        /// Ecrit le fichier avec un stream donné
        /// </summary>
        /// <param name="fs">Le stream vers le fichier</param>
        /// <param name="typeExport">Type d'export</param>
        /// <param name="asyncProgress">avancement</param>
        /// <param name="localReport">rapport</param>
        /// <param name="titre">titre</param>
        /// <param name="dadsuPaieManager">manager</param>
        /// <param name="paieMainManager">manager principal</param>
        /// <param name="ListeDSNs">Liste des DSN à exporter</param>
        /// <param name="infosLogicielPaie">logiciel de paie cible</param>
        /// <param name="emetteur">Edition des données de l'éméteur</param>
        /// <param name="declaration">Edition des données de déclaration</param>
        /// <param name="salaries">Edition des données salarié</param>
        /// <param name="codeSalarieDebut">Edition du code du salarie de début</param>
        /// <param name="codeSalarieFin">Edition du code du salarie de fin</param>
        /// <param name="vehiculeTechnique">Edition des données techniques</param>
        public static bool WriteFile(FileStream fs,
            EditionDADSUHelper.TypeExport typeExport,
            byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre,
            DSNPaieManager dadsuPaieManager,
            IPaieMainManager paieMainManager, List<Guid> ListeDSNs, InfosLogicielPaie infosLogicielPaie, bool emetteur, bool declaration, bool salaries, 
            string codeSalarieDebut, string codeSalarieFin, bool vehiculeTechnique)
        {
            // The edition is disposed once the export ends, whatever the outcome.
            using (var edition = new EditionFicheDSN(asyncProgress, localReport, dejaBloque, titre,
                dadsuPaieManager, paieMainManager,
                ListeDSNs, infosLogicielPaie, emetteur, declaration, salaries, codeSalarieDebut, codeSalarieFin, vehiculeTechnique))
            {
                // Returns false without writing anything when the user cancelled while the data
                // was loading.
                if (!edition.Cancelled)
                {
                    edition.WriteExport(fs, typeExport, asyncProgress, titre
                        , EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Prints a complete sheet for one declaration: every section, and no employee range limit
        /// (null bounds).
        /// </summary>
        public static byte[] ImprimeEditionFicheDSN(string titre,
                                                          DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager,
                                                          Guid idDSN, InfosLogicielPaie infosLogicielPaie)
        {
            var listeDSNs = new List<Guid> { idDSN };

            // There is no progress tracking and no LocalReport here; the output is produced only
            // as PDF bytes.
            EditionFicheDSN edition = new EditionFicheDSN(0, null, false, titre, dsnPaieManager, paieMainManager,
                listeDSNs, infosLogicielPaie, true, true, true, null, null, true);
            return edition.PrintToPdf(paieMainManager);
        }
    }
}
