/*
 * Transfers grid input templates (IModeleSaisieGrille) between payroll databases by overriding the
 * TransfertObjet hooks. Templates are identified by InstanceId, and by Code as the secondary key;
 * a Code clash is resolved by prefixing the duplicate's Code. Updates respect edits made in the
 * target: when the target template has ModifieUtilisateur set, Copie leaves every field alone. The
 * Utilise flag is copied only at creation, because Copie does not touch it.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Cette classe métier permet d'effectuer le transfert des élements de paramétrage de la classe <see cref="AlteTra.Model.PlanPaie.IModeleSaisieGrille"/>
    /// </summary>
    internal sealed class TransfertModeleSaisieGrille : TransfertObjet<AlteTra.Model.PlanPaie.IModeleSaisieGrille>
    {
        /// <summary>
        /// Construit une instance de la classe <see cref="TransfertModeleSaisieGrille"/>
        /// </summary>
        /// <param name="transfertContext">Contexte du transfert</param>
        internal TransfertModeleSaisieGrille(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        /// <inheritdoc/>
        protected override PaieTransactableModel Model =>
            PaieModel.Instance.PlanPaieModel.ModeleSaisieGrilleModel;

        /// <inheritdoc/>
        protected override string LibelleClasse =>
            "ModeleSaisieGrille";

        /// <inheritdoc/>
        protected override TypeActionTransfert ActionTransfert =>
            TypeActionTransfert.Insert | TypeActionTransfert.Update;

        /// <inheritdoc/>
        protected override TypeActionDoublon ActionDoublon =>
            TypeActionDoublon.Rename;

        /// <inheritdoc/>
        protected override string LibelleObjet(AlteTra.Model.PlanPaie.IModeleSaisieGrille objet) =>
            objet.Code;

        /// <inheritdoc/>
        protected override void Copie(AlteTra.Model.PlanPaie.IModeleSaisieGrille source, AlteTra.Model.PlanPaie.IModeleSaisieGrille destination)
        {
            // The guard reads the target, not the source. For example, a target template edited
            // locally keeps its own Libelle and Tous* scope flags even when the source label
            // differs.
            if (!destination.ModifieUtilisateur)
            {
                destination.Libelle = source.Libelle;
                destination.TousEtablissements = source.TousEtablissements;
                destination.TousSalaries = source.TousSalaries;
                destination.TousStatuts = source.TousStatuts;
            }
        }

        /// <inheritdoc/>
        protected override void CopieSK(AlteTra.Model.PlanPaie.IModeleSaisieGrille source, AlteTra.Model.PlanPaie.IModeleSaisieGrille destination)
        {
            // Code is the secondary key that RechercheBySK searches on and RenameSK prefixes.
            destination.Code = source.Code;
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.PlanPaie.IModeleSaisieGrille RechercheById(AlteTra.Model.PlanPaie.IModeleSaisieGrille source)
        {
            // Target lookup by the source's InstanceId.
            return Context.TargetMainManager.PlanPaieManager.GetModeleSaisieGrilleByPK(source.InstanceId);
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.PlanPaie.IModeleSaisieGrille RechercheBySK(AlteTra.Model.PlanPaie.IModeleSaisieGrille source)
        {
            // Target lookup by Code, which finds a template with another id but the same Code.
            return Context.TargetMainManager.PlanPaieManager.GetModeleSaisieGrilleBySK(source.Code);
        }

        /// <inheritdoc/>
        protected override void RenameSK(AlteTra.Model.PlanPaie.IModeleSaisieGrille doublon, bool sage)
        {
            // The duplicate's Code gets its new value from AddPrefixeDoublon, and the sage flag is
            // passed to it unchanged.
            doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.PlanPaie.IModeleSaisieGrille Cree(AlteTra.Model.PlanPaie.IModeleSaisieGrille source)
        {
            // Besides what New builds, only Utilise is taken from the source. Because Copie never
            // sets it, an existing target keeps its own Utilise value on update.
            var result = New(source as PaieObject);
            result.Utilise = source.Utilise;
            return result;
        }

        /// <inheritdoc/>
        protected override System.Collections.Generic.IEnumerable<AlteTra.Model.PlanPaie.IModeleSaisieGrille> GetListeObjets(IPaieMainManager mainManager)
        {
            // Lists every template held by the given manager.
            return mainManager.PlanPaieManager.GetAllModeleSaisieGrilles();
        }
    }
}
