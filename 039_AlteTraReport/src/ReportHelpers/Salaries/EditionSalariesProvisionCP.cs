/*
 * Builds the paid-leave provision report. The constructor first fills the report parameters. It
 * then lists employees for the provision treatment from the start of the pay year to the end of
 * the pay month and turns each one still employed into a ProvisionCP row. The figures for each
 * employee come from InitialiseEditionProvisionCP, which writes them into six local accumulators
 * passed by reference.
 */
using AlteTra.Model.Salaries;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    class EditionSalariesProvisionCP : Report.ReportHelpers.Main.Edition
    {
        readonly List<ProvisionCP> _listSalariesEdition;

        internal EditionSalariesProvisionCP(IPaieMainManager mainManager, bool enTeteNonVisible) : base(ListeRapports.EditionSalarieProvisionCPNomRapport, "ESP")
        {
            // Chargement des paramètres de rapport
            this._mainManager = mainManager;
            List<ReportParameter> parameters = new List<ReportParameter>();
            // Only parameters declared in the report definition are set; a declared parameter that
            // matches none of the names below gets no value from this code.
            foreach (ReportParameterInfo param in this.Report.GetParameters())
            {
                string libelleSociete = mainManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale;
                if (param.Name == "Report_Parameter_LibelleSociete")
                {
                    parameters.Add(new ReportParameter(param.Name, libelleSociete));
                }
                if (param.Name == "Report_Parameter_EnTeteNonVisible")
                {
                    // The flag is sent as the text True or False, and the Excel export is the
                    // caller that passes true.
                    parameters.Add(new ReportParameter(param.Name, enTeteNonVisible.ToString()));
                }
                if (param.Name == "Report_Parameter_FiltreSalarie")
                {
                    IFiltreSalaries filtre = mainManager.SalariesManager.GetFiltreSalariesActif();
                    // With no active filter the parameter is an empty string; otherwise it is the
                    // filter description with &nbsp; entities turned into plain spaces.
                    if ((filtre != null) && (filtre.Actif))
                        parameters.Add(new ReportParameter(param.Name, filtre.GetDescriptif().Replace("&nbsp;", " ")));
                    else
                        parameters.Add(new ReportParameter(param.Name, ""));
                }
            }
            this.Report.SetParameters(parameters);

            //Construction de la liste des salariés à afficher dans l'édition
            _listSalariesEdition = new List<ProvisionCP>();
            // These are declared once outside the loop, and each row copies whatever
            // InitialiseEditionProvisionCP leaves in them for that employee.
            decimal cpRestant = 0;
            decimal cpResteN = 0;
            decimal provision = 0;
            decimal chargesSocial = 0;
            decimal chargesFiscal = 0;
            decimal coutTotal = 0;
            var listeSalaries = mainManager.SalariesManager.GetListeSalaries(TraitementsEnum.ProvisionCongePaye, PaieOutils.CalculeDateDebutAnneePaiePourEtats(mainManager), mainManager.FinMoisPaie());
            foreach (ISalarie salarie in listeSalaries)
            {
                ISalariePoste salariePoste = salarie.SalariePoste;

                // Keeps employees with no exit date or an exit date after the end of the pay
                // month; someone who left on or before that day gets no row.
                if (salariePoste.DateSortie == null || salariePoste.DateSortie > mainManager.FinMoisPaie())
                {
                    ProvisionCP provisionSalarie = new ProvisionCP();
                    provisionSalarie.Matricule = salarie.Code;
                    provisionSalarie.NomPrenom = salarie.Nom + " " + salarie.Prenom;
                    // Calcul des CP N-1, N, cout des provisions
                    salarie.InitialiseEditionProvisionCP(ref cpRestant, ref cpResteN, ref provision, ref chargesSocial, ref chargesFiscal, ref coutTotal);
                    provisionSalarie.CPrestantNmoins1 = cpRestant;
                    provisionSalarie.CPrestantN = cpResteN;
                    provisionSalarie.Provision = provision;
                    provisionSalarie.ChargesSoc = chargesSocial;
                    provisionSalarie.ChargesFisc = chargesFiscal;
                    provisionSalarie.CoutTotal = coutTotal;
                    _listSalariesEdition.Add(provisionSalarie);
                }
            }
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionSalarieProvisionCP_DS, _listSalariesEdition));
        }
    }
}
