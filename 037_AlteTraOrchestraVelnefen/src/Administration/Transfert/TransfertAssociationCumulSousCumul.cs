/*
 * Carries associations between a cumul and a sous cumul into the target base through the
 * TransfertObjet hooks. The cumul and sous cumul ids form the secondary key, and Sens is the only
 * other field copied. Objects are listed from the given manager, looked up in
 * Context.TargetMainManager, and labelled with both codes.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	internal sealed class TransfertAssociationCumulSousCumul : TransfertObjet<IAssociationCumulSousCumul>
	{
		internal TransfertAssociationCumulSousCumul(TransfertContext transfertContext) : base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get { return PaieModel.Instance.PlanPaieModel.AssociationCumulSousCumulModel; }
		}

		protected override string LibelleClasse
		{
			get { return "Association Cumul - Sous cumul"; }
		}

		protected override TypeActionTransfert ActionTransfert
		{
			get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
		}

		protected override TypeActionDoublon ActionDoublon
		{
			get { return TypeActionDoublon.Delete; }
		}

		protected override string LibelleObjet(IAssociationCumulSousCumul objet)
		{
			return objet.Cumul.Code + " - " + objet.SousCumul.Code;
		}

		protected override void Copie(IAssociationCumulSousCumul source, IAssociationCumulSousCumul destination)
		{
			// Sens is the only non-key field carried over.
			destination.Sens = source.Sens;
		}

		protected override void CopieSK(IAssociationCumulSousCumul source, IAssociationCumulSousCumul destination)
		{
			// These ids match the two arguments of RechercheBySK.
			destination.IdCumul = source.IdCumul;
			destination.IdSousCumul = source.IdSousCumul;
		}

		protected override string ConvertFK(IAssociationCumulSousCumul source, string propertyName)
		{
			// Turns the cumul or sous cumul id into its code; other property names fall back to
			// the base implementation.
			if (PaieModel.Instance.PlanPaieModel.AssociationCumulSousCumulModel.IdCumulProperty.Name == propertyName)
			{
				return source.Cumul.Code;
			}
			if (PaieModel.Instance.PlanPaieModel.AssociationCumulSousCumulModel.IdSousCumulProperty.Name == propertyName)
			{
				return source.SousCumul.Code;
			}
			return base.ConvertFK(source, propertyName);
		}

		protected override IAssociationCumulSousCumul RechercheById(IAssociationCumulSousCumul source)
		{
			return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulSousCumulByPK(source.InstanceId);
		}

		protected override IAssociationCumulSousCumul RechercheBySK(IAssociationCumulSousCumul source)
		{
			// Matches on the cumul and sous cumul id pair.
			return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulSousCumulBySK(source.IdCumul, source.IdSousCumul);
		}

		protected override void RenameSK(IAssociationCumulSousCumul doublon, bool sage)
		{
		}

		protected override IAssociationCumulSousCumul Cree(IAssociationCumulSousCumul source)
		{
			// The cast throws InvalidCastException when the source does not derive from
			// PaieObject.
			IAssociationCumulSousCumul resultat = New((PaieObject)source);
			return resultat;
		}

		protected override IEnumerable<IAssociationCumulSousCumul> GetListeObjets(IPaieMainManager mainManager)
		{
			List<IAssociationCumulSousCumul> associations = new List<IAssociationCumulSousCumul>();
			foreach (ICumul cumul in mainManager.PlanPaieManager.GetAllCumuls())
			{
				// Reads AssociationsSousCumulCumul of each cumul; with no cumuls, the list is
				// empty.
				associations.AddRange(cumul.AssociationsSousCumulCumul);
			}
			return associations;
		}
	}
}
