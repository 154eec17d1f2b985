/*
 * Transfers the links between a cumul variable and a sub-cumul variable, supplying the generic
 * TransfertObjet base with the model, labels, allowed actions and per-type steps. The links are
 * collected from each cumul variable's AssociationsSousCumulVariableCumulVariable collection. A
 * link is matched in the target by instance id or by the pair of cumul variable id and sub-cumul
 * variable id, and only Sens is copied as ordinary data. Both foreign keys are rendered as the
 * code of the referenced cumul variable.
 */
using System.Collections.Generic;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Velnefen.Administration.Transfert;


namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// The business key is the pair (IdCumulVariable, IdSousCumulVariable), and the same pair
    /// appears in CopieSK and RechercheBySK.
    /// </summary>
    internal sealed class TransfertAssociationCumulVariableSousCumulVariable : TransfertObjet<IAssociationCumulVariableSousCumulVariable>
    {
        internal TransfertAssociationCumulVariableSousCumulVariable( TransfertContext transfertContext )
            : base( transfertContext )
        {
        }

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.PlanPaieModel.AssociationCumulVariableSousCumulVariableModel; }
        }

        protected override string LibelleClasse
        {
            get { return "Association Cumul variables - Sous cumul variables"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            // Combined flags: new links can be inserted and existing ones updated.
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Delete; }
        }

        protected override string LibelleObjet( IAssociationCumulVariableSousCumulVariable objet )
        {
            // Example: codes CV1 and SCV2 give "CV1 - SCV2".
            return $"{objet.CumulVariable.Code} - {objet.SousCumulVariable.Code}";
        }

        protected override void Copie( IAssociationCumulVariableSousCumulVariable source, IAssociationCumulVariableSousCumulVariable destination )
        {
            // Sens is the only non-key field, so it is all that Copie carries over.
            destination.Sens = source.Sens;
        }

        protected override void CopieSK( IAssociationCumulVariableSousCumulVariable source, IAssociationCumulVariableSousCumulVariable destination )
        {
            // This must set exactly the ids that RechercheBySK searches on, or a copied record
            // would not be found again by its key.
            destination.IdCumulVariable = source.IdCumulVariable;
            destination.IdSousCumulVariable = source.IdSousCumulVariable;
        }

        protected override string ConvertFK( IAssociationCumulVariableSousCumulVariable source, string propertyName )
        {
            // Each branch checks one foreign-key property name from the model; any unmatched name
            // is handled by the base.
            if ( PaieModel.Instance.PlanPaieModel.AssociationCumulVariableSousCumulVariableModel.IdCumulVariableProperty.Name == propertyName )
            {
                return source.CumulVariable.Code;
            }
            if ( PaieModel.Instance.PlanPaieModel.AssociationCumulVariableSousCumulVariableModel.IdSousCumulVariableProperty.Name == propertyName )
            {
                return source.SousCumulVariable.Code;
            }
            return base.ConvertFK( source, propertyName );
        }

        protected override IAssociationCumulVariableSousCumulVariable RechercheById( IAssociationCumulVariableSousCumulVariable source )
        {
            // Searches the target manager by the source's InstanceId.
            return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulVariableSousCumulVariableByPK( source.InstanceId );
        }

        protected override IAssociationCumulVariableSousCumulVariable RechercheBySK( IAssociationCumulVariableSousCumulVariable source )
        {
            return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulVariableSousCumulVariableBySK( source.IdCumulVariable, source.IdSousCumulVariable );
        }

        protected override void RenameSK( IAssociationCumulVariableSousCumulVariable doublon, bool sage )
        {
        }

        protected override IAssociationCumulVariableSousCumulVariable Cree( IAssociationCumulVariableSousCumulVariable source )
        {
            // The cast throws InvalidCastException if the source is not a PaieObject at runtime.
            IAssociationCumulVariableSousCumulVariable objet = New( (PaieObject)source );
            return objet;
        }

        protected override IEnumerable<IAssociationCumulVariableSousCumulVariable> GetListeObjets( IPaieMainManager mainManager )
        {
            var result = new List<IAssociationCumulVariableSousCumulVariable>();
            // The collection is read from the cumul-variable side; a cumul variable with no links
            // adds nothing, and with no cumul variables the list is empty.
            foreach ( ICumulVariable objet in mainManager.PlanPaieManager.GetAllCumulVariables() )
            {
                result.AddRange( objet.AssociationsSousCumulVariableCumulVariable );
            }
            return result;
        }
    }
}
