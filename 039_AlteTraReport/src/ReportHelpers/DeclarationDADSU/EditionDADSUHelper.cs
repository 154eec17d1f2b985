namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    using Microsoft.Reporting.WinForms;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
    using AlteTra.Model.Main;
    using static AlteTra.Model.Main.PaieOutils;
    using System;
    using System.IO;

    /// <summary>
    /// Cette classe permet de regrouper les méthodes d'édition des états de la DADS-U
    /// </summary>
    public class EditionDADSUHelper
    {
        /// <summary>
        /// Les types d'exports
        /// </summary>
        [Flags]
        public enum TypeExport
        {
            /// <summary>
            /// Aucun export
            /// </summary>
            Aucun = 0x001,

            /// <summary>
            /// Export CSV.
            /// </summary>
            Csv = 0x002,

            /// <summary>
            /// Export Excel.
            /// </summary>
            Xls = 0x004,

            /// <summary>
            /// Export PDF.
            /// </summary>
            Pdf = 0x008,

            /// <summary>
            /// Export Grille.
            /// </summary>
            Grille = 0x0010,

            /// <summary>
            /// Tout exporter.
            /// </summary>
            Tout = Csv | Xls | Pdf,
        }

        /// <summary>
        /// Renvoyer le résultat de l'édition de  la DADS-U
        /// </summary>
        /// <param name="asyncProgress">Le progresseur attaché</param>
        /// <param name="localReport">LocalReport.</param>
        /// <param name="dejaBloque">Si l'état est déjà bloqué.</param>
        /// <param name="titre">Le titre de l'édition.</param>
        /// <param name="dadsuPaieManager">Le gestionnaire de calcul de la DADSU fait bloc à bloc</param>
        /// <param name="dadsu">la déclaration de dadsu</param>
        /// <param name="infosLogicielPaie">Les information du logiciel</param>
        /// <param name="message">le message de la dadsu</param>
        /// <param name="emetteur">l'emetteur</param>
        /// <param name="declaration">les declaration</param>
        /// <param name="salaries">les salariés</param>
        /// <param name="codeSalarieDebut">le code du salarié de debut</param>
        /// <param name="codeSalarieFin">le code du salarié de fin</param>
        /// <param name="honoraires">les honoraires</param>
        /// <param name="nicHonoraireDebut">le code d'honoraire de debut</param>
        /// <param name="nicHonoraireFin">le code d'honoraire de fin</param>
        /// <param name="etablissements">les établissements</param>
        /// <param name="nicEtablissementDebut">le code d'etablissements de debut</param>
        /// <param name="nicEtablissementFin">le code d'établissements de fin</param>
        /// <returns>L'edition des bulletins</returns>
        public static EditionFicheDADSU SetLocalReport(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre, DADSUPaieManager dadsuPaieManager, IDADSU dadsu, InfosLogicielPaie infosLogicielPaie, MessageDADSU message, bool emetteur, bool declaration, bool salaries, string codeSalarieDebut, string codeSalarieFin, bool honoraires, string nicHonoraireDebut, string nicHonoraireFin, bool etablissements, string nicEtablissementDebut, string nicEtablissementFin)
        {
            // The edition is returned undisposed, so the caller owns it and must dispose it;
            // GetReport and WriteFile instead dispose theirs in a using block.
            EditionFicheDADSU edit = new EditionFicheDADSU(asyncProgress, localReport, dejaBloque, titre, dadsuPaieManager, dadsu, infosLogicielPaie, message, emetteur, declaration, salaries, codeSalarieDebut, codeSalarieFin, honoraires, nicHonoraireDebut, nicHonoraireFin, etablissements, nicEtablissementDebut, nicEtablissementFin);
            return edit;
        }

        /// <summary>
        /// Renvoyer le résultat de l'édition de  la DADS-U
        /// </summary>
        /// <param name="asyncProgress">Le progresseur attaché</param>
        /// <param name="localReport">LocalReport.</param>
        /// <param name="dejaBloque">Si l'état est déjà bloqué.</param>
        /// <param name="titre">Le titre de l'édition.</param>
        /// <param name="dadsuPaieManager">Le gestionnaire de calcul de la DADSU fait bloc à bloc</param>
        /// <param name="dadsu">la déclaration de dadsu</param>
        /// <param name="infosLogicielPaie">Les information du logiciel</param>
        /// <param name="message">le message de la dadsu</param>
        /// <param name="emetteur">l'emetteur</param>
        /// <param name="declaration">les declaration</param>
        /// <param name="salaries">les salariés</param>
        /// <param name="codeSalarieDebut">le code du salarié de debut</param>
        /// <param name="codeSalarieFin">le code du salarié de fin</param>
        /// <param name="honoraires">les honoraires</param>
        /// <param name="nicHonoraireDebut">le code d'honoraire de debut</param>
        /// <param name="nicHonoraireFin">le code d'honoraire de fin</param>
        /// <param name="etablissements">les établissements</param>
        /// <param name="nicEtablissementDebut">le code d'etablissements de debut</param>
        /// <param name="nicEtablissementFin">le code d'établissements de fin</param>
        /// <returns>L'edition des bulletins</returns>
        public static byte[] GetReport(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre, DADSUPaieManager dadsuPaieManager, IDADSU dadsu, InfosLogicielPaie infosLogicielPaie, MessageDADSU message, bool emetteur, bool declaration, bool salaries, string codeSalarieDebut, string codeSalarieFin, bool honoraires, string nicHonoraireDebut, string nicHonoraireFin, bool etablissements, string nicEtablissementDebut, string nicEtablissementFin)
        {
            // Building the edition may already end in cancellation, which Cancelled reports; the
            // using block disposes the edition on every path, including both null returns.
            using (EditionFicheDADSU objEdition = new EditionFicheDADSU(asyncProgress, localReport, dejaBloque, titre, dadsuPaieManager, dadsu, infosLogicielPaie, message, emetteur, declaration, salaries, codeSalarieDebut, codeSalarieFin, honoraires, nicHonoraireDebut, nicHonoraireFin, etablissements, nicEtablissementDebut, nicEtablissementFin))
            {
                // A null result always means cancellation, whether it happened before rendering or
                // during it; callers must test for null before saving or showing the bytes.
                if (!objEdition.Cancelled)
                {
                    // Null is passed where Edition passes the main manager, so this PDF is
                    // rendered without one.
                    byte[] reportInfo = objEdition.PrintToPdf();
                    // Cancellation is checked again after rendering because the user can cancel
                    // through the progress bar while the PDF is produced; a cancelled run then
                    // returns null, not a partial document.
                    if (!AffichageProgression.Progression_GetCancelled(asyncProgress))
                    {
                        return reportInfo;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Regarder si un type d'export est dans un ensemble de type
        /// </summary>
        /// <param name="setOfTypeExport">L'ensemble de type d'export</param>
        /// <param name="typeExport">Le type testé</param>
        /// <returns>True si on doit exporter</returns>
        public static bool TypeExportDansOptions(TypeExport setOfTypeExport, TypeExport typeExport)
        {
            // Any shared bit counts, so a set holding several types matches each of them, for
            // example (Csv | Pdf) with Pdf gives 0x008, not zero, hence true. Testing Aucun only
            // matches a set that contains the Aucun bit, because Aucun is 0x001, not zero.
            return (setOfTypeExport & typeExport) != 0;
        }

        /// <summary>
        /// Regarder si le format d'export contient les options
        /// </summary>
        /// <param name="setOfTypeExport">L'ensemble de type d'export</param>
        /// <returns>True si le catalogue exig les options</returns>
        public static bool TypeExportDansOptions(TypeExport setOfTypeExport)
        {
            // Only Csv, Xls and Pdf are in Tout, so a set of Grille alone (0x010) or Aucun alone
            // (0x001) gives false, while Grille | Csv gives true.
            return (setOfTypeExport & TypeExport.Tout) != 0;
        }

        /// <summary>
        /// Ecrit le fichier
        /// </summary>
        /// <param name="fs">Le fichier</param>
        /// <param name="typeExport">Le type d'export</param>
        /// <param name="asyncProgress">Le progresseur attaché</param>
        /// <param name="localReport">LocalReport.</param>
        /// <param name="dejaBloque">Si l'état est déjà bloqué.</param>
        /// <param name="titre">Le titre de l'édition.</param>
        /// <param name="dadsuPaieManager">Le gestionnaire de calcul de la DADSU fait bloc à bloc</param>
        /// <param name="dadsu">la déclaration de dadsu</param>
        /// <param name="infosLogicielPaie">Les information du logiciel</param>
        /// <param name="message">le message de la dadsu</param>
        /// <param name="emetteur">l'emetteur</param>
        /// <param name="declaration">les declaration</param>
        /// <param name="salaries">les salariés</param>
        /// <param name="codeSalarieDebut">le code du salarié de debut</param>
        /// <param name="codeSalarieFin">le code du salarié de fin</param>
        /// <param name="honoraires">les honoraires</param>
        /// <param name="nicHonoraireDebut">le code d'honoraire de debut</param>
        /// <param name="nicHonoraireFin">le code d'honoraire de fin</param>
        /// <param name="etablissements">les établissements</param>
        /// <param name="nicEtablissementDebut">le code d'etablissements de debut</param>
        /// <param name="nicEtablissementFin">le code d'établissements de fin</param>
        /// <returns>True si tout a marché</returns>
        public static bool WriteFile(FileStream fs, TypeExport typeExport, byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre, DADSUPaieManager dadsuPaieManager, IDADSU dadsu, InfosLogicielPaie infosLogicielPaie, MessageDADSU message, bool emetteur, bool declaration, bool salaries, string codeSalarieDebut, string codeSalarieFin, bool honoraires, string nicHonoraireDebut, string nicHonoraireFin, bool etablissements, string nicEtablissementDebut, string nicEtablissementFin)
        {
            using (EditionFicheDADSU objEdition = new EditionFicheDADSU(asyncProgress, localReport, dejaBloque, titre, dadsuPaieManager, dadsu, infosLogicielPaie, message, emetteur, declaration, salaries, codeSalarieDebut, codeSalarieFin, honoraires, nicHonoraireDebut, nicHonoraireFin, etablissements, nicEtablissementDebut, nicEtablissementFin))
            {
                if (!objEdition.Cancelled)
                {
                    // The export is written to the stream supplied by the caller, who keeps
                    // ownership of it and must close it; the software publisher name is passed for
                    // the document footer or credits.
                    objEdition.WriteExport(fs, typeExport, asyncProgress, titre, GetNomEditeurLogiciel(infosLogicielPaie));
                    // True only means the edition was not cancelled before writing; it is returned
                    // after WriteExport whatever that call did, and an exception from it
                    // propagates.
                    return true;
                }
                else
                {
                    // Nothing is written to the stream when the edition is cancelled, so the
                    // caller can treat false as an empty file.
                    return false;
                }
            }
        }

        /// <summary>
        /// The parameter is not read; the same fixed publisher label is always returned.
        /// </summary>
        internal static string GetNomEditeurLogiciel(InfosLogicielPaie infosLogicielPaie)
        {
            return "© Sage";
        }

        /// <summary>
        /// The company name comes from the principal establishment, so every report shows that
        /// establishment's name even when other establishments are selected.
        /// </summary>
        internal static string GetNomSocieteRaisonSociale(IPaieMainManager mainManager)
        {
            return mainManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale;
        }

        /// <summary>
        /// As with the company name, the registration number is always the principal
        /// establishment's one.
        /// </summary>
        internal static string GetSiretSociete(IPaieMainManager mainManager)
        {
            return mainManager.DossierManager.Societe.EtablissementPrincipal.Siret;
        }

        internal static string GetMessageDADSU(IDADSU dadsu)
        {
            // The label joins the message and the declaration type with " - ", each enum value
            // turned into its display label.
            return PaieUbiquisHelper.GetLabelFromEnum(dadsu.Message) + " - " + PaieUbiquisHelper.GetLabelFromEnum(dadsu.TypeDeclaration);
        }
    }
}
