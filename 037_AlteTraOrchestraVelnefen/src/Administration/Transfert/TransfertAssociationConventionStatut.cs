/*
 * Carries associations between a convention collective and a statut conventionnel into the target
 * base through the TransfertObjet hooks. Such an association holds nothing but its two ids, so
 * only CopieSK copies data and Copie is left empty. Objects are listed from the given manager,
 * looked up in Context.TargetMainManager by primary key or by the id pair, and labelled with the
 * codes of both ends.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	internal sealed class TransfertAssociationConventionStatut : TransfertObjet<IAssociationConventionStatut>
	{
		internal TransfertAssociationConventionStatut(TransfertContext transfertContext) : base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get { return PaieModel.Instance.InfosGlobalesModel.AssociationConventionStatutModel; }
		}

		protected override string LibelleClasse
		{
			get { return "Association Convention - Statut"; }
		}

		protected override TypeActionTransfert ActionTransfert
		{
			get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
		}

		protected override TypeActionDoublon ActionDoublon
		{
			get { return TypeActionDoublon.Delete; }
		}

		protected override string LibelleObjet(IAssociationConventionStatut objet)
		{
			return objet.ConventionCollective.Code + " - " + objet.StatutConventionnel.Code;
		}

		/// <summary>
		/// Nothing is copied: the association has no field beyond the two ids handled by CopieSK.
		/// </summary>
		protected override void Copie(IAssociationConventionStatut source, IAssociationConventionStatut destination)
		{
		}

		protected override void CopieSK(IAssociationConventionStatut source, IAssociationConventionStatut destination)
		{
			// These two ids are the key RechercheBySK searches on, so after copying them the
			// association can be found again in the target.
			destination.IdConventionCollective = source.IdConventionCollective;
			destination.IdStatutConventionnel = source.IdStatutConventionnel;
		}

		protected override string ConvertFK(IAssociationConventionStatut source, string propertyName)
		{
			// Renders the convention or statut id as the referenced object's code; other property
			// names go to the base implementation.
			if (PaieModel.Instance.InfosGlobalesModel.AssociationConventionStatutModel.IdConventionCollectiveProperty.Name == propertyName)
			{
				return source.ConventionCollective.Code;
			}
			if (PaieModel.Instance.InfosGlobalesModel.AssociationConventionStatutModel.IdStatutConventionnelProperty.Name == propertyName)
			{
				return source.StatutConventionnel.Code;
			}
			return base.ConvertFK(source, propertyName);
		}

		protected override IAssociationConventionStatut RechercheById(IAssociationConventionStatut source)
		{
			return Context.TargetMainManager.InfosGlobalesManager.GetAssociationConventionStatutByPK(source.InstanceId);
		}

		protected override IAssociationConventionStatut RechercheBySK(IAssociationConventionStatut source)
		{
			// Matches by the convention and statut id pair, so at most the one association linking
			// that pair is expected.
			return Context.TargetMainManager.InfosGlobalesManager.GetAssociationConventionStatutBySK(source.IdConventionCollective, source.IdStatutConventionnel);
		}

		/// <summary>
		/// Empty, so a duplicate keeps its key and the sage flag is not used.
		/// </summary>
		protected override void RenameSK(IAssociationConventionStatut doublon, bool sage)
		{
		}

		protected override IAssociationConventionStatut Cree(IAssociationConventionStatut source)
		{
			// The cast throws InvalidCastException when the source does not derive from
			// PaieObject.
			IAssociationConventionStatut resultat = New((PaieObject)source);
			return resultat;
		}

		protected override IEnumerable<IAssociationConventionStatut> GetListeObjets(IPaieMainManager mainManager)
		{
			List<IAssociationConventionStatut> associations = new List<IAssociationConventionStatut>();
			// Collects the statut associations of each convention collective; with no conventions,
			// an empty list is returned.
			foreach (IConventionCollective conventionCollective in mainManager.InfosGlobalesManager.GetAllConventionsCollectives())
			{
				associations.AddRange(conventionCollective.AssociationsConventionStatut);
			}
			return associations;
		}
	}
}
