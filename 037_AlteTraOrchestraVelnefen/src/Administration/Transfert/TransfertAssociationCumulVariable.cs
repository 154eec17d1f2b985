/*
 * Transfers the links between a cumul variable and a variable by filling in the hooks of the
 * generic TransfertObjet base for this payroll-plan type. The links are gathered from each cumul
 * variable's AssociationsCumulVariable. A link is looked up in the target by instance id or by the
 * pair of cumul variable id and variable id, and Sens is its only non-key field. Foreign keys are
 * rendered as the cumul variable's code and the variable's alias.
 */
using System.Collections.Generic;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Velnefen.Administration.Transfert;


namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal sealed class TransfertAssociationCumulVariable : TransfertObjet<IAssociationCumulVariable>
    {
        internal TransfertAssociationCumulVariable( TransfertContext transfertContext )
            : base( transfertContext )
        {
        }

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.PlanPaieModel.AssociationCumulVariableModel; }
        }

        protected override string LibelleClasse
        {
            get { return "Association Cumul variables - Variable"; }
        }

        /// <summary>
        /// Combined flags: both inserting and updating are allowed.
        /// </summary>
        protected override TypeActionTransfert ActionTransfert
        {
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Delete; }
        }

        protected override string LibelleObjet( IAssociationCumulVariable objet )
        {
            // Example: cumul variable code CV1 and variable alias A gives "CV1 - A".
            return $"{objet.CumulVariable.Code} - {objet.Variable.Alias}";
        }

        protected override void Copie( IAssociationCumulVariable source, IAssociationCumulVariable destination )
        {
            // Sens is the only field copied outside the key pair.
            destination.Sens = source.Sens;
        }

        /// <summary>
        /// This sets the same two ids that RechercheBySK uses as the business key, so the two
        /// methods must change together.
        /// </summary>
        protected override void CopieSK( IAssociationCumulVariable source, IAssociationCumulVariable destination )
        {
            destination.IdCumulVariable = source.IdCumulVariable;
            destination.IdVariable = source.IdVariable;
        }

        protected override string ConvertFK( IAssociationCumulVariable source, string propertyName )
        {
            // The variable side is shown by its Alias rather than a code; names not matched here
            // go to the base implementation.
            if ( PaieModel.Instance.PlanPaieModel.AssociationCumulVariableModel.IdCumulVariableProperty.Name == propertyName )
            {
                return source.CumulVariable.Code;
            }
            if ( PaieModel.Instance.PlanPaieModel.AssociationCumulVariableModel.IdVariableProperty.Name == propertyName )
            {
                return source.Variable.Alias;
            }
            return base.ConvertFK( source, propertyName );
        }

        protected override IAssociationCumulVariable RechercheById( IAssociationCumulVariable source )
        {
            // Searches the target manager by the source's InstanceId.
            return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulVariableByPK( source.InstanceId );
        }

        protected override IAssociationCumulVariable RechercheBySK( IAssociationCumulVariable source )
        {
            return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulVariableBySK( source.IdCumulVariable, source.IdVariable );
        }

        protected override void RenameSK( IAssociationCumulVariable doublon, bool sage )
        {
        }

        protected override IAssociationCumulVariable Cree( IAssociationCumulVariable source )
        {
            // The cast throws InvalidCastException if the source is not a PaieObject at runtime.
            IAssociationCumulVariable objet = New( (PaieObject)source );
            return objet;
        }

        protected override IEnumerable<IAssociationCumulVariable> GetListeObjets( IPaieMainManager mainManager )
        {
            var result = new List<IAssociationCumulVariable>();
            // If no cumul variables exist, the result is an empty list.
            foreach ( ICumulVariable objet in mainManager.PlanPaieManager.GetAllCumulVariables() )
            {
                result.AddRange( objet.AssociationsCumulVariable );
            }
            return result;
        }
    }
}
