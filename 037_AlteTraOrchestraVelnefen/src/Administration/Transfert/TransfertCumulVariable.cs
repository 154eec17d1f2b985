/*
 * Transfers variable cumuls (ICumulVariable) into the target base through the TransfertObjet
 * hooks. Matching is by InstanceId, then by Code, and both inserts and updates are allowed. The
 * copied settings match those of TransfertCumul except that there is no Sens field. A Code clash
 * is renamed through ChangeValeurDoublon.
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

	internal sealed class TransfertCumulVariable : TransfertObjet<ICumulVariable>
	{
		internal TransfertCumulVariable(TransfertContext transfertContext)
			: base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get
			{
				return PaieModel.Instance.PlanPaieModel.CumulVariableModel;
			}
		}

		protected override string LibelleClasse
		{
			get
			{
				return "Cumul de variables";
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

		protected override string LibelleObjet(ICumulVariable objet)
		{
			return objet.Code;
		}

		/// <summary>
		/// Same field set as for cumuls but without Sens. Code is left to CopieSK.
		/// </summary>
		protected override void Copie(ICumulVariable source, ICumulVariable destination)
		{
			destination.Libelle = source.Libelle;
			destination.MoisInitialisation = source.MoisInitialisation;
			destination.ReinitialisationSortieDuSalarie = source.ReinitialisationSortieDuSalarie;
			destination.TypeCumul = source.TypeCumul;
			destination.NatureCumul = source.NatureCumul;
			destination.Description = source.Description;
			destination.RecalculAutorise = source.RecalculAutorise;
			destination.NonStocke = source.NonStocke;
            destination.EstFiscal = source.EstFiscal;
        }

		protected override void CopieSK(ICumulVariable source, ICumulVariable destination)
		{
			destination.Code = source.Code;
		}

		protected override ICumulVariable RechercheById(ICumulVariable source)
		{
			// Primary-key lookup in the target base through PlanPaieManager.
			return Context.TargetMainManager.PlanPaieManager.GetCumulVariableByPK(source.InstanceId);
		}

		protected override ICumulVariable RechercheBySK(ICumulVariable source)
		{
			// Secondary-key lookup: a variable cumul with the same Code.
			return Context.TargetMainManager.PlanPaieManager.GetCumulVariableBySK(source.Code);
		}

		protected override void RenameSK(ICumulVariable doublon, bool sage)
		{
			// Renames the duplicate with the value from ChangeValeurDoublon; sage is ignored.
			doublon.Code = TransfertDonnees.ChangeValeurDoublon(doublon, doublon.Code);
		}

		/// <summary>
		/// Builds the new target object from the source through New; no extra fields are set at
		/// creation.
		/// </summary>
		protected override ICumulVariable Cree(ICumulVariable source)
		{
			ICumulVariable nouveau = New((PaieObject)source);
			return nouveau;
		}

		protected override IEnumerable<ICumulVariable> GetListeObjets(IPaieMainManager mainManager)
		{
			// Lists the variable cumuls of the given manager.
			return mainManager.PlanPaieManager.GetAllCumulVariables();
		}
	}
}
