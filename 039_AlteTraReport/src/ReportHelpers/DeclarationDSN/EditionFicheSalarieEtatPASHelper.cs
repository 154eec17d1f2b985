using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Static entry points that build the yearly PAS statement for the employees between
    /// codeSalarieInf and codeSalarieSup, in the given establishments and year, either as an
    /// instance or directly as PDF bytes.
    /// </summary>
    public class EditionFicheSalarieEtatPASHelper
    {        
        /// <summary>
        /// Fonction de génération d'une instance de EditionFicheSalarieEtatPAS
        /// </summary>
        /// <param name="asyncProgress">Paramètre permettant le stokage du pourcentage de progression de la lecture de toutes les edition dans une application .NET</param>
        /// <param name="localReport">objet LocalReport fournit par l'application .NET appelante</param>
        /// <param name="dejaBloque">verrou pour empecher l'application .NET appelante de créer plusieurs instance</param>
        /// <param name="DSNPaieManager">Manager DSNPaie fournit par l'application .NET appelante, pour récupérer la liste des salariés</param>
        /// <param name="mainManager">Manager de référence du logiciel paie</param>
        /// <param name="listeDSNs">Liste des ID des DSNs sélectionnées</param>
        /// <param name="dsnPASRAU">Boolean pour différencier le PAS et le PASRAU</param>
        /// <param name="infosLogicielPaie">Infos sur le logiciel de paie</param>
        /// <param name="codeSalarieInf">Code Salarié déclenchant les calculs</param>
        /// <param name="codeSalarieSup">Code Salarié finissant les calculs</param>
        /// <param name="anneeEtatPAS">Année dans laquelle on est</param>
        /// <param name="detailMensuel">True si on affiche un détail de l'assiette CSA par mois</param>
        public static EditionFicheSalarieEtatPAS SetLocalReport(byte asyncProgress, LocalReport localReport, bool dejaBloque, DSNPaieManager DSNPaieManager, IPaieMainManager mainManager, List<Guid> listeDSNs, bool dsnPASRAU, InfosLogicielPaie infosLogicielPaie, string codeSalarieInf, string codeSalarieSup, List<Guid> etablissements, int anneeEtatPAS, bool detailMensuel)
        {
            // Unlike GetReport, the instance is returned undisposed and without a cancellation
            // check; the caller owns it and must dispose it and inspect Cancelled itself.
            return new EditionFicheSalarieEtatPAS(asyncProgress, localReport, dejaBloque, DSNPaieManager, mainManager, listeDSNs, dsnPASRAU, infosLogicielPaie, codeSalarieInf, codeSalarieSup, etablissements, anneeEtatPAS, detailMensuel);
        }
        
        /// <summary>
        /// Fonction de génération d'un byte[] en sortie de la génération de toutes les FDS
        /// </summary>
        /// <param name="asyncProgress">Paramètre permettant le stokage du pourcentage de progression de la lecture de toutes les edition dans une application .NET</param>
        /// <param name="localReport">objet LocalReport fournit par l'application .NET appelante</param>
        /// <param name="dejaBloque">verrou pour empecher l'application .NET appelante de créer plusieurs instance</param>
        /// <param name="titre">titre du document généré</param>
        /// <param name="DSNPaieManager">Manager DSNPaie fournit par l'application .NET appelante, pour récupérer la liste des salariés</param>
        /// <param name="mainManager">Manager de référence du logiciel paie</param>
        /// <param name="listeDSNs">Liste des ID des DSNs sélectionnées</param>
        /// <param name="dsnPASRAU">Boolean pour différencier le PAS et le PASRAU</param>
        /// <param name="infosLogicielPaie">Infos sur le logiciel de paie</param>
        /// <param name="codeSalarieInf">Code Salarié déclenchant les calculs</param>
        /// <param name="codeSalarieSup">Code Salarié finissant les calculs</param>
        /// <param name="anneeEtatPAS">Année dans laquelle on est</param>
        /// <param name="detailMensuel">True si on affiche un détail de l'assiette CSA par mois</param>
        /// <returns>Byte[] Pdf contenant la génération de toutes les fiches de salaires selectionnées</returns>
        public static byte[] GetReport(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre, DSNPaieManager DSNPaieManager, IPaieMainManager mainManager, List<Guid> listeDSNs, bool dsnPASRAU, InfosLogicielPaie infosLogicielPaie, string codeSalarieInf, string codeSalarieSup, List<Guid> etablissements, int anneeEtatPAS, bool detailMensuel)
        {
            // The edition is disposed on every path, including the null returns, so resources held
            // for the LocalReport are released even when nothing is produced.
            using (EditionFicheSalarieEtatPAS edition = new EditionFicheSalarieEtatPAS(asyncProgress, localReport, dejaBloque, DSNPaieManager, mainManager, listeDSNs, dsnPASRAU, infosLogicielPaie, codeSalarieInf, codeSalarieSup, etablissements, anneeEtatPAS, detailMensuel))
            {
                // The constructor may already have been cancelled while reading the monthly
                // declarations; in that case PrintToPdf is skipped entirely.
                if (!edition.Cancelled)
                {
                    byte[] result = edition.PrintToPdf();

                    // The cancel flag is checked again after PrintToPdf because the user can
                    // cancel while the PDF is being rendered; a result produced after cancellation
                    // is discarded instead of being returned.
                    if (!AffichageProgression.Progression_GetCancelled(asyncProgress))
                    {
                        return result;
                    }

                }
                // Returns null both when the edition was cancelled before printing and when the
                // user cancelled during PDF generation, so callers must treat null as "no
                // document" rather than as an error.
                return null;
            }
        }
    }
}
