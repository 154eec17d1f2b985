/*
 * Transfers the links between an accounting entry and a cumul, using the accounting model instead
 * of the payroll plan. The class supplies the generic TransfertObjet base with this type's model,
 * labels, actions and steps. The links are collected from each entry's AssociationsEcritureCumul.
 * A link is matched in the target by instance id or by the pair of entry id and cumul id, and
 * Ajout is its only non-key field.
 */
using System.Collections.Generic;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Velnefen.Administration.Transfert;


namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// The business key is the pair (IdEcriture, IdCumul), and CopieSK and RechercheBySK both use
    /// it.
    /// </summary>
    internal sealed class TransfertAssociationEcritureCumul : TransfertObjet<IAssociationEcritureCumul>
    {
        internal TransfertAssociationEcritureCumul( TransfertContext transfertContext )
            : base( transfertContext )
        {
        }

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.ComptabiliteModel.AssociationEcritureCumulModel; }
        }

        protected override string LibelleClasse
        {
            get { return "AssociationEcritureCumul"; }
        }

        protected override TypeActionTransfert ActionTransfert
        {
            // Only Insert is set; the payroll-plan association transfers above also allow Update.
            get { return TypeActionTransfert.Insert; }
        }
        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Delete; }
        }

        protected override string LibelleObjet( IAssociationEcritureCumul objet )
        {
            // Only the cumul code is shown, so links from different entries to the same cumul get
            // the same label.
            return objet.CodeCumul;
        }

        protected override void Copie( IAssociationEcritureCumul source, IAssociationEcritureCumul destination )
        {
            // Ajout is the only field copied outside the key pair.
            destination.Ajout = source.Ajout;
        }

        protected override void CopieSK( IAssociationEcritureCumul source, IAssociationEcritureCumul destination )
        {
            // This sets exactly the ids that RechercheBySK looks up.
            destination.IdEcriture = source.IdEcriture;
            destination.IdCumul = source.IdCumul;
        }

        protected override string ConvertFK( IAssociationEcritureCumul source, string propertyName )
        {
            if ( PaieModel.Instance.ComptabiliteModel.AssociationEcritureCumulModel.IdEcritureProperty.Name == propertyName )
            {
                // The entry is shown by its Numero converted to text; the cumul is shown by its
                // Code.
                return source.Ecriture.Numero.ToString();
            }
            if ( PaieModel.Instance.ComptabiliteModel.AssociationEcritureCumulModel.IdCumulProperty.Name == propertyName )
            {
                return source.Cumul.Code;
            }
            return base.ConvertFK( source, propertyName );
        }

        protected override IAssociationEcritureCumul RechercheById( IAssociationEcritureCumul source )
        {
            // Searches the target's accounting manager by InstanceId.
            return Context.TargetMainManager.ComptabiliteManager.GetAssociationEcritureCumulByPK( source.InstanceId );
        }

        protected override IAssociationEcritureCumul RechercheBySK( IAssociationEcritureCumul source )
        {
            return Context.TargetMainManager.ComptabiliteManager.GetAssociationEcritureCumulBySK( source.IdEcriture, source.IdCumul );
        }

        protected override void RenameSK( IAssociationEcritureCumul doublon, bool sage )
        {
        }

        protected override IAssociationEcritureCumul Cree( IAssociationEcritureCumul source )
        {
            // The cast throws InvalidCastException if the source is not a PaieObject at runtime.
            IAssociationEcritureCumul objet = New( (PaieObject)source );
            return objet;
        }

        protected override IEnumerable<IAssociationEcritureCumul> GetListeObjets( IPaieMainManager mainManager )
        {
            var result = new List<IAssociationEcritureCumul>();
            // If there are no entries the list is empty, and an entry with no links adds nothing.
            foreach ( IEcriture objet in mainManager.ComptabiliteManager.GetAllEcritures() )
            {
                result.AddRange( objet.AssociationsEcritureCumul );
            }
            return result;
        }
    }
}
