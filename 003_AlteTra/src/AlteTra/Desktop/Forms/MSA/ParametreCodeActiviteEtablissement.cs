/*
 * Holds an MSA establishment's identifier, code and company name, which are read-only, plus an
 * activity code that callers may change.
 */
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Main;
using System;
using System.Windows.Forms;
using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.MSA
{
    public class ParametreCodeActiviteEtablissement
    {
        public Guid IdEtablissementMSA { get; }
        public string Code { get; }
        public string RaisonSociale { get; }

        public string CodeActiviteProfessionnelle { get; set; }

    }
}
