/*
 * Builds the social contract dossier report. The constructor turns each contract returned by the
 * dossier manager into a flat row of text fields and binds the whole list as the main data source.
 * For each row the report then asks for subreports, and SubReportProcessing answers with either
 * the rubriques or the employees attached to that contract, found again through the contract's
 * Guid. The two list builders read the static mainManager field, so it must hold a manager before
 * the report is rendered.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using System.Collections.Generic;
using Valdera.Kernel.Core;

namespace AlteTra.Report.ReportHelpers.Dossier
{
    class EditionDossierContratSocial : Edition
    {
        /// <summary>
        /// This field is shared by every instance. The list builders below read it rather than the
        /// inherited _mainManager assigned in the constructor.
        /// </summary>
        public static IPaieMainManager mainManager;

        #region Constructeurs

        internal EditionDossierContratSocial(IPaieMainManager mainManager)
            : base(ListeRapports.EditionDossierContratSocialNomRapport, "ESP")
        {
            this._mainManager = mainManager;
            List<LigneEditionDossierContratSocial> liste = new List<LigneEditionDossierContratSocial>();
            foreach (var cs in mainManager.DossierManager.GetAllDossierContratSocials())
            {
                LigneEditionDossierContratSocial ligneImp = new LigneEditionDossierContratSocial();
                // The Guid is stored as text so that a subreport can receive it as a parameter and
                // parse it back with new Guid.
                ligneImp.Code = cs.InstanceId.ToString();
                ligneImp.CodeDelegataire = cs.CodeDelegataireDeGestion;
                ligneImp.CodeOptionRetenue = cs.CodeOptionRetenue;
                ligneImp.CodePopulation = cs.CodePopulationRattachement;
                // When a date is null, the row's field is not assigned.
                if (cs.DateAffiliation != null)
                    ligneImp.DateAffiliation = cs.DateAffiliation.ToString();
                if (cs.DateResiliation != null)
                    ligneImp.DateResiliation = cs.DateResiliation.ToString();
                ligneImp.Intitule = cs.Intitule;
                ligneImp.Reference = cs.Reference;
                ligneImp.Organisme = cs.Organisme.RaisonSociale;
                liste.Add(ligneImp);
            }
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionDossierContratSocialDS, liste));
            // The handler is attached during construction, so each subreport request made while
            // rows are processed gets its data.
            this.Report.SubreportProcessing += new SubreportProcessingEventHandler(SubReportProcessing);
        }
        #endregion

        protected override void ChargeSousRapports()
        {
            // These registered names are the ones SubReportProcessing compares e.ReportPath
            // against.
            this.Report.LoadSubreportDefinition(ListeRapports.EditionDCSRubriquesLigne, ListeRapports.GetReportDefinition(ListeRapports.EditionDCSNomRapportRubriquesLignes));
            this.Report.LoadSubreportDefinition(ListeRapports.EditionDCSSalariesLigne, ListeRapports.GetReportDefinition(ListeRapports.EditionDCSNomRapportSalariesLignes));
        }
        #region Méthodes

        private void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Only the rubriques subreport is matched by name; any other path, including the
            // salaries one, gets the employee list.
            if (e.ReportPath.Equals(ListeRapports.EditionDCSRubriquesLigne))
            {
                // The first value of the first parameter is parsed as the contract's Guid, in the
                // same form written into each row's Code.
                e.DataSources.Add(new ReportDataSource(ListeRapports.EditionDCSRubriqueLigne_DS, listRubriquesAffecteeContratSocial(e.Parameters[0].Values[0])));
            }
            else
            {
                e.DataSources.Add(new ReportDataSource(ListeRapports.EditionDCSSalarieLigne_DS, listSalariesAffecteContratSocial(e.Parameters[0].Values[0])));
            }
        }

        private List<SalarieContratSocial> listSalariesAffecteContratSocial(string idDossierCS)
        {
            List<SalarieContratSocial> ret = new List<SalarieContratSocial>();
            // new Guid throws FormatException if the parameter text is not a valid Guid.
            System.Guid codeId = new System.Guid(idDossierCS);
            var csAffect = mainManager.DossierManager.GetDossierContratSocialByPK(codeId);
            // Each employee position linked to the contract gives one row, and the name comes from
            // that position's Salarie.
            foreach (ISalariePosteContratSocial cspContAffect in csAffect.SalariePosteContratsSociaux)
            {
                var sal = cspContAffect.SalariePoste.Salarie;
                SalarieContratSocial item = new SalarieContratSocial();
                item.Matricule = sal.Code;
                item.Nom = sal.Nom;
                item.Prenom = sal.Prenom;
                ret.Add(item);
            }
            return ret;
        }

        private List<RubriqueContratSocial> listRubriquesAffecteeContratSocial(string dossierContratSocialId)
        {
            List<RubriqueContratSocial> ret = new List<RubriqueContratSocial>();
            System.Guid codeId = new System.Guid(dossierContratSocialId);
            var csAffect = mainManager.DossierManager.GetDossierContratSocialByPK(codeId);
            foreach (var rub in csAffect.Rubriques)
            {
                RubriqueContratSocial item = new RubriqueContratSocial();
                item.Code = rub.Code;
                item.Libelle = rub.Libelle;
                ret.Add(item);
            }
            return ret;
        }
        #endregion
    }
}
