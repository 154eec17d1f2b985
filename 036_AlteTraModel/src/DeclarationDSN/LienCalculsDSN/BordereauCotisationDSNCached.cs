/*
 * Specialises the cached OPS payment for contribution statements. It keeps entries even when their
 * amount is not positive, and takes the attachment period straight from the stored payment. It
 * also skips payment and bank processing, and treats two cached entries as the same statement line
 * using a five-field key.
 */
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

using AlteTra.Model.Dossier;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    //--------------------------------------------------------------------------------------------------

    public class BordereauCotisationDSNCached
        : VersementOpsDSNCached
    {
        /// <summary>
        /// TRUE card le versement doit être supprimé si le montant est <= 0
        /// FALSE dans le cas contraire
        /// </summary>
        public override bool DeleteSiNegatif()
        {
            // Per the base contract, true would mean the entry is dropped when its amount is zero
            // or negative; returning false keeps such statement lines.
            return false;
        }

        /// <summary>
        /// The attachment period is copied as stored on the payment, with no recomputation from the
        /// declaration or the detailMensuel flag; with no stored payment both dates become null.
        /// </summary>
        protected override void InitialiseDateRattachementHorsOC(IDSNMensuelle dsn, IVersementOpsDSN versementOps, bool detailMensuel)
        {
            if (versementOps != null)
			{
                DateDebutRattachement = versementOps.DebutPeriodeRattachement;
                DateFinRattachement = versementOps.FinPeriodeRattachement;
            }
            else
			{
                DateDebutRattachement = null;
                DateFinRattachement = null;
            }
		}

        protected override void TraitePaiementEtBanques(IDSNMensuelle dsn, IVersementOpsDSN versementOps, IEtablissement etablissementPayeur
                                                                       , IEtablissementContratExterne contrat, byte? jourPaiement, MoisPaiementEnum? moisPaiement)
        {
            // Statement lines carry no payment date or bank data, so the inherited payment and
            // bank handling is deliberately bypassed.
            return;
        }

        protected override bool EstMemeElementOps(VersementOpsDSNCached versementCached)
        {
            // Two entries match only if OPS identifier, both attachment dates, management delegate
            // code and initial payment mode are all equal; amounts are not part of the key, so
            // entries differing only in amount count as the same element.
            return (IdentifiantOPS == versementCached.IdentifiantOPS
                    && DateDebutRattachement == versementCached.DateDebutRattachement
                    && DateFinRattachement == versementCached.DateFinRattachement
                    && CodeDelegataireGestion == versementCached.CodeDelegataireGestion
                    && ModePaiementInitial == versementCached.ModePaiementInitial);
        }

        public BordereauCotisationDSNCached()
            : base()
        { }

        /// <param name="detailMensuel">Détermine si les cotisations doivent être ventilées par mois</param>
        public BordereauCotisationDSNCached(IDSNMensuelle dsn, IVersementOpsDSN versementOps, IEtablissement etablissementOrigine, IEtablissement etablissementPayeur,
                                             IEtablissementContratExterne contrat, bool detailMensuel, byte? jourPaiement, MoisPaiementEnum? moisPaiement)
            : base(dsn, versementOps, etablissementOrigine, etablissementPayeur, contrat, detailMensuel, jourPaiement, moisPaiement)
        { }
    }
}
