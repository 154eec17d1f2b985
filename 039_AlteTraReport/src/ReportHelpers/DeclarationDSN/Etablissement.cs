/*
 * Copies the code, name, SIRET and id of an IEtablissement into read-only properties at
 * construction, so later changes to the source are not seen. Fractions starts empty and
 * UpdateFractions appends to it without checking for duplicates.
 */
using System.Collections.Generic;

using AlteTra.Model.Dossier;

using Valdera.Kernel.Meta;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class Etablissement
    {
        public string Code { get; }
        public string RaisonSociale { get; }
        public string Siret { get; }
        public System.Guid Id { get; }
        public List<string> Fractions { get; }

        public string CodeNomEtablissement
        {
            // Example: code "01" and name "Siege" give "01 - Siege".
            get { return Code + " - " + RaisonSociale; }
        }

        public Etablissement(IEtablissement etablissement)
        {
            Code = etablissement.Code;
            RaisonSociale = etablissement.RaisonSociale;
            Siret = etablissement.Siret;
            Id = etablissement.InstanceId;
            Fractions = new List<string>();
        }

        internal void UpdateFractions(string fraction)
        {
            Fractions.Add(fraction);
        }
    }
}
