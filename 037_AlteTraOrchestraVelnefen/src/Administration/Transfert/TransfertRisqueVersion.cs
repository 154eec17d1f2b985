/*
 * Transfers risk rows tied to a payroll update (IRisqueVersion) through the TransfertObjet hooks.
 * Unlike Risque, the secondary key is the pair IdRisque and IdMiseAJourPlanPaie, so RechercheBySK
 * passes both ids and RenameSK has nothing to rename. ConvertFK turns the two id properties into
 * readable values: the risk's Code and the update's Libelle, which are the same texts LibelleObjet
 * joins. Copie carries only the print and display settings.
 */
using System.Collections.Generic;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	internal sealed class TransfertRisqueVersion : TransfertObjet<IRisqueVersion>
	{
		internal TransfertRisqueVersion(TransfertContext transfertContext)
			: base(transfertContext)
		{
		}

		protected override string LibelleClasse
		{
			get
			{
				return "Risque - Plan paie";
			}
		}
		
		protected override PaieTransactableModel Model
		{
			get
			{
				return PaieModel.Instance.PlanPaieModel.RisqueVersionModel;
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

		protected override void Copie(IRisqueVersion source, IRisqueVersion destination)
		{
			destination.ImpressionBase = source.ImpressionBase;
			destination.ImpressionTauxPatronal = source.ImpressionTauxPatronal;
			destination.ImpressionTauxSalarial = source.ImpressionTauxSalarial;
			destination.AffichageDetailCadre = source.AffichageDetailCadre;
			destination.AffichageDetailNonCadre = source.AffichageDetailNonCadre;
		}

		protected override void CopieSK(IRisqueVersion source, IRisqueVersion destination)
		{
			// These two ids together are the key that RechercheBySK searches with, so they are
			// copied as a pair.
			destination.IdRisque = source.IdRisque;
			destination.IdMiseAJourPlanPaie = source.IdMiseAJourPlanPaie;
		}
		protected override IRisqueVersion Cree(IRisqueVersion source)
		{
			return this.New(source);
		}

		protected override IEnumerable<IRisqueVersion> GetListeObjets(IPaieMainManager mainManager)
		{
			return (mainManager.PlanPaieManager.GetAllRisqueVersions());
		}

		protected override string LibelleObjet(IRisqueVersion objet)
		{
			// Both Risque and MiseAJourPlanPaie are dereferenced, so either being null throws;
			// e.g. code R1 under an update labelled Janvier gives "R1 - Janvier".
			return objet.Risque.Code + " - " + objet.MiseAJourPlanPaie.Libelle;
		}

		protected override IRisqueVersion RechercheById(IRisqueVersion source)
		{
			return (Context.TargetMainManager.PlanPaieManager.GetRisqueVersion(source.InstanceId));
		}

		protected override IRisqueVersion RechercheBySK(IRisqueVersion source)
		{
			return (Context.TargetMainManager.PlanPaieManager.GetRisqueVersionBySK(source.IdRisque, source.IdMiseAJourPlanPaie));
		}
		/// <summary>
		/// The key is made only of ids, and ActionDoublon is Delete here, so no renamed value is
		/// produced.
		/// </summary>
		protected override void RenameSK(IRisqueVersion doublon, bool sage)
		{
			// non pertinent
		}
		
		protected override string ConvertFK(IRisqueVersion source, string propertyName)
		{
			// Property names are compared against the model's metadata, so only IdRisque and
			// IdMiseAJourPlanPaie are mapped here; any other property goes to the base
			// implementation.
			if (PaieModel.Instance.PlanPaieModel.RisqueVersionModel.IdRisqueProperty.Name == propertyName)
				return source.Risque.Code;
			else if (PaieModel.Instance.PlanPaieModel.RisqueVersionModel.IdMiseAJourPlanPaieProperty.Name == propertyName)
				return source.MiseAJourPlanPaie.Libelle;
			else
				return base.ConvertFK(source, propertyName);
		}
	}
}
