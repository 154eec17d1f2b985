/*
 * Transfers cumuls (ICumul) into the target base through the TransfertObjet hooks. Matching is by
 * InstanceId, then by Code, and both inserts and updates are allowed. Copie carries the cumul's
 * settings, including Sens and EstFiscal. A Code clash is renamed through ChangeValeurDoublon, as
 * for counters, rather than with a prefix.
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

	internal sealed class TransfertCumul : TransfertObjet<ICumul>
	{
		internal TransfertCumul(TransfertContext transfertContext)
			: base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get
			{
				return PaieModel.Instance.PlanPaieModel.CumulModel;
			}
		}

		protected override string LibelleClasse
		{
			get
			{
				return "Cumul";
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
				return TypeActionDoublon.Rename;
			}
		}

		protected override string LibelleObjet(ICumul objet)
		{
			return objet.Code;
		}

		/// <summary>
		/// Copies all value settings except Code, which CopieSK handles. No foreign key is
		/// involved, so ConvertFK is not overridden.
		/// </summary>
		protected override void Copie(ICumul source, ICumul destination)
		{
			destination.Libelle = source.Libelle;
			destination.MoisInitialisation = source.MoisInitialisation;
			destination.ReinitialisationSortieDuSalarie = source.ReinitialisationSortieDuSalarie;
			destination.TypeCumul = source.TypeCumul;
			destination.Sens = source.Sens;
			destination.NatureCumul = source.NatureCumul;
			destination.Description = source.Description;
			destination.RecalculAutorise = source.RecalculAutorise;
			destination.NonStocke = source.NonStocke;
            destination.EstFiscal = source.EstFiscal;
		}

		protected override void CopieSK(ICumul source, ICumul destination)
		{
			destination.Code = source.Code;
		}

		protected override ICumul RechercheById(ICumul source)
		{
			// The primary-key lookup only finds the cumul if the target uses the same InstanceId.
			return Context.TargetMainManager.PlanPaieManager.GetCumulByPK(source.InstanceId);
		}

		protected override ICumul RechercheBySK(ICumul source)
		{
			// Fallback match on Code.
			return Context.TargetMainManager.PlanPaieManager.GetCumulBySK(source.Code);
		}

		protected override void RenameSK(ICumul doublon, bool sage)
		{
			// The new Code comes from ChangeValeurDoublon, given the object and its Code; sage is
			// not used.
			doublon.Code = TransfertDonnees.ChangeValeurDoublon(doublon, doublon.Code);
		}

		protected override ICumul Cree(ICumul source)
		{
			ICumul nouveau = New((PaieObject)source);
			return nouveau;
		}

		protected override IEnumerable<ICumul> GetListeObjets(IPaieMainManager mainManager)
		{
			// Lists cumuls of the manager passed in.
			return mainManager.PlanPaieManager.GetAllCumuls();
		}
	}
}
