/*
 * Transfers version records of cumul-variable-to-variable associations by filling in the generic
 * TransfertObjet base. The records are collected by flattening each association's Versions. A
 * record is found in the target by instance id or by the pair of association id and start update
 * id. The key pair is copied by CopieSK, and the end update id and Sens are copied by Copie.
 * Foreign keys are rendered as codes and update labels for this type.
 */
using System.Collections.Generic;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Velnefen.Administration.Transfert;


namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// A version is keyed by its parent association and its start update.
    /// </summary>
    internal sealed class TransfertAssociationCumulVariableVersion : TransfertObjet<IAssociationCumulVariableVersion>
    {
        internal TransfertAssociationCumulVariableVersion( TransfertContext transfertContext )
            : base( transfertContext )
        {
        }

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.PlanPaieModel.AssociationCumulVariableVersionModel; }
        }

        protected override string LibelleClasse
        {
            get { return "AssociationCumulVariable - Plan paie"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            // Combined flags: both inserting and updating are allowed.
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Delete; }
        }

        protected override string LibelleObjet( IAssociationCumulVariableVersion objet )
        {
            // The variable code comes first here, e.g. variable V1, cumul variable CV1 and label L
            // give "V1 - CV1 - L".
            return $"{objet.AssociationCumulVariable.CodeVariable} - {objet.AssociationCumulVariable.CodeCumulVariable} - {objet.MiseAJourPlanPaieDebut.Libelle}";
        }

        protected override void Copie( IAssociationCumulVariableVersion source, IAssociationCumulVariableVersion destination )
        {
            // The end update id is not part of the key, so it is refreshed like any other data
            // field.
            destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
            destination.Sens = source.Sens;
        }

        protected override void CopieSK( IAssociationCumulVariableVersion source, IAssociationCumulVariableVersion destination )
        {
            // These are the same two ids that RechercheBySK uses, so the two methods must change
            // together.
            destination.IdAssociationCumulVariable = source.IdAssociationCumulVariable;
            destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
        }

        protected override string ConvertFK( IAssociationCumulVariableVersion source, string propertyName )
        {
            // The parts are ordered the other way from LibelleObjet: cumul variable code, then
            // variable code, joined by a slash, e.g. "CV1/V1". Start and end update keys are shown
            // by their Libelle, and other names go to the base.
            if ( PaieModel.Instance.PlanPaieModel.AssociationCumulVariableVersionModel.IdAssociationCumulVariableProperty.Name == propertyName )
            {
                return $"{source.AssociationCumulVariable.CodeCumulVariable}/{source.AssociationCumulVariable.CodeVariable}";
            }
            if ( PaieModel.Instance.PlanPaieModel.AssociationCumulVariableVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName )
            {
                return source.MiseAJourPlanPaieDebut.Libelle;
            }
            if ( PaieModel.Instance.PlanPaieModel.AssociationCumulVariableVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName )
            {
                return source.MiseAJourPlanPaieFin.Libelle;
            }
            return base.ConvertFK( source, propertyName );
        }

        protected override IAssociationCumulVariableVersion RechercheById( IAssociationCumulVariableVersion source )
        {
            // Searches the target manager by the source's InstanceId.
            return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulVariableVersionByPK( source.InstanceId );
        }

        protected override IAssociationCumulVariableVersion RechercheBySK( IAssociationCumulVariableVersion source )
        {
            return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulVariableVersionBySK( source.IdAssociationCumulVariable, source.IdMiseAJourPlanPaieDebut );
        }

        protected override void RenameSK( IAssociationCumulVariableVersion doublon, bool sage )
        {
        }

        protected override IAssociationCumulVariableVersion Cree( IAssociationCumulVariableVersion source )
        {
            // The cast throws InvalidCastException if the source is not a PaieObject at runtime.
            IAssociationCumulVariableVersion objet = New( (PaieObject)source );
            return objet;
        }

        protected override IEnumerable<IAssociationCumulVariableVersion> GetListeObjets( IPaieMainManager mainManager )
        {
            var result = new List<IAssociationCumulVariableVersion>();
            // If there are no associations, the list is empty.
            foreach ( IAssociationCumulVariable objet in mainManager.PlanPaieManager.GetAllAssociationCumulVariables() )
            {
                result.AddRange( objet.Versions );
            }
            return result;
        }
    }
}
