/*
 * Transfers version records of cumul-variable-to-sub-cumul-variable associations by filling in the
 * hooks of the generic TransfertObjet base. It gathers the records by flattening the Versions of
 * every such association from the supplied manager. A record is matched in the target by instance
 * id or by the pair of association id and start update id. The copy is split between that key pair
 * and the other fields, the end update id and Sens. Foreign keys become readable codes and update
 * labels.
 */
using System.Collections.Generic;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Velnefen.Administration.Transfert;


namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// A version belongs to one association and starts at one plan update; that pair is its
    /// business key.
    /// </summary>
    internal sealed class TransfertAssociationCumulVariableSousCumulVariableVersion : TransfertObjet<IAssociationCumulVariableSousCumulVariableVersion>
    {
        internal TransfertAssociationCumulVariableSousCumulVariableVersion( TransfertContext transfertContext )
            : base( transfertContext )
        {
        }

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.PlanPaieModel.AssociationCumulVariableSousCumulVariableVersionModel; }
        }

        protected override string LibelleClasse
        {
            get { return "AssociationCumulVariableSousCumulVariable - Plan paie"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            // Combined flags: both insert and update are permitted.
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Delete; }
        }

        protected override string LibelleObjet( IAssociationCumulVariableSousCumulVariableVersion objet )
        {
            // Example: codes CV1 and SCV2 with start update label L give "CV1 - SCV2 - L".
            return $"{objet.AssociationCumulVariableSousCumulVariable.CodeCumulVariable} - {objet.AssociationCumulVariableSousCumulVariable.CodeSousCumulVariable} - {objet.MiseAJourPlanPaieDebut.Libelle}";
        }

        protected override void Copie( IAssociationCumulVariableSousCumulVariableVersion source, IAssociationCumulVariableSousCumulVariableVersion destination )
        {
            // The end update id is treated as ordinary data, so a version's end can change across
            // transfers while its key stays the same.
            destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
            destination.Sens = source.Sens;
        }

        protected override void CopieSK( IAssociationCumulVariableSousCumulVariableVersion source, IAssociationCumulVariableSousCumulVariableVersion destination )
        {
            // These are the two ids passed to RechercheBySK; changing one method without the other
            // would break the key lookup.
            destination.IdAssociationCumulVariableSousCumulVariable = source.IdAssociationCumulVariableSousCumulVariable;
            destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
        }

        protected override string ConvertFK( IAssociationCumulVariableSousCumulVariableVersion source, string propertyName )
        {
            // Each foreign-key property of the model is tested in turn, and the first match
            // decides the text. The association key joins the two codes with a slash, e.g.
            // "CV1/SCV2", and the start and end updates are shown by their Libelle. Unmatched
            // names go to the base.
            if ( PaieModel.Instance.PlanPaieModel.AssociationCumulVariableSousCumulVariableVersionModel.IdAssociationCumulVariableSousCumulVariableProperty.Name == propertyName )
            {
                return $"{source.AssociationCumulVariableSousCumulVariable.CodeCumulVariable}/{source.AssociationCumulVariableSousCumulVariable.CodeSousCumulVariable}";
            }
            if ( PaieModel.Instance.PlanPaieModel.AssociationCumulVariableSousCumulVariableVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName )
            {
                return source.MiseAJourPlanPaieDebut.Libelle;
            }
            if ( PaieModel.Instance.PlanPaieModel.AssociationCumulVariableSousCumulVariableVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName )
            {
                return source.MiseAJourPlanPaieFin.Libelle;
            }
            return base.ConvertFK( source, propertyName );
        }

        protected override IAssociationCumulVariableSousCumulVariableVersion RechercheById( IAssociationCumulVariableSousCumulVariableVersion source )
        {
            // Searches the target manager by InstanceId only.
            return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulVariableSousCumulVariableVersionByPK( source.InstanceId );
        }

        protected override IAssociationCumulVariableSousCumulVariableVersion RechercheBySK( IAssociationCumulVariableSousCumulVariableVersion source )
        {
            return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulVariableSousCumulVariableVersionBySK( source.IdAssociationCumulVariableSousCumulVariable, source.IdMiseAJourPlanPaieDebut );
        }

        protected override void RenameSK( IAssociationCumulVariableSousCumulVariableVersion doublon, bool sage )
        {
        }

        protected override IAssociationCumulVariableSousCumulVariableVersion Cree( IAssociationCumulVariableSousCumulVariableVersion source )
        {
            // The cast throws InvalidCastException if the source is not a PaieObject at runtime.
            IAssociationCumulVariableSousCumulVariableVersion objet = New( (PaieObject)source );
            return objet;
        }

        protected override IEnumerable<IAssociationCumulVariableSousCumulVariableVersion> GetListeObjets( IPaieMainManager mainManager )
        {
            var result = new List<IAssociationCumulVariableSousCumulVariableVersion>();
            // With no associations the list is empty, and an association with no versions adds
            // nothing.
            foreach ( IAssociationCumulVariableSousCumulVariable objet in mainManager.PlanPaieManager.GetAllAssociationCumulVariableSousCumulVariables() )
            {
                result.AddRange( objet.Versions );
            }
            return result;
        }
    }
}
