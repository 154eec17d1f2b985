/*
 * Produces the final settlement statement for one employee. The constructor turns the payment mode
 * into a text parameter and binds six single-row data sources: the employee, the position, the
 * establishment, both addresses, and the net-to-pay cumul of the current payslip.
 * ChargeSousRapports loads the lines subreport and attaches the handler that fills it with
 * non-zero cumuls from a configured theme. That handler reads the static salarie and mainManager
 * fields. So the helper sets mainManager before construction, and the constructor stores the
 * employee.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Paiements;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using AlteTra.Model.Bulletins;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    class EditionSoldeDeToutCompte : Edition
    {
        /// <summary>
        /// This field is static and shared across instances. The lines builder reads it, and the
        /// helper assigns it before constructing the report; it is separate from the inherited
        /// _mainManager.
        /// </summary>
        public static IPaieMainManager mainManager;
        /// <summary>
        /// Each construction overwrites this field, so the subreport handler uses whichever
        /// employee was built last.
        /// </summary>
        public static ISalarie salarie;

        /// <summary>
        /// GetSalarieData sets this, as a side effect, to the position's current payslip.
        /// </summary>
        IBulletin _bulletinEnCours;

        internal EditionSoldeDeToutCompte(ISalarie _salarie) : base(ListeRapports.SoldeDeToutCompte_Report, "ESP")
        {
            salarie = _salarie;
            if (salarie != null)
            {
                _mainManager = salarie.MainManager;
            }

            //Mode paiement
            ModePaiementEnum modePaiement = salarie.SalariePoste.SalariePosteParametres.ModePaiement;
            string texteModePaiement = "";
            // Three modes produce text, with dotted blanks for cheque and transfer to be filled in
            // by hand; any other mode leaves the parameter empty.
            if (modePaiement == ModePaiementEnum.Cheque)
            {
                texteModePaiement = "Par chèque n° ....................... tiré sur.....................";

            }
            if (modePaiement == ModePaiementEnum.Virement)
            {
                texteModePaiement = "Par virement tiré sur .............................................";
            }
            if (modePaiement == ModePaiementEnum.Espece)
            {
                texteModePaiement = "En espèces.";
            }

            // Set des paramètres du rapport
            List<ReportParameter> parameters = new List<ReportParameter>();
            // Only the payment-mode parameter is supplied, and only if the definition declares it.
            foreach (ReportParameterInfo param in this.Report.GetParameters())
            {
                if (param.Name == "Report_Parameter_ModePaiement")
                {
                    parameters.Add(new ReportParameter(param.Name, texteModePaiement));

                }
            }
            // Chargement du rapport
            this.Report.SetParameters(parameters);
            // Every data source is a single-item list wrapping one business object, since
            // ReportDataSource takes a collection.
            this.Report.DataSources.Add(new ReportDataSource(ListeRapports.SoldeDeToutCompteSalarie_DS, GetSalarieData(salarie)));
            this.Report.DataSources.Add(new ReportDataSource(ListeRapports.SoldeDeToutCompteSalariePoste_DS, GetSalariePosteData(salarie)));
            this.Report.DataSources.Add(new ReportDataSource(ListeRapports.SoldeDeToutCompteSalarieAdresse_DS, GetSalarieAdresseData(salarie)));
            this.Report.DataSources.Add(new ReportDataSource(ListeRapports.SoldeDeToutCompteEtablissement_DS, GetEtablissementData(salarie)));
            this.Report.DataSources.Add(new ReportDataSource(ListeRapports.SoldeDeToutCompteEtablissementAdresse_DS, GetEtablissementAdresseData(salarie)));
            this.Report.DataSources.Add(new ReportDataSource(ListeRapports.SoldeDeToutCompteBulletinCumul_DS, GetCumulData(salarie)));
        }

        protected override void ChargeSousRapports()
        {
            // Base definitions load first, then the lines subreport. The handler is attached here,
            // at the point where that subreport is defined.
            base.ChargeSousRapports();
            this.Report.LoadSubreportDefinition(ListeRapports.SoldeDeToutCompteLignes_NomReport, ListeRapports.GetReportDefinition(ListeRapports.SoldeDeToutCompteLignes_CheminReport));
            this.Report.SubreportProcessing += new SubreportProcessingEventHandler(SubReportProcessing);
        }


        #region Surcharge pour ajouter les données au rapport

        List<SalarieBindingObject> GetSalarieData(ISalarie salarie)
        {
            List<SalarieBindingObject> ret = new List<SalarieBindingObject>();
            SalarieBindingObject item = new SalarieBindingObject();
            _bulletinEnCours = salarie.SalariePoste.BulletinEnCours;
            item.SetBusinessObject(salarie);
            ret.Add(item);

            return ret;
        }

        List<SalariePosteBindingObject> GetSalariePosteData(ISalarie salarie)
        {
            List<SalariePosteBindingObject> ret = new List<SalariePosteBindingObject>();
            SalariePosteBindingObject item = new SalariePosteBindingObject();
            item.SetBusinessObject(salarie.SalariePoste);
            ret.Add(item);

            return ret;
        }

        List<PersonneAdresseBindingObject> GetSalarieAdresseData(ISalarie salarie)
        {
            List<PersonneAdresseBindingObject> ret = new List<PersonneAdresseBindingObject>();
            PersonneAdresseBindingObject item = new PersonneAdresseBindingObject();
            item.SetBusinessObject(salarie.Adresse);
            ret.Add(item);

            return ret;
        }

        List<EtablissementBindingObject> GetEtablissementData(ISalarie salarie)
        {
            List<EtablissementBindingObject> ret = new List<EtablissementBindingObject>();
            EtablissementBindingObject item = new EtablissementBindingObject();
            item.SetBusinessObject(salarie.SalariePoste.Etablissement);
            ret.Add(item);

            return ret;
        }

        List<EtablissementAdresseBindingObject> GetEtablissementAdresseData(ISalarie salarie)
        {
            List<EtablissementAdresseBindingObject> ret = new List<EtablissementAdresseBindingObject>();
            EtablissementAdresseBindingObject item = new EtablissementAdresseBindingObject();
            item.SetBusinessObject(salarie.SalariePoste.Etablissement.Adresse);
            ret.Add(item);

            return ret;
        }

        List<BulletinCumulBindingObject> GetCumulData(ISalarie salarie)
        {
            List<BulletinCumulBindingObject> ret = new List<BulletinCumulBindingObject>();
            BulletinCumulBindingObject item = new BulletinCumulBindingObject();
            // Looks up the net-to-pay cumul definition by its key, then the current payslip's row
            // for that cumul's InstanceId.
            ICumul cumul = salarie.MainManager.PlanPaieManager.GetCumulBySK(CstDonnees.Instance.Cumul.NetAPayer);
            IBulletinCumul bulletinCumul = salarie.SalariePoste.BulletinEnCours.GetBulletinCumulByCumul(cumul.InstanceId);
            item.SetBusinessObject(bulletinCumul);
            ret.Add(item);

            return ret;
        }

        /// <summary>
        /// Gathers at most 20 lines for the subreport. It walks the groups of the settlement theme
        /// in Priorite order and the cumuls within each group in Ordre order. It keeps only cumuls
        /// whose value on the current payslip is non-zero. If the theme is not found, the list is
        /// empty.
        /// </summary>
        List<SalarieValeurDtoBindingDto> GetLignesSoldeDeToutCompteData(ISalarie salarie)
        {
            List<SalarieValeurDtoBindingDto> ret = new List<SalarieValeurDtoBindingDto>();
            // Counts only lines actually added, so zero-valued cumuls do not use up the 20-line
            // cap.
            int i = 0;
            var themeEtat = mainManager.PlanPaieManager.GetThemeVariableBySK(CstDonnees.Instance.ThemeEtat.Front_Salarie_SoldeDeToutCompte);
            if (themeEtat != null)
            {
                foreach (IAssociationThemeGroupe associationThemeGroupe in themeEtat.AssociationsThemeGroupe.SortedBy(CstAssociationThemeGroupe.Priorite))
                {
                    IGroupeVariable g = associationThemeGroupe.Groupe;
                    foreach (IAssociationGroupeCumul associationGroupeCumul in g.AssociationsGroupeCumul.SortedBy(CstAssociationGroupeCumul.Ordre))
                    {
                        ICumul c = associationGroupeCumul.Cumul;
                        decimal valeur = salarie.SalariePoste.BulletinEnCours.CalculeCumul(c);
                        if (valeur != 0)
                        {
                            // Each kept cumul becomes a value DTO carrying its label and computed
                            // value, wrapped for binding.
                            ISalarieValeurDto valeurVariable = (ISalarieValeurDto)PaieModel.Instance.SalariesModel.SalarieValeurDtoModel.CreateObject(c, mainManager);
                            valeurVariable.Libelle = c.Libelle;
                            valeurVariable.Valeur = valeur;
                            i = i + 1;
                            ret.Add(new SalarieValeurDtoBindingDto(valeurVariable));
                            // This break leaves only the cumul loop, and the matching check after
                            // it stops the group loop. Example: 15 lines from the first group plus
                            // 8 non-zero cumuls in the second gives 20 lines, and the second
                            // group's last 3 cumuls are never read.
                            if (i == 20)
                                break;
                        }
                    }
                    if (i == 20)
                        break;
                }
            }


            return ret;
        }

        private void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Every subreport request gets the same lines, whatever its path, built for the static
            // salarie.
            e.DataSources.Add(new ReportDataSource(ListeRapports.SoldeDeToutCompteLignes_DS, GetLignesSoldeDeToutCompteData(salarie)));
        }
        #endregion
    }
}
