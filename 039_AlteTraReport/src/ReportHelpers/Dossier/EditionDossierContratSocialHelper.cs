/*
 * Builds the social-contract dossier report as PDF bytes. Edition hands off to GetEditionPdf,
 * which sets the static manager on EditionDossierContratSocial and then prints a new instance.
 * LigneEditionDossierContratSocial holds nine string properties; its dates are also plain text.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Valdera.Kernel.Collections;

using AlteTra.Model.Main;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Report.ReportDesign;

namespace AlteTra.Report.ReportHelpers.Dossier
{
    public class LigneEditionDossierContratSocial
    {
        public String Code{get;set;}
        public String Reference{get;set;}
        public String Intitule{get;set;}
        public String Organisme{get;set;}
        public String DateAffiliation{get;set;}
        public String DateResiliation { get; set; }
        public String CodeDelegataire{get;set;}
        public String CodeOptionRetenue{get;set;}
        public String CodePopulation{get;set;}
    }

    public class EditionDossierContratSocialHelper
    {
        private static byte[] GetEditionPdf(IPaieMainManager mainManager)
        {
            // The field is static, so all instances share it and the last caller's manager wins.
            // Assigning it before construction means the constructor and PrintToPdf already see
            // this manager.
            EditionDossierContratSocial.mainManager = mainManager;
            return new EditionDossierContratSocial(mainManager).PrintToPdf(mainManager);
        }

        public static byte[] Edition(IPaieMainManager mainManager)
        {
            return GetEditionPdf(mainManager);
        }

    }
}
