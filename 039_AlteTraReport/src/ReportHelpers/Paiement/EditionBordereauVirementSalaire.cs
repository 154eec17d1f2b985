/*
 * Builds the salary bank-transfer slip report for one payment issuer. The main dataset holds the
 * header rows passed in. The lines subreport is loaded by `ChargeSousRapports` during base
 * construction. Each `SubreportProcessing` event then rebuilds the line rows from the issuer's
 * employee payments, sorted by the company's print options and labelled with the period month.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.Reporting.WinForms;

using AlteTra.Model.Main;
using AlteTra.Model.Paiements;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

using PaieOutils = AlteTra.Model.Main.PaieOutils;
using ReportParameter = Microsoft.Reporting.WinForms.ReportParameter;

namespace AlteTra.Report.ReportHelpers.Paiement
{
    internal class EditionBordereauVirementSalaire : Edition
    {
        private readonly List<EditionEntetePaiementBindingDto> _listePaiementEmetteur;
        private readonly IPaiementEmetteur _paiementEmetteur;

        internal EditionBordereauVirementSalaire(
                                                 List<EditionEntetePaiementBindingDto> listePaiementEmet,
                                                 IPaiementEmetteur paiementEmetteur)
            : base(ListeRapports.PaiementNomRapportEnteteBordereau, "ESP")
        {
            // `_mainManager` stays null when no issuer is given; when set, it supplies the
            // telemetry context and the draft check.
            if (paiementEmetteur != null)
            {
                _mainManager = paiementEmetteur.MainManager;
            }

            _paiementEmetteur = paiementEmetteur;
            

            _listePaiementEmetteur = listePaiementEmet;
            Report.DataSources.Add(new ReportDataSource(ListeRapports.PaiementEntete_DS, _listePaiementEmetteur));
            // Subscribed here rather than in `ChargeSousRapports` because that override runs
            // inside the base constructor.
            Report.SubreportProcessing += SubReportProcessing;
        }


        protected override void ChargeSousRapports()
        {
            // Registers the lines subreport definition under the name the main report uses to
            // reference it.
            Report.LoadSubreportDefinition(
                                           ListeRapports.PaiementBordereauLignes,
                                           ListeRapports.GetReportDefinition(
                                                                             ListeRapports
                                                                                 .PaiementPaiementNomRapportLignesBordereau));
        }

        private void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Each time the event fires, the line list is rebuilt from the current issuer
            // payments.
            e.DataSources.Add(new ReportDataSource(ListeRapports.PaiementLigne_DS, GetPaiementDetailsData()));
        }

        /// <summary>
        /// Sorts by the company's options. When the establishment option is on, payments are
        /// grouped by establishment code in ascending order and sorted within each group. Otherwise
        /// the whole list is sorted the same way.
        /// </summary>
        private IList<IPaiementSalarie> TriListePaiementsSalariesSelonOption(
                                                                             IPaieMainManager mainManager,
                                                                             UbiList<IPaiementSalarie> paiementSalaries)
        {
            var listePaiementsSalaries = new List<IPaiementSalarie>();

            if (mainManager.DossierManager.Societe.ImpressionBulletinTriParEtablissement)
            {
                // For example, establishments "B" then "A" in the input come out as all of A's
                // payments before all of B's.
                var ctx = paiementSalaries.GroupBy(x => x.Salarie.SalariePoste.Etablissement.Code).OrderBy(g => g.Key);
                foreach (var etablissement in ctx)
                {
                    if (mainManager.DossierManager.Societe.ImpressionBulletinTriParNomNaissance)
                    {
                        // Name then first name, ignoring case, so "dupont" and "Dupont" tie and
                        // the first name decides. `OrderBy` is stable, so full ties keep their
                        // input order.
                        listePaiementsSalaries.AddRange(
                                                        etablissement
                                                            .OrderBy(x => x.Salarie.SalariePoste.Salarie.Nom, System.StringComparer.OrdinalIgnoreCase)
                                                            .ThenBy(y => y.Salarie.SalariePoste.Salarie.Prenom, System.StringComparer.OrdinalIgnoreCase));
                    }
                    else
                    {
                        // Without the name option, employees are ordered by their code using the
                        // default comparer.
                        listePaiementsSalaries.AddRange(
                                                        etablissement.OrderBy(x => x.Salarie.SalariePoste.Salarie.Code));
                    }
                }
            }
            else
            {
                if (mainManager.DossierManager.Societe.ImpressionBulletinTriParNomNaissance)
                {
                    listePaiementsSalaries.AddRange(
                                                    paiementSalaries
                                                        .OrderBy(x => x.Salarie.SalariePoste.Salarie.Nom, System.StringComparer.OrdinalIgnoreCase)
                                                        .ThenBy(y => y.Salarie.SalariePoste.Salarie.Prenom, System.StringComparer.OrdinalIgnoreCase));
                }
                else
                {
                    listePaiementsSalaries.AddRange(paiementSalaries.OrderBy(x => x.Salarie.SalariePoste.Salarie.Code));
                }
            }

            return listePaiementsSalaries;
        }

        private List<EditionLignePaiementBindingDto> GetPaiementDetailsData()
        {
            var gridListPaiements = new List<EditionLignePaiementBindingDto>();
            // The period start date drives the line label; the payments come from the same issuer.
            var datePeriode = _paiementEmetteur.Paiement.DateDebut;
            var paiementsEtablissements 
                = TriListePaiementsSalariesSelonOption(_paiementEmetteur.MainManager, _paiementEmetteur.PaiementsSalarie);


            foreach (var itemPaiementSalarie in paiementsEtablissements)
            {
                var editionLignePaiement = PaieDtos.Paiements.NewEditionLignePaiement(itemPaiementSalarie,
                                                                                           itemPaiementSalarie.MainManager);
                // The line object is filled from the payment before it is wrapped for binding.
                itemPaiementSalarie.InitialiseEdition(editionLignePaiement);

                var bindingDto = new EditionLignePaiementBindingDto(editionLignePaiement);

                // The label is set after `InitialiseEdition`, so it replaces any label filled
                // there. When the date is null, the label from `InitialiseEdition` is kept.
                if (datePeriode != null)
                {
                    editionLignePaiement.Libelle
                        = "Virements salaires " +
                          PaieOutils.LibelleMoisAnnee(datePeriode);
                }

                gridListPaiements.Add(bindingDto);
            }

            return gridListPaiements;
        }
    }
}
