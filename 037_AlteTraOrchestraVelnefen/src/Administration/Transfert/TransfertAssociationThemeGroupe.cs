/*
 * Adapts the generic TransfertObjet transfer to associations between a theme and a group by
 * overriding its hooks. These hooks supply the model and the label, the allowed actions, and what
 * to copy as values and as key. They also turn foreign keys into readable codes, find a target
 * object by instance id or by its theme and group id pair, and build the source list. Priorite is
 * the only value copied. The two ids form the key.
 */
namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    using System.Collections.Generic;

    using AlteTra.Velnefen.Main;
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;

    internal sealed class TransfertAssociationThemeGroupe : TransfertObjet<IAssociationThemeGroupe>
    {
        internal TransfertAssociationThemeGroupe(TransfertContext transfertContext)
            : base(transfertContext)
        {
        }

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.PlanPaieModel.AssociationThemeGroupeModel; }
        }

        protected override string LibelleClasse
        {
            get { return "Association Thème - Groupe"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            // Duplicates get the Delete action, and RenameSK below has an empty body for this
            // type.
            get { return TypeActionDoublon.Delete; }
        }

        protected override string LibelleObjet(IAssociationThemeGroupe objet)
        {
            // Both Theme and Groupe must be loaded, or this throws a NullReferenceException.
            // Example: theme code T1 and group code G2 give "T1 - G2".
            return objet.Theme.Code + " - " + objet.Groupe.Code;
        }

        protected override void Copie(IAssociationThemeGroupe source, IAssociationThemeGroupe destination)
        {
            destination.Priorite = source.Priorite;
        }

        protected override void CopieSK(IAssociationThemeGroupe source, IAssociationThemeGroupe destination)
        {
            destination.IdThemeVariable = source.IdThemeVariable;
            destination.IdGroupeVariable = source.IdGroupeVariable;
        }

        protected override string ConvertFK(IAssociationThemeGroupe source, string propertyName)
        {
            // The two id properties become the codes of the linked theme and group. The property
            // name must match exactly. Any other name goes to the base conversion.
            if (PaieModel.Instance.PlanPaieModel.AssociationThemeGroupeModel.IdThemeVariableProperty.Name == propertyName)
                return source.Theme.Code;
            if (PaieModel.Instance.PlanPaieModel.AssociationThemeGroupeModel.IdGroupeVariableProperty.Name == propertyName)
                return source.Groupe.Code;

            return base.ConvertFK(source, propertyName);
        }

        protected override IAssociationThemeGroupe RechercheById(IAssociationThemeGroupe source)
        {
            return Context.TargetMainManager.PlanPaieManager.GetAssociationThemeGroupeByPK(source.InstanceId);
        }

        protected override IAssociationThemeGroupe RechercheBySK(IAssociationThemeGroupe source)
        {
            // The lookup uses the same id pair that CopieSK copies, so the two must change
            // together if the key changes.
            return Context.TargetMainManager.PlanPaieManager.GetAssociationThemeGroupeBySK(source.IdThemeVariable, source.IdGroupeVariable);
        }

        protected override void RenameSK(IAssociationThemeGroupe doublon, bool sage)
        {
        }

        protected override IAssociationThemeGroupe Cree(IAssociationThemeGroupe source)
        {
            // The cast throws InvalidCastException if the source is not a PaieObject.
            IAssociationThemeGroupe cree = New((PaieObject)source);

            return cree;
        }

        protected override IEnumerable<IAssociationThemeGroupe> GetListeObjets(IPaieMainManager mainManager)
        {
            List<IAssociationThemeGroupe> liste = new List<IAssociationThemeGroupe>();

            // Associations are collected through each theme variable rather than asked for
            // directly. An association not reachable from any theme is left out, and a theme with
            // several associations adds all of them.
            foreach (IThemeVariable var in mainManager.PlanPaieManager.GetAllThemeVariables())
                liste.AddRange(var.AssociationsThemeGroupe);

            return liste;
        }
    }
}
