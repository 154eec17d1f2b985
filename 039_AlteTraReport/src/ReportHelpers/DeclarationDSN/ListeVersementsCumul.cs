/*
 * Gathers payment totals per paying establishment, fraction, OPS, contract and related codes.
 * FindOrCreate returns the existing VersementCumul for a key, or appends a new one built from all
 * thirteen arguments. As long as entries are added only through FindOrCreate, the list holds at
 * most one entry per key.
 */
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using System;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class ListeVersementsCumul : System.Collections.Generic.List<VersementCumul>
    {
        /// <summary>
        /// The arguments used only for construction, such as the establishment id, OPS label,
        /// organism type and contract title, are read only when a new entry is made. A later match
        /// keeps the values set by the first call.
        /// </summary>
        internal VersementCumul FindOrCreate(Guid idEtablissementPayeur, string etablissementPayeur, string fraction, string idOps, string libelleOps, TypeOrganismeEnum typeOrganisme, PeriodiciteEnum periodicite, string referenceContrat,
            string intituleContrat, string typePopulation, string codeDelegataireGestion, string entiteAffectation, UbiDate echeancePaiement)
        {
            VersementCumul versementCumul = this.Find(etablissementPayeur, fraction, idOps, periodicite, referenceContrat, typePopulation, codeDelegataireGestion, entiteAffectation, echeancePaiement);
            if (versementCumul == null)
            {
                versementCumul = new VersementCumul(idEtablissementPayeur, etablissementPayeur, fraction, idOps, libelleOps, typeOrganisme, periodicite, referenceContrat, intituleContrat, typePopulation, codeDelegataireGestion, entiteAffectation, echeancePaiement);
                this.Add(versementCumul);
            }
            return versementCumul;
        }

        /// <summary>
        /// EtablissementPayeur is compared with Equals called on the stored item, so an entry with
        /// a null payer throws. The six other compared properties go through
        /// CompareNullableProperty, which accepts nulls on either side. Returns null when no entry
        /// matches.
        /// </summary>
        private VersementCumul Find(string etablissementPayeur, string fraction, string idOps, PeriodiciteEnum periodicite, string referenceContrat, string typePopulation, string codeDelegataireGestion, string entiteAffectation, UbiDate echeancePaiement)
        {
            VersementCumul versementCumul = this.Find(item => item.EtablissementPayeur.Equals(etablissementPayeur)
                                                              && PaieOutils.CompareNullableProperty(item.Fraction, fraction) == 0
                                                              && PaieOutils.CompareNullableProperty(item.IdOps, idOps) == 0
                                                              && PaieOutils.CompareNullableProperty(item.ReferenceContrat, referenceContrat) == 0
                                                              && PaieOutils.CompareNullableProperty(item.TypePopulation, typePopulation) == 0
                                                              && PaieOutils.CompareNullableProperty(item.CodeDelegataireGestion, codeDelegataireGestion) == 0
                                                              && PaieOutils.CompareNullableProperty(item.EntiteAffectation, entiteAffectation) == 0
                );
            return versementCumul;
        }
    }
}
