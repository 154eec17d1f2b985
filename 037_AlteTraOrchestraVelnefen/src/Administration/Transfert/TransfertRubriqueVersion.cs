/*
 * Transfers pay-item values per payroll update (IRubriqueVersion), keyed by the pair IdRubrique
 * and IdMiseAJourPlanPaie. The source list is not read directly; it is assembled from the Versions
 * of every item that GetAllRubriques returns. Target lookups go through PlanPaieManager, either by
 * InstanceId or by the id pair. Copie carries amounts, rates and the sub-risk link, and ConvertFK
 * exposes the linked item's code, the sub-risk code and the update label in place of those ids.
 */
using System;
using System.Collections.Generic;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	internal sealed class TransfertRubriqueVersion : TransfertObjet<IRubriqueVersion>
	{
		internal TransfertRubriqueVersion(TransfertContext transfertContext)
			: base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get
			{
				return PaieModel.Instance.PlanPaieModel.RubriqueVersionModel;
			}
		}

		protected override string LibelleClasse
		{
			get
			{
				return "Rubrique - Plan paie";
			}
		}

		protected override TypeActionTransfert ActionTransfert
		{
			get
			{
				return TypeActionTransfert.Insert
						|
						TypeActionTransfert.Update;
			}
		}

		protected override TypeActionDoublon ActionDoublon
		{
			get
			{
				return (TypeActionDoublon.Delete);
			}
		}
		protected override string LibelleObjet(IRubriqueVersion objet)
		{
			// Both navigations are dereferenced; e.g. item code 100 under an update labelled
			// Janvier reads "100 - Janvier".
			return objet.Rubrique.Code + " - " + objet.MiseAJourPlanPaie.Libelle;
		}

		protected override void Copie(IRubriqueVersion source, IRubriqueVersion destination)
		{
			destination.Base = source.Base;
			destination.MontantPatronal = source.MontantPatronal;
			destination.MontantSalarial = source.MontantSalarial;
			destination.TauxPatronal = source.TauxPatronal;
			destination.TauxSalarial = source.TauxSalarial;
			destination.IdSousRisque = source.IdSousRisque;
		}

		protected override void CopieSK(IRubriqueVersion source, IRubriqueVersion destination)
		{
			// This id pair is the key RechercheBySK searches with, so both ids move together.
			destination.IdRubrique = source.IdRubrique;
			destination.IdMiseAJourPlanPaie = source.IdMiseAJourPlanPaie;
		}
		protected override string ConvertFK(IRubriqueVersion source, string propertyName)
		{
			if (PaieModel.Instance.PlanPaieModel.RubriqueVersionModel.IdRubriqueProperty.Name == propertyName)
				return source.Rubrique.Code;

			else if (PaieModel.Instance.PlanPaieModel.RubriqueVersionModel.IdSousRisqueProperty.Name == propertyName)
			{
				// An absent sub-risk, whether null or Guid.Empty, is reported as an empty string
				// without reading SousRisque.
				if (source.IdSousRisque != null && source.IdSousRisque != Guid.Empty)
					return source.SousRisque.Code;
				else
					return "";
			}
			else if (PaieModel.Instance.PlanPaieModel.RubriqueVersionModel.IdMiseAJourPlanPaieProperty.Name == propertyName)
				return source.MiseAJourPlanPaie.Libelle;

			else
				return base.ConvertFK(source, propertyName);
		}
		protected override IRubriqueVersion RechercheById(IRubriqueVersion source)
		{
			return (Context.TargetMainManager.PlanPaieManager.GetRubriqueVersionByPK(source.InstanceId));
		}

		protected override IRubriqueVersion RechercheBySK(IRubriqueVersion source)
		{
			return (Context.TargetMainManager.PlanPaieManager.GetRubriqueVersionBySK(source.IdRubrique, source.IdMiseAJourPlanPaie));
		}
		/// <summary>
		/// The key holds only ids, and duplicates of this type are handled by Delete, so nothing is
		/// renamed.
		/// </summary>
		protected override void RenameSK(IRubriqueVersion doublon, bool sage)
		{
			// non pertinent
		}

		protected override IRubriqueVersion Cree(IRubriqueVersion source)
		{
			IRubriqueVersion nouveau = this.New(source);
			return (nouveau);
		}
		protected override IEnumerable<IRubriqueVersion> GetListeObjets(IPaieMainManager mainManager)
		{
			// Versions are gathered item by item, so a version is added once for each item that
			// lists it, and items with no versions add nothing.
			List<IRubriqueVersion> result = new List<IRubriqueVersion>();

			foreach (IRubrique rubrique in mainManager.PlanPaieManager.GetAllRubriques())
				result.AddRange(rubrique.Versions);

			return (result);
		}
	}
}
