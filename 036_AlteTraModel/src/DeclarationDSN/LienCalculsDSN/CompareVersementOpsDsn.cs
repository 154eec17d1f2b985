/*
 * Pairs a stored payment snapshot with its freshly computed counterpart, and reports whether any
 * compared field differs.
 */
namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public class CompareVersementOpsDsn
    {
        /// <summary>
        /// Earlier state, held as a plain snapshot rather than a cached object.
        /// </summary>
        public VersementOpsDsnSansCache OldVersementOpsDsn;
        /// <summary>
        /// Newly computed payment that the snapshot is checked against.
        /// </summary>
        public IVersementOpsDSN NewVersementOpsDsn;

        /// <summary>
        /// Both references are stored as given without checks; Compare dereferences both, so a null
        /// argument surfaces there as a NullReferenceException.
        /// </summary>
        public CompareVersementOpsDsn(VersementOpsDsnSansCache oldVersement, IVersementOpsDSN newVersement)
        {
            OldVersementOpsDsn = oldVersement;
            NewVersementOpsDsn = newVersement;
        }

        /// <summary>
        /// Test l'égalité de tout les champs impactant l'output DSN de la classe CompareVersementOpsDsn
        /// </summary>
        /// <returns>
        /// 0 : Si les champs CompareVersementOpsDsn sont égaux.
        /// 1 : Si les champs CompareVersementOpsDsn sont différents.
        /// </returns>

        public int Compare()
        {
            // Compares 22 fields, including identifiers, periods, amount and the creation and
            // modification dates, each with ==. Since the timestamps are included, an otherwise
            // identical payment with a different modification date still counts as changed.
            if (OldVersementOpsDsn.CodeCotisation == NewVersementOpsDsn.CodeCotisation
                                            && OldVersementOpsDsn.CodeDelegataireGestion == NewVersementOpsDsn.CodeDelegataireGestion
                                            && OldVersementOpsDsn.CodePopulation == NewVersementOpsDsn.CodePopulation
                                            && OldVersementOpsDsn.DateCreation == NewVersementOpsDsn.DateCreation
                                            && OldVersementOpsDsn.DateDeclarationCotisation == NewVersementOpsDsn.DateDeclarationCotisation
                                            && OldVersementOpsDsn.DateDsnOrigine == NewVersementOpsDsn.DateDsnOrigine
                                            && OldVersementOpsDsn.DateEcheancePaiement == NewVersementOpsDsn.DateEcheancePaiement
                                            && OldVersementOpsDsn.DateModification == NewVersementOpsDsn.DateModification
                                            && OldVersementOpsDsn.DebutPeriodeRattachement == NewVersementOpsDsn.DebutPeriodeRattachement
                                            && OldVersementOpsDsn.FinPeriodeRattachement == NewVersementOpsDsn.FinPeriodeRattachement
                                            && OldVersementOpsDsn.IdCotisationEtablissementDSN == NewVersementOpsDsn.IdCotisationEtablissementDSN
                                            && OldVersementOpsDsn.IdDSNGroupeAncetreOrigine == NewVersementOpsDsn.IdDSNGroupeAncetreOrigine
                                            && OldVersementOpsDsn.IdDsnOrigine == NewVersementOpsDsn.IdDsnOrigine
                                            && OldVersementOpsDsn.IdEtablissementOrigine == NewVersementOpsDsn.IdEtablissementOrigine
                                            && OldVersementOpsDsn.IdEtablissementPayeur == NewVersementOpsDsn.IdEtablissementPayeur
                                            && OldVersementOpsDsn.IdOps == NewVersementOpsDsn.IdOps
                                            && OldVersementOpsDsn.IdSalarie == NewVersementOpsDsn.IdSalarie
                                            && OldVersementOpsDsn.InstanceId == NewVersementOpsDsn.InstanceId
                                            && OldVersementOpsDsn.Montant == NewVersementOpsDsn.Montant
                                            && OldVersementOpsDsn.Periodicite == NewVersementOpsDsn.Periodicite
                                            && OldVersementOpsDsn.TypeOrganisme == NewVersementOpsDsn.TypeOrganisme
                                            && OldVersementOpsDsn.TypePopulation == NewVersementOpsDsn.TypePopulation)
            {
                // Returns 0 only when every listed field matches; the result is a change flag, not
                // an ordering usable for sorting.
                return 0;
            }
            // Any single mismatch gives 1, for example two payments that are identical except that
            // Montant is 100 versus 120.
            return 1;
        }
    }
}
