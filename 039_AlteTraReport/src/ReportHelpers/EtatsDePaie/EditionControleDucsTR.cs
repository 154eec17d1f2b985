using System;
using System.Linq;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Model.Main;
using Microsoft.Reporting.WinForms;
using static AlteTra.Model.DeclarationDUCS.DUCSHelper;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.EtatsDePaie
{
    /// <summary>
    /// Helper de l'état de contrôle DUCS TR - Préparation déclaration DUCS
    /// </summary>
    /// <remarks>Création d'un helper > EtatControleDucsTRHelper - EditionControleDucsTR</remarks>
    internal class EditionControleDucsTR : Edition
    {
        /// <summary>
        /// Headers are loaded once in the constructor; both the main data source and the subreport
        /// lookups read this same list, so subreport indices refer to positions in it.
        /// </summary>
        private readonly ListeEnteteEditionControleTR _listeEnteteDucsTR;
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="paieMainManager"></param>
        /// <param name="dateDebut"></param>
        /// <param name="dateFin"></param>
        /// <param name="listeEtabRegularisations">liste des établissements de régularisations</param>
        /// <remarks>Gestion des établissements de régularisation : remplacement de l'établissement par une liste d'établissement</remarks>
        internal EditionControleDucsTR(IPaieMainManager paieMainManager, UbiDate dateDebut, UbiDate dateFin, ListeEtablissementsRegularisationsTR listeEtabRegularisations)
            : base(ListeRapports.EtatGenDUCSTRNomRapport, "ESP")
        {
            _mainManager = paieMainManager;
            // Only periods between dateDebut and dateFin are loaded, restricted to the given
            // regularisation establishments; false is passed as the third argument.
            _listeEnteteDucsTR = paieMainManager.DeclarationDUCSManager.GetListeGenerationDucsTR(dateDebut,
                                                                                                 dateFin, false,
                                                                                                 listeEtabRegularisations);
            // The data source must be added before the report is rendered, since the main report
            // needs its header rows.
            Report.DataSources.Add(
                new ReportDataSource(ListeRapports.EtatPrepaDUCSEntete_DS, _listeEnteteDucsTR));
            // Subreports get no data of their own; each one is filled per header row through this
            // handler.
            Report.SubreportProcessing += SubReportProcessing;
            
        }

        /// <summary>
        /// Méthode de chargement des sous-rapports
        /// </summary>
        protected override void ChargeSousRapports()
        {
            Report.LoadSubreportDefinition(ListeRapports.EtatGeneDUCSTRLignes, ListeRapports.GetReportDefinition(ListeRapports.EtatGenDUCSTRNomRapportLignes));
            Report.LoadSubreportDefinition(ListeRapports.EtatGeneDUCSTRLignesBRC, ListeRapports.GetReportDefinition(ListeRapports.EtatGenDUCSTRNomRapportLignesBRC));
        }

        /// <summary>
        /// Méthode appelée lors du traitement des sous-rapports
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // The first parameter of each subreport carries the header's position in
            // _listeEnteteDucsTR, as text.
            EnteteEditionControleDUCS_TR entete = FindEntete(e.Parameters[0].Values[0]);
            if (e.ReportPath.Equals(ListeRapports.EtatGeneDUCSTRLignes))
            {
                // The contribution-lines subreport is given the contributions of the matching
                // header only.
                e.DataSources.Add(new ReportDataSource(ListeRapports.EtatPrepaDUCSLignes_DS, entete.ListeCotisations));
            }
            else if (e.ReportPath.Equals(ListeRapports.EtatGeneDUCSTRLignesBRC))
            {
                // The BRC subreport is given the header's BRC lines; any other subreport path gets
                // no data source.
                e.DataSources.Add(new ReportDataSource(ListeRapports.EtatPrepaDUCSLignesBRC_DS, entete.ListeBRCs));
            }
        }

        /// <summary>
        /// Trouve l'entete contenant une cotisation spécifique
        /// </summary>
        /// <param name="indice">indice (index) de l'entete </param>
        /// <returns></returns>
        private EnteteEditionControleDUCS_TR FindEntete(string indice)
        {
            int index;
            // A value that does not parse leaves index at 0, so the first header is used.
            int.TryParse(indice, out index);
            // An index equal to or past Count gives null instead of throwing, e.g. "3" with three
            // headers.
            if (index < _listeEnteteDucsTR.Count)
            {
                return _listeEnteteDucsTR[index];
            }
            return null;
        }
    }
}
