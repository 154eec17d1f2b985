/*
 * Carries the versions of cumul-rubrique associations into the target base through the
 * TransfertObjet hooks. A version is keyed by its parent association and the plan paie update
 * where it begins; the end update is copied as an ordinary field. Versions are gathered from every
 * association of the given manager and looked up in Context.TargetMainManager.
 */
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	internal sealed class TransfertAssociationCumulRubriqueVersion : TransfertObjet<IAssociationCumulRubVersion>
	{
		internal TransfertAssociationCumulRubriqueVersion(TransfertContext transfertContext) : base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get { return PaieModel.Instance.PlanPaieModel.AssociationCumulRubVersionModel; }
		}

		protected override string LibelleClasse
		{
			get { return "AssociationCumulRubrique - Plan paie"; }
		}

		protected override TypeActionTransfert ActionTransfert
		{
			get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
		}

		protected override TypeActionDoublon ActionDoublon
		{
			get { return TypeActionDoublon.Delete; }
		}

		protected override string LibelleObjet(IAssociationCumulRubVersion objet)
		{
			// Example: cumul "C1", rubrique "R2" and a starting update labelled "M1" give "C1 - R2
			// - M1".
			return objet.AssociationCumulRub.CodeCumul + " - " + objet.AssociationCumulRub.CodeRubrique + " - " + objet.MiseAJourPlanPaieDebut.Libelle;
		}

		protected override void Copie(IAssociationCumulRubVersion source, IAssociationCumulRubVersion destination)
		{
			destination.Element = source.Element;
			// The end update id is a plain field, not part of the key, so a version whose end
			// changes is updated rather than duplicated.
			destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
			destination.Sens = source.Sens;
		}

		protected override void CopieSK(IAssociationCumulRubVersion source, IAssociationCumulRubVersion destination)
		{
			destination.IdAssociationCumulRub = source.IdAssociationCumulRub;
			// Parent association and starting update: the pair that RechercheBySK searches on.
			destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
		}

		protected override string ConvertFK(IAssociationCumulRubVersion source, string propertyName)
		{
			if (PaieModel.Instance.PlanPaieModel.AssociationCumulRubVersionModel.IdAssociationCumulRubProperty.Name == propertyName)
			{
				// The parent association has no single code, so both codes are joined with "/",
				// for example "C1/R2".
				return source.AssociationCumulRub.CodeCumul + "/" + source.AssociationCumulRub.CodeRubrique;
			}
			if (PaieModel.Instance.PlanPaieModel.AssociationCumulRubVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
			{
				return source.MiseAJourPlanPaieDebut.Libelle;
			}
			// Only this association type maps three id properties, including the end update, which
			// is rendered by its Libelle.
			if (PaieModel.Instance.PlanPaieModel.AssociationCumulRubVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
			{
				return source.MiseAJourPlanPaieFin.Libelle;
			}
			return base.ConvertFK(source, propertyName);
		}

		protected override IAssociationCumulRubVersion RechercheById(IAssociationCumulRubVersion source)
		{
			return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulRubVersionByPK(source.InstanceId);
		}

		protected override IAssociationCumulRubVersion RechercheBySK(IAssociationCumulRubVersion source)
		{
			// Matches on the parent association id and the starting update id.
			return Context.TargetMainManager.PlanPaieManager.GetAssociationCumulRubVersionBySK(source.IdAssociationCumulRub, source.IdMiseAJourPlanPaieDebut);
		}

		protected override void RenameSK(IAssociationCumulRubVersion doublon, bool sage)
		{
		}

		protected override IAssociationCumulRubVersion Cree(IAssociationCumulRubVersion source)
		{
			// The cast throws InvalidCastException when the source does not derive from
			// PaieObject.
			IAssociationCumulRubVersion resultat = New((PaieObject)source);
			return resultat;
		}

		protected override IEnumerable<IAssociationCumulRubVersion> GetListeObjets(IPaieMainManager mainManager)
		{
			List<IAssociationCumulRubVersion> associations = new List<IAssociationCumulRubVersion>();
			// Goes through every cumul-rubrique association and appends its Versions; with none,
			// an empty list is returned.
			foreach (IAssociationCumulRub associationCumulRub in mainManager.PlanPaieManager.GetAllAssociationCumulRubs())
			{
				associations.AddRange(associationCumulRub.Versions);
			}
			return associations;
		}
	}
}
