/*
 * Transfers counter versions (ICompteurVersion), each of which ties a counter to a payroll-plan
 * update, into the target base through the TransfertObjet hooks. A version has no code of its own:
 * its secondary key is the pair IdCompteur plus IdMiseAJourPlanPaie, set by CopieSK and used by
 * RechercheBySK. Duplicates are deleted rather than renamed, which is why RenameSK does nothing.
 * There is no direct version list, so GetListeObjets gathers versions from every counter.
 */
namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	using System.Collections.Generic;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;
	using AlteTra.Velnefen.Main;
	using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
	using AlteTra.Orchestra.Model;
	using AlteTra.Orchestra.Model.Administration;

	internal sealed class TransfertCompteurVersion : TransfertObjet<ICompteurVersion>
	{
		internal TransfertCompteurVersion(TransfertContext transfertContext)
			: base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get
			{
				return PaieModel.Instance.PlanPaieModel.CompteurVersionModel;
			}
		}

		protected override string LibelleClasse
		{
			get
			{
				return "Compteur - Plan paie";
			}
		}

		protected override TypeActionTransfert ActionTransfert
		{
			get
			{
				return TypeActionTransfert.Insert | TypeActionTransfert.Update;
			}
		}

		protected override TypeActionDoublon ActionDoublon
		{
			get
			{
				// Delete is the chosen duplicate handling, so no renaming is needed and RenameSK
				// is left empty.
				return TypeActionDoublon.Delete;
			}
		}

		protected override string LibelleObjet(ICompteurVersion objet)
		{
			// Builds a display label from the counter code and the plan-update label; for example,
			// counter "C1" with update "M1" gives "C1 - M1".
			return objet.Compteur.Code + " - " + objet.MiseAJourPlanPaie.Libelle;
		}

		/// <summary>
		/// Only the four acquired and taken values are copied. The two ids that identify the
		/// version are set by CopieSK.
		/// </summary>
		protected override void Copie(ICompteurVersion source, ICompteurVersion destination)
		{
			destination.ValeurAcquise = source.ValeurAcquise;
			destination.ValeurAcquiseSupplementaire = source.ValeurAcquiseSupplementaire;
			destination.ValeurPrise = source.ValeurPrise;
			destination.ValeurPriseSupplementaire = source.ValeurPriseSupplementaire;
		}

		protected override void CopieSK(ICompteurVersion source, ICompteurVersion destination)
		{
			destination.IdCompteur = source.IdCompteur;
			destination.IdMiseAJourPlanPaie = source.IdMiseAJourPlanPaie;
		}

		/// <summary>
		/// The counter id is expressed by the counter's Code, and the plan-update id by the
		/// update's Libelle rather than a code. Other properties go to the base.
		/// </summary>
		protected override string ConvertFK(ICompteurVersion source, string propertyName)
		{
			if (PaieModel.Instance.PlanPaieModel.CompteurVersionModel.IdCompteurProperty.Name == propertyName)
			{
				return source.Compteur.Code;
			}

			if (PaieModel.Instance.PlanPaieModel.CompteurVersionModel.IdMiseAJourPlanPaieProperty.Name == propertyName)
			{
				return source.MiseAJourPlanPaie.Libelle;
			}

			return base.ConvertFK(source, propertyName);
		}

		protected override ICompteurVersion RechercheById(ICompteurVersion source)
		{
			return Context.TargetMainManager.PlanPaieManager.GetCompteurVersionByPK(source.InstanceId);
		}

		/// <summary>
		/// The secondary-key lookup passes the source's two ids unchanged to the target manager.
		/// </summary>
		protected override ICompteurVersion RechercheBySK(ICompteurVersion source)
		{
			return Context.TargetMainManager.PlanPaieManager.GetCompteurVersionBySK(source.IdCompteur, source.IdMiseAJourPlanPaie);
		}

		/// <summary>
		/// Intentionally empty: with TypeActionDoublon.Delete, a duplicate version is never
		/// renamed.
		/// </summary>
		protected override void RenameSK(ICompteurVersion doublon, bool sage)
		{
		}

		protected override ICompteurVersion Cree(ICompteurVersion source)
		{
			ICompteurVersion nouveau = New((PaieObject)source);
			return nouveau;
		}

		/// <summary>
		/// Flattens the Versions of every counter into one list, in counter order. For example,
		/// counters with 3 and 1 versions yield a 4-item list, and a base with no counters yields
		/// an empty list.
		/// </summary>
		protected override IEnumerable<ICompteurVersion> GetListeObjets(IPaieMainManager mainManager)
		{
			List<ICompteurVersion> lstCVT = new List<ICompteurVersion>();

			foreach (ICompteur planCpt in mainManager.PlanPaieManager.GetAllCompteurs())
			{
				lstCVT.AddRange(planCpt.Versions);
			}

			return lstCVT;
		}
	}
}
