/*
 * Transfers version records of cumul-to-sub-cumul associations by supplying the generic
 * TransfertObjet base with this type's model, labels, allowed actions and per-type steps. The
 * records are collected by flattening the Versions of every association. A record is found in the
 * target either by instance id or by the pair of association id and start update id. Copying is
 * split between the key pair and the remaining fields, and foreign keys are turned into readable
 * codes and labels.
 */
using System.Collections.Generic;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Velnefen.Administration.Transfert;


namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    /// <summary>
    /// A version is identified by its parent association and the update where it starts; the end
    /// update and Sens are plain data copied by Copie.
    /// </summary>
    internal sealed class TransfertAssociationCumulSousCumulVersion : TransfertObjet<IAssociationCumulSousCumulVersion>
    {
        internal TransfertAssociationCumulSousCumulVersion( TransfertContext transfertContext )
            : base( transfertContext )
        {
        }

        protected override PaieTransactableModel Model
        {
            get { return PaieModel.Instance.PlanPaieModel.AssociationCumulSousCumulVersionModel; }
        }

        protected override string LibelleClasse
        {
            get { return "AssociationCumulSousCumul - Plan paie"; }
        }

        /// <summary>
        /// The flags are combined bitwise, so both inserting and updating are allowed for this
        /// type.
        /// </summary>
        protected override TypeActionTransfert ActionTransfert
        {
            get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
        }

        protected override TypeActionDoublon ActionDoublon
        {
            get { return TypeActionDoublon.Delete; }
        }

        protected override string LibelleObjet( IAssociationCumulSousCumulVersion objet )
        {
            // Joins the parent's cumul and sub-cumul codes with the start update label, e.g. C1,
            // S2 and label L give "C1 - S2 - L".
            return $"{objet.AssociationCumulSousCumul.CodeCumul} - {objet.AssociationCumulSousCumul.CodeSousCumul} - {objet.MiseAJourPlanPaieDebut.Libelle}";
        }

        /// <summary>
        /// Copies only the fields outside the secondary key; the key pair is set by CopieSK.
        /// </summary>
        protected override void Copie( IAssociationCumulSousCumulVersion source, IAssociationCumulSousCumulVersion destination )
        {
            destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
            destination.Sens = source.Sens;
        }

        /// <summary>
        /// These two fields are exactly the ones RechercheBySK searches on, so the two methods must
        /// stay in step.
        /// </summary>
        protected override void CopieSK( IAssociationCumulSousCumulVersion source, IAssociationCumulSousCumulVersion destination )
        {
            destination.IdAssociationCumulSousCumul = source.IdAssociationCumulSousCumul;
            destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
        }

        protected override string ConvertFK( IAssociationCumulSousCumulVersion source, string propertyName )
        {
            // Compares the name with each foreign-key property of the model in turn, and any other
            // name falls through to the base. The association key uses a slash, e.g. "C1/S2",
            // unlike the " - " separator in LibelleObjet.
            if ( PaieModel.Instance.PlanPaieModel.AssociationCumulSousCumulVersionModel.IdAssociationCumulSousCumulProperty.Name == propertyName )
            {
                return $"{source.AssociationCumulSousCumul.CodeCumul}/{source.AssociationCumulSousCumul.CodeSousCumul}";
            }
            if ( PaieModel.Instance.PlanPaieModel.AssociationCumulSousCumulVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName )
            {
                return source.MiseAJourPlanPaieDebut.Libelle;
            }
            if ( PaieModel.Instance.PlanPaieModel.AssociationCumulSousCumulVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName )
            {
                return source.MiseAJourPlanPaieFin.Libelle;
            }
            return base.ConvertFK( source, propertyName );
        }

        protected override IAssociationCumulSousCumulVersion RechercheById( IAssociationCumulSousCumulVersion source )
        {
            // Searches the target manager by the source's InstanceId, not by its business key.
            return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulSousCumulVersionByPK( source.InstanceId );
        }

        protected override IAssociationCumulSousCumulVersion RechercheBySK( IAssociationCumulSousCumulVersion source )
        {
            return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulSousCumulVersionBySK( source.IdAssociationCumulSousCumul, source.IdMiseAJourPlanPaieDebut );
        }

        protected override void RenameSK( IAssociationCumulSousCumulVersion doublon, bool sage )
        {
        }

        protected override IAssociationCumulSousCumulVersion Cree( IAssociationCumulSousCumulVersion source )
        {
            // The cast throws InvalidCastException if the source is not a PaieObject at runtime.
            IAssociationCumulSousCumulVersion objet = New( (PaieObject)source );
            return objet;
        }

        protected override IEnumerable<IAssociationCumulSousCumulVersion> GetListeObjets( IPaieMainManager mainManager )
        {
            var result = new List<IAssociationCumulSousCumulVersion>();
            // If there are no associations, the list is empty; an association with no versions
            // adds nothing.
            foreach ( IAssociationCumulSousCumul objet in mainManager.PlanPaieManager.GetAllAssociationCumulSousCumuls() )
            {
                result.AddRange( objet.Versions );
            }
            return result;
        }
    }
}
