/*
 * Transfers event natures (INatureEvenement) of the plannings area to a target database through
 * the TransfertObjet hooks. A nature is matched by InstanceId or by Code, and a Code clash is
 * resolved by prefixing the duplicate's Code. The fields are split between Copie and Cree. Copie
 * refreshes the label and the DADSU and DSN absence-reason codes. The colour, leave shift,
 * valuation settings and the Utilisee flag are copied only when a nature is created.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Cette classe métier permet d'effectuer le transfert des élements de paramétrage de la classe <see cref="AlteTra.Model.Plannings.INatureEvenement"/>
    /// </summary>
    internal sealed class TransfertNatureEvenement : TransfertObjet<AlteTra.Model.Plannings.INatureEvenement>
    {
        /// <summary>
        /// Construit une instance de la classe <see cref="TransfertNatureEvenement"/>
        /// </summary>
        /// <param name="transfertContext">Contexte du transfert</param>
        internal TransfertNatureEvenement(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        /// <inheritdoc/>
        protected override PaieTransactableModel Model =>
            PaieModel.Instance.PlanningsModel.NatureEvenementModel;

        /// <inheritdoc/>
        protected override string LibelleClasse =>
            "Nature d'évènement";

        /// <inheritdoc/>
        protected override TypeActionTransfert ActionTransfert =>
            TypeActionTransfert.Insert | TypeActionTransfert.Update;

        /// <inheritdoc/>
        protected override TypeActionDoublon ActionDoublon =>
            TypeActionDoublon.Rename;

        /// <inheritdoc/>
        protected override string LibelleObjet(AlteTra.Model.Plannings.INatureEvenement objet) =>
            objet.Code;

        /// <inheritdoc/>
        protected override void Copie(AlteTra.Model.Plannings.INatureEvenement source, AlteTra.Model.Plannings.INatureEvenement destination)
        {
            // Only these three fields follow the source after creation. For example, a changed
            // Couleur in the source is not applied to an existing target nature, because Copie
            // does not set it.
            destination.Libelle = source.Libelle;
            destination.CodeMotifAbsenceDADSU = source.CodeMotifAbsenceDADSU;
            destination.CodeMotifAbsenceDSN = source.CodeMotifAbsenceDSN;
        }

        /// <inheritdoc/>
        protected override void CopieSK(AlteTra.Model.Plannings.INatureEvenement source, AlteTra.Model.Plannings.INatureEvenement destination)
        {
            // Code is the secondary key that RechercheBySK searches on and RenameSK prefixes.
            destination.Code = source.Code;
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.Plannings.INatureEvenement RechercheById(AlteTra.Model.Plannings.INatureEvenement source)
        {
            // Target lookup by the source's InstanceId.
            return Context.TargetMainManager.PlanningsManager.GetNatureEvenementByPK(source.InstanceId);
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.Plannings.INatureEvenement RechercheBySK(AlteTra.Model.Plannings.INatureEvenement source)
        {
            // Target lookup by Code, which finds a nature with another id but the same Code.
            return Context.TargetMainManager.PlanningsManager.GetNatureEvenementBySK(source.Code);
        }

        /// <inheritdoc/>
        protected override void RenameSK(AlteTra.Model.Plannings.INatureEvenement doublon, bool sage)
        {
            // The duplicate's Code gets its new value from AddPrefixeDoublon, with the sage flag
            // passed through.
            doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.Plannings.INatureEvenement Cree(AlteTra.Model.Plannings.INatureEvenement source)
        {
            // The fields below are copied only here, at creation. Copie does not touch them, so an
            // existing target keeps its own values for them on update.
            var result = New(source as PaieObject);
            result.Couleur = source.Couleur;
            result.DecalageConges = source.DecalageConges;
            result.TypeValorisationJours = source.TypeValorisationJours;
            result.Utilisee = source.Utilisee;
            result.ValoriseeHeure = source.ValoriseeHeure;
            result.ValoriseeJour = source.ValoriseeJour;
            result.ValoriseeMontant = source.ValoriseeMontant;
            return result;
        }

        /// <inheritdoc/>
        protected override System.Collections.Generic.IEnumerable<AlteTra.Model.Plannings.INatureEvenement> GetListeObjets(IPaieMainManager mainManager)
        {
            // Lists every event nature held by the given manager.
            return mainManager.PlanningsManager.GetAllNaturesEvenement();
        }
    }
}
