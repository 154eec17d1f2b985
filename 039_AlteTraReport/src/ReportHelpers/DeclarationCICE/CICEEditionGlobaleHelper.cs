/*
 * Builds the global CICE amount edition: a static entry point creates a CICEEditionMontant, whose
 * constructor picks the realised or projection report file and sends each value the report shows
 * as a named parameter through AddParametre. Company identity and address come from the principal
 * establishment of the dossier's société. Amounts and counts come from the RapportCICE after its
 * RealiseUniquement flag is set to the requested mode. Null amounts are printed as 0, and the
 * projection parameters are added only when the edition is not limited to realised months.
 */
using System;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Model.Main;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using System.Globalization;
using AlteTra.Model.Dossier;
using AlteTra.Model.Outils;
using AlteTra.Model;
using System.Windows.Forms;
using InfosLogicielPaie = AlteTra.Model.Main.PaieOutils.InfosLogicielPaie;

namespace AlteTra.Report.ReportHelpers.DeclarationCICE
{
    /// <summary>
    /// Helper, façade pour créer l'édition globale de montant de CICE (point n°3)
    /// </summary>
    public class CICEEditionGlobaleHelper
    {
        /// <summary>
        /// Crée l'édition globale de montant (point n°3)
        /// </summary>
        /// <param name="localReport">Le <see cref="LocalReport"/> associé</param>
        /// <param name="dejaBloque">True si l'appèl est fait dans une methode async</param>
        /// <param name="titre">Le titre du rapport</param>
        /// <param name="rapport">La liste de salaries à editer</param>
        /// <param name="idCICE">L'identifiant du CICE</param>
        /// <param name="mainManager">Le <see cref="IPaieMainManager"/></param>
        /// <param name="realiseUniquement">True si les lignes realisées uniquement doivent être editées</param>
        /// <param name="infosLogicielPaie">Les infos de l'editeur</param>
        /// <returns>L'édition globale de montant</returns>
        public static CICEEditionMontant SetLocalReport(LocalReport localReport, bool dejaBloque, string titre,
            RapportCICE rapport, Guid idCICE, IPaieMainManager mainManager, bool realiseUniquement, InfosLogicielPaie infosLogicielPaie)
        {
            // Thin façade: the constructor is internal, so code outside the assembly can only get
            // an edition through this method.
            return new CICEEditionMontant(localReport, dejaBloque, titre, rapport, idCICE, mainManager, realiseUniquement, infosLogicielPaie);
        }                
    }

    /// <summary>
    /// Edition de montant CICE sur la société. Sert les éditions (projection et enregistrée).
    /// </summary>
    public class CICEEditionMontant : EditionInReportViewer
    {
        /// <summary>
        /// The realiseUniquement flag decides both the report definition file given to the base
        /// class and which parameter set is added below.
        /// </summary>
        internal CICEEditionMontant(LocalReport localReport, bool dejaBloque, string titreRapport,
            RapportCICE rapport, Guid idCICE, IPaieMainManager mainManager, bool realiseUniquement, InfosLogicielPaie infosLogicielPaie)
            : base(localReport, (realiseUniquement ? ListeRapports.CICE_EditionGlobaleRealise_Fichier : ListeRapports.CICE_EditionGlobaleProjection_Fichier), infosLogicielPaie, dejaBloque)
        {            
            // Header data is read from the principal establishment of the société only.
            IEtablissement etablissementPrincipal = mainManager.DossierManager.Societe.EtablissementPrincipal;

            AddParametre("RaisonSociale", etablissementPrincipal.RaisonSociale);

            var adresse = etablissementPrincipal.Adresse;

            // With no address, none of these four parameters is added, including TauxBTP.
            if (adresse != null)
            {
                AddParametre("Adresse", adresse.NumeroVoie);
                AddParametre("CodePostalVille", adresse.CodePostal + " " + adresse.Ville);
                AddParametre("FaitA", adresse.Ville);
                // Invariant culture with the 0.00 pattern always gives a dot and two decimals, for
                // example 6.5 becomes 6.50.
                AddParametre("TauxBTP", rapport.TauxBTP.ToString("0.00", CultureInfo.InvariantCulture));
            }

            // Set on the shared report before its totals are read below; the FillDataSource
            // methods of CICEParametresEditionHelper also overwrite this flag, so the report keeps
            // the last caller's choice.
            rapport.RealiseUniquement = realiseUniquement;

            // Paid gross is rounded to zero decimals before display; null stays null and is
            // printed as 0 further down.
            var BrutAnnuel_Realise = rapport.BrutAnnuel_Realise;
            if (BrutAnnuel_Realise.HasValue)
                BrutAnnuel_Realise = PaieOutils.ArrondiDecimales(BrutAnnuel_Realise.Value, 0);
            int? NbSalaries_Total = rapport.NbSalaries_Total;
            var MasseSalarialeEligible = rapport.MasseSalarialeEligible;
            var NbSalariesEligibles = rapport.NbSalariesEligibles;
            decimal? TauxCICE_HorsBTP = rapport.TauxCICE_HorsBTP;
            var MontantCICE_Total = rapport.MontantCICE_Total;

            if (realiseUniquement)
            {
                // Realised-only mode shows a single period line and adds none of the projection
                // parameters.
                AddParametre("Periode", string.Format("Situation au {0:dd-MM-yyyy}", rapport.DernierMoisRealise));
            }
            else
            {
                AddParametre("LibelleRemunerationVersee", string.Format("Rémunérations déjà versées au {0:dd-MM-yyyy}", rapport.DernierMoisRealise));
                AddParametre("AnneeVersement", string.Format("Année de versement : {0}", rapport.Exercice));

                var BrutAnnuel_Projection = rapport.BrutAnnuel_Projection;
                if (BrutAnnuel_Projection.HasValue)
                    BrutAnnuel_Projection = PaieOutils.ArrondiDecimales(BrutAnnuel_Projection.Value, 0);
                AddParametre("EstimationRemunerationsAVenir", string.Format("{0}", BrutAnnuel_Projection.HasValue ? BrutAnnuel_Projection.Value : 0));
            }

            // Editions avec les valeurs en projection ou en réalisé.
            AddParametre("RemunerationVersee", string.Format("{0}", BrutAnnuel_Realise.HasValue ? BrutAnnuel_Realise.Value : 0));
            // Unlike TauxBTP, these values go through string.Format with the current culture, so
            // the decimal separator follows the machine's settings.
            AddParametre("NombreSalaries", string.Format("{0}", NbSalaries_Total.HasValue ? NbSalaries_Total.Value : 0));
            AddParametre("EstimationMasseSalarialeEligible", string.Format("{0}", MasseSalarialeEligible.HasValue ? MasseSalarialeEligible.Value : 0));
            AddParametre("NombreSalariesEligibles", string.Format("{0}", NbSalariesEligibles.HasValue ? NbSalariesEligibles.Value : 0));
            // The percent sign is appended here, so the report receives text such as 6 %.
            AddParametre("TauxCredit", string.Format("{0} %", TauxCICE_HorsBTP.HasValue ? TauxCICE_HorsBTP.Value : 0));
            AddParametre("EstimationMontantCreditImpot", string.Format("{0}", MontantCICE_Total.HasValue ? MontantCICE_Total.Value : 0));
            // Stamped with the day the edition is built, not with the report's period.
            AddParametre("FaitLe", string.Format("{0:dd-MM-yyyy}", DateTime.Today));           
        }
    }
}
