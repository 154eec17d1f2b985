/*
 * Builds the work certificate report for one employee. The base constructor receives an RDLC name
 * chosen from the employee's exit date and the portability flag. The constructor then computes the
 * DIF figures and registers seven named data sources. Each source is a one-item list that wraps a
 * binding object over the employee, the job record, an address, the establishment or its first
 * contact. The employee's MainManager becomes the report's manager.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    internal class EditionCertificatTravail : Edition
    {
        internal EditionCertificatTravail(ISalarie salarie, bool avecPortabilite)
            : base(GetNomRDLCByDateDeSortieSalarie(salarie, avecPortabilite), "ESP")
        {
            if (salarie != null)
            {
                _mainManager = salarie.MainManager;
            }

            var certificatTravailDif = new List<LigneCertificatTravailDIF>();
            var ligneDif = new LigneCertificatTravailDIF();

            decimal droits = 0;
            decimal preavis = 0;
            decimal total = 0;
            // InitialiseDIFSalarie fills the three locals through ref. Only preavis and total
            // reach the report, as Valeur1 and Valeur2, and both are turned into text by
            // decimal.ToString under the current culture.
            salarie.InitialiseDIFSalarie(ref droits, ref preavis, ref total);
            ligneDif.CertificatTrav_Valeur1 = preavis.ToString();
            ligneDif.CertificatTrav_Valeur2 = total.ToString();

            // The organism comes from the parameters of the establishment attached to the
            // employee's job, so SalariePoste and its Etablissement must be set.
            ligneDif.OrganismeDIF = salarie.SalariePoste.Etablissement.EtablissementParametres.DIFOrganismeOPCA;

            // The DIF data source is a list holding just this one line.
            certificatTravailDif.Add(ligneDif);

            Report.DataSources.Add(new ReportDataSource(ListeRapports.CertificatTravailDIF_DS,
                certificatTravailDif));
            Report.DataSources.Add(new ReportDataSource(ListeRapports.CertificatTravailSalarie_DS,
                GetSalarieData(salarie)));
            Report.DataSources.Add(new ReportDataSource(ListeRapports.CertificatTravailSalariePoste_DS,
                GetSalariePosteData(salarie)));
            Report.DataSources.Add(new ReportDataSource(ListeRapports.CertificatTravailSalarieAdresse_DS,
                GetSalarieAdresseData(salarie)));
            Report.DataSources.Add(new ReportDataSource(ListeRapports.CertificatTravailEtablissement_DS,
                GetEtablissementData(salarie)));
            Report.DataSources.Add(new ReportDataSource(ListeRapports.CertificatTravailEtablissementAdresse_DS,
                GetEtablissementAdresseData(salarie)));
            Report.DataSources.Add(new ReportDataSource(ListeRapports.CertificatTravailEtablissementContact_DS,
                GetEtablissementContactData(salarie)));
        }

        /// <summary>
        /// Chooses among four report definitions. An exit date on or after 1 January 2015 selects a
        /// sansDIF variant, and any other case, including a null employee or null job, selects an
        /// avecDIF variant. avecPortabilite then picks the AvecPortabilite form. For example, an
        /// exit in 2016 with portability gives CertificatTravail_sansDIF_AvecPortabilite_Report.
        /// </summary>
        private static string GetNomRDLCByDateDeSortieSalarie(ISalarie salarieSorti, bool avecPortabilite)
        {
            bool salarieSortiAvant2015 = salarieSorti != null && salarieSorti.SalariePoste != null &&
                                         salarieSorti.SalariePoste.DateSortie >= new UbiDate(2015, 1, 1);
            if (salarieSortiAvant2015)
            {
                if (!avecPortabilite)
                {
                    return ListeRapports.CertificatTravail_sansDIF_Report;
                }

                return ListeRapports.CertificatTravail_sansDIF_AvecPortabilite_Report;
            }

            if (!avecPortabilite)
            {
                return ListeRapports.CertificatTravail_avecDIF_Report;
            }

            return ListeRapports.CertificatTravail_avecDIF_AvecPortabilite_Report;
        }

        /// <summary>
        /// Wraps the employee in a SalarieBindingObject inside a one-element list, the collection
        /// shape ReportDataSource binds to. The other Get...Data methods follow the same pattern on
        /// related objects.
        /// </summary>
        private List<SalarieBindingObject> GetSalarieData(ISalarie salarie)
        {
            var list = new List<SalarieBindingObject>();
            var core = new SalarieBindingObject();
            core.SetBusinessObject(salarie);
            list.Add(core);
            return list;
        }

        private List<SalariePosteBindingObject> GetSalariePosteData(ISalarie salarie)
        {
            var list = new List<SalariePosteBindingObject>();
            var core = new SalariePosteBindingObject();
            core.SetBusinessObject(salarie.SalariePoste);
            list.Add(core);
            return list;
        }

        private List<PersonneAdresseBindingObject> GetSalarieAdresseData(ISalarie salarie)
        {
            var list = new List<PersonneAdresseBindingObject>();
            var core = new PersonneAdresseBindingObject();
            core.SetBusinessObject(salarie.Adresse);
            list.Add(core);
            return list;
        }

        private List<EtablissementBindingObject> GetEtablissementData(ISalarie salarie)
        {
            var list = new List<EtablissementBindingObject>();
            var core = new EtablissementBindingObject();
            core.SetBusinessObject(salarie.SalariePoste.Etablissement);
            list.Add(core);
            return list;
        }

        private List<EtablissementAdresseBindingObject> GetEtablissementAdresseData(ISalarie salarie)
        {
            var list = new List<EtablissementAdresseBindingObject>();
            var core = new EtablissementAdresseBindingObject();
            core.SetBusinessObject(salarie.SalariePoste.Etablissement.Adresse);
            list.Add(core);
            return list;
        }

        private List<EtablissementContactBindingObject> GetEtablissementContactData(ISalarie salarie)
        {
            var list = new List<EtablissementContactBindingObject>();
            var core = new EtablissementContactBindingObject();
            // Only the first contact of the establishment is bound, so the certificate shows that
            // one contact.
            core.SetBusinessObject(salarie.SalariePoste.Etablissement.EtablissementContacts.FirstElement);
            list.Add(core);
            return list;
        }
    }
}
