/*
 * Transfers the lines of grid input templates (IModeleSaisieGrilleLigne) through the
 * TransfertObjet hooks. Lines are gathered by walking every template of the manager and flattening
 * their Lignes. Each line is labelled with its parent template's Code, so all lines of one
 * template share a label. If the parent template in the target is marked ModifieUtilisateur, Copie
 * does nothing. ConvertFK turns the template, variable and rubric ids into the template Code, the
 * variable Alias and the rubric Code. Duplicates are deleted rather than renamed, and RenameSK is
 * empty.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// Cette classe métier permet d'effectuer le transfert des élements de paramétrage de la classe <see cref="AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne"/>
    /// </summary>
    internal sealed class TransfertModeleSaisieGrilleLigne : TransfertObjet<AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne>
    {
        /// <summary>
        /// Construit une instance de la classe <see cref="TransfertModeleSaisieGrilleLigne"/>
        /// </summary>
        /// <param name="transfertContext">Contexte du transfert</param>
        internal TransfertModeleSaisieGrilleLigne(TransfertContext transfertContext) : base(transfertContext)
        {
        }

        /// <inheritdoc/>
        protected override PaieTransactableModel Model =>
            PaieModel.Instance.PlanPaieModel.ModeleSaisieGrilleLigneModel;

        /// <inheritdoc/>
        protected override string LibelleClasse =>
            "ModeleSaisieGrille Lignes";

        /// <inheritdoc/>
        protected override TypeActionTransfert ActionTransfert =>
            TypeActionTransfert.Insert | TypeActionTransfert.Update;

        /// <inheritdoc/>
        protected override TypeActionDoublon ActionDoublon =>
            TypeActionDoublon.Delete;

        /// <inheritdoc/>
        protected override string LibelleObjet(AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne objet) =>
            objet.ModeleSaisieGrille.Code;

        /// <inheritdoc/>
        protected override void Copie(AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne source, AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne destination)
        {
            // ModifieUtilisateur is read from the destination's parent template. A line is
            // therefore protected whenever its template was edited in the target, whatever the
            // state of the line itself.
            if (!destination.ModeleSaisieGrille.ModifieUtilisateur)
            {
                // OrdreColonne is copied here even though RechercheBySK also searches on it, so an
                // update can move a line to another column position.
                destination.OrdreColonne = source.OrdreColonne;
                destination.IdRubrique = source.IdRubrique;
                destination.IdVariable = source.IdVariable;
            }
        }

        /// <inheritdoc/>
        protected override void CopieSK(AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne source, AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne destination)
        {
            // Only the parent template id is written here; OrdreColonne, the other value
            // RechercheBySK uses, is set by Copie.
            destination.IdModeleSaisie = source.IdModeleSaisie;
        }

        /// <inheritdoc/>
        protected override string ConvertFK(AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne source, string propertyName) =>
            PaieModel.Instance.PlanPaieModel.ModeleSaisieGrilleLigneModel.IdModeleSaisieProperty.Name == propertyName ? source.ModeleSaisieGrille.Code :
            PaieModel.Instance.PlanPaieModel.ModeleSaisieGrilleLigneModel.IdVariableProperty.Name == propertyName ? source.Variable.Alias :
            PaieModel.Instance.PlanPaieModel.ModeleSaisieGrilleLigneModel.IdRubriqueProperty.Name == propertyName ? source.Rubrique.Code :
            base.ConvertFK(source, propertyName);

        /// <inheritdoc/>
        protected override AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne RechercheById(AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne source)
        {
            // Target lookup by the source line's InstanceId.
            return Context.TargetMainManager.PlanPaieManager.GetModeleSaisieGrilleLigneByPK(source.InstanceId);
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne RechercheBySK(AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne source)
        {
            // Secondary lookup on the parent template id and the column order, with the source's
            // InstanceId passed as a third argument.
            return Context.TargetMainManager.PlanPaieManager.GetModeleSaisieGrilleLigneBySK(source.IdModeleSaisie, source.OrdreColonne, source.InstanceId);
        }

        /// <inheritdoc/>
        protected override void RenameSK(AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne doublon, bool sage)
        {
        }

        /// <inheritdoc/>
        protected override AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne Cree(AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne source)
        {
            // Created through New, with no extra fields set here.
            var result = New(source as PaieObject);
            return result;
        }

        /// <inheritdoc/>
        protected override IEnumerable<AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne> GetListeObjets(IPaieMainManager mainManager)
        {
            // Builds one flat list. For example, two templates with 3 and 2 lines give 5 lines, in
            // template order and then line order; a template with no lines adds nothing.
            var lignes = new List<AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne>();
            foreach (AlteTra.Model.PlanPaie.IModeleSaisieGrille modele in mainManager.PlanPaieManager.GetAllModeleSaisieGrilles())
            {
                lignes.AddRange(modele.Lignes);
            }
            // The list is filled before it is returned, so it holds the lines present at the time
            // of the call.
            return lignes;
        }
    }
}
