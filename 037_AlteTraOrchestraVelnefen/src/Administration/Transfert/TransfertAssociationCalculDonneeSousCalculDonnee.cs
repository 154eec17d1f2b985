/*
 * Carries associations between a calcul donnee and a sous calcul donnee into the target base by
 * filling in the TransfertObjet hooks. GetListeObjets gathers the associations from whichever
 * manager it is given, while RechercheById and RechercheBySK search only in
 * Context.TargetMainManager. Copie and CopieSK split the fields in two: CopieSK handles the two
 * ids that RechercheBySK uses as the secondary key, and Copie handles the remaining attributes.
 * ConvertFK and LibelleObjet turn ids into readable codes for messages.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	internal sealed class TransfertAssociationCalculDonneeSousCalculDonnee : TransfertObjet<IAssociationCalculDonneeSousCalculDonnee>
	{
		internal TransfertAssociationCalculDonneeSousCalculDonnee(TransfertContext transfertContext) : base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get { return PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeSousCalculDonneeModel; }
		}

		protected override string LibelleClasse
		{
			get { return "Association CalculDonnee - SousCalculDonnee"; }
		}

		protected override TypeActionTransfert ActionTransfert
		{
			// The two flags are combined with a bitwise OR, so both inserting missing associations
			// and updating existing ones are allowed.
			get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
		}

		protected override TypeActionDoublon ActionDoublon
		{
			get { return TypeActionDoublon.Delete; }
		}

		protected override string LibelleObjet(IAssociationCalculDonneeSousCalculDonnee objet)
		{
			// Joins both codes with " - ", so codes "A" and "B" give "A - B"; CalculDonnee and
			// SousCalculDonnee must both be non-null or this throws.
			return objet.CalculDonnee.Code + " - " + objet.SousCalculDonnee.Code;
		}

		protected override void Copie(IAssociationCalculDonneeSousCalculDonnee source, IAssociationCalculDonneeSousCalculDonnee destination)
		{
			destination.Nature = source.Nature;
			destination.Sens = source.Sens;
			destination.Unite = source.Unite;
			destination.NatureParentPaie = source.NatureParentPaie;
		}

		protected override void CopieSK(IAssociationCalculDonneeSousCalculDonnee source, IAssociationCalculDonneeSousCalculDonnee destination)
		{
			// Copies exactly the two ids that RechercheBySK passes, so a copy built from these
			// keys can be found again by that lookup.
			destination.IdCalculDonnee = source.IdCalculDonnee;
			destination.IdSousCalculDonnee = source.IdSousCalculDonnee;
		}

		protected override string ConvertFK(IAssociationCalculDonneeSousCalculDonnee source, string propertyName)
		{
			// Each known id property is rendered as the code of the object it points to; any other
			// property name falls through to the base implementation.
			if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeSousCalculDonneeModel.IdCalculDonneeProperty.Name == propertyName)
			{
				return source.CalculDonnee.Code;
			}
			if (PaieModel.Instance.DeclarationsModel.AssociationCalculDonneeSousCalculDonneeModel.IdSousCalculDonneeProperty.Name == propertyName)
			{
				return source.SousCalculDonnee.Code;
			}
			return base.ConvertFK(source, propertyName);
		}

		protected override IAssociationCalculDonneeSousCalculDonnee RechercheById(IAssociationCalculDonneeSousCalculDonnee source)
		{
			return Context.TargetMainManager.DeclarationsManager.GetAssociationCalculDonneeSousCalculDonneeByPK(source.InstanceId);
		}

		protected override IAssociationCalculDonneeSousCalculDonnee RechercheBySK(IAssociationCalculDonneeSousCalculDonnee source)
		{
			return Context.TargetMainManager.DeclarationsManager.GetAssociationCalculDonneeSousCalculDonneeBySK(source.IdCalculDonnee, source.IdSousCalculDonnee);
		}

		/// <summary>
		/// Does nothing, so a duplicate keeps its key and the sage flag is ignored.
		/// </summary>
		protected override void RenameSK(IAssociationCalculDonneeSousCalculDonnee doublon, bool sage)
		{
		}

		protected override IAssociationCalculDonneeSousCalculDonnee Cree(IAssociationCalculDonneeSousCalculDonnee source)
		{
			// The cast throws InvalidCastException when the source does not derive from
			// PaieObject.
			IAssociationCalculDonneeSousCalculDonnee resultat = New((PaieObject)source);
			return resultat;
		}

		protected override IEnumerable<IAssociationCalculDonneeSousCalculDonnee> GetListeObjets(IPaieMainManager mainManager)
		{
			List<IAssociationCalculDonneeSousCalculDonnee> associations = new List<IAssociationCalculDonneeSousCalculDonnee>();
			// Appends the associations of each calcul donnee in turn; with no calcul donnee the
			// result is an empty list, not null.
			foreach (ICalculDonnee calculDonnee in mainManager.DeclarationsManager.GetAllCalculDonnees())
			{
				associations.AddRange(calculDonnee.AssociationsCalculDonneeSousCalculDonnee);
			}
			return associations;
		}
	}
}
