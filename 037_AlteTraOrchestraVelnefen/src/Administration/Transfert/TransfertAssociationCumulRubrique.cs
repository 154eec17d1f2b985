/*
 * Carries associations between a cumul and a rubrique into the target base through the
 * TransfertObjet hooks. The id pair of cumul and rubrique serves as the secondary key, while
 * Element and Sens are the only other fields copied. Objects are listed from the given manager,
 * looked up in Context.TargetMainManager, and labelled with the cumul and rubrique codes.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	internal sealed class TransfertAssociationCumulRubrique : TransfertObjet<IAssociationCumulRub>
	{
		internal TransfertAssociationCumulRubrique(TransfertContext transfertContext) : base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get { return PaieModel.Instance.PlanPaieModel.AssociationCumulRubModel; }
		}

		protected override string LibelleClasse
		{
			get { return "Association Cumul - Rubrique"; }
		}

		protected override TypeActionTransfert ActionTransfert
		{
			get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
		}

		protected override TypeActionDoublon ActionDoublon
		{
			get { return TypeActionDoublon.Delete; }
		}

		protected override string LibelleObjet(IAssociationCumulRub objet)
		{
			return objet.Cumul.Code + " - " + objet.Rubrique.Code;
		}

		protected override void Copie(IAssociationCumulRub source, IAssociationCumulRub destination)
		{
			// Non-key fields only; the ids are set separately by CopieSK.
			destination.Element = source.Element;
			destination.Sens = source.Sens;
		}

		protected override void CopieSK(IAssociationCumulRub source, IAssociationCumulRub destination)
		{
			// The same two ids that RechercheBySK searches on.
			destination.IdCumul = source.IdCumul;
			destination.IdRubrique = source.IdRubrique;
		}

		protected override string ConvertFK(IAssociationCumulRub source, string propertyName)
		{
			// Turns the cumul or rubrique id into its code; any other property name is passed to
			// the base implementation.
			if (PaieModel.Instance.PlanPaieModel.AssociationCumulRubModel.IdCumulProperty.Name == propertyName)
			{
				return source.Cumul.Code;
			}
			if (PaieModel.Instance.PlanPaieModel.AssociationCumulRubModel.IdRubriqueProperty.Name == propertyName)
			{
				return source.Rubrique.Code;
			}
			return base.ConvertFK(source, propertyName);
		}

		protected override IAssociationCumulRub RechercheById(IAssociationCumulRub source)
		{
			return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulRubByPK(source.InstanceId);
		}

		protected override IAssociationCumulRub RechercheBySK(IAssociationCumulRub source)
		{
			// Matches on the cumul and rubrique id pair.
			return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulRubBySK(source.IdCumul, source.IdRubrique);
		}

		protected override void RenameSK(IAssociationCumulRub doublon, bool sage)
		{
		}

		protected override IAssociationCumulRub Cree(IAssociationCumulRub source)
		{
			// The cast throws InvalidCastException when the source does not derive from
			// PaieObject.
			IAssociationCumulRub resultat = New((PaieObject)source);
			return resultat;
		}

		protected override IEnumerable<IAssociationCumulRub> GetListeObjets(IPaieMainManager mainManager)
		{
			List<IAssociationCumulRub> associations = new List<IAssociationCumulRub>();
			// Appends the rubrique associations of each cumul; with no cumuls, the list is empty.
			foreach (ICumul cumul in mainManager.PlanPaieManager.GetAllCumuls())
			{
				associations.AddRange(cumul.AssociationsCumulRub);
			}
			return associations;
		}
	}
}
