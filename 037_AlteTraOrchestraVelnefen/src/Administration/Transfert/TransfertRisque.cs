/*
 * Supplies the risk-specific hooks for the generic TransfertObjet<IRisque> transfer. It names the
 * model and label, lists source risks from the PlanPaieManager it is handed, finds their
 * counterparts by InstanceId or by Code, and copies display and print settings. Both lookups read
 * Context.TargetMainManager, so they search the destination side. Code is the secondary key:
 * CopieSK copies it apart from the data fields, and RenameSK rewrites it.
 */
using System.Collections.Generic;

using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	internal sealed class TransfertRisque : TransfertObjet<IRisque>
	{
		internal TransfertRisque(TransfertContext transfertContext)
			: base(transfertContext)
		{
		}

		protected override string LibelleClasse
		{
			get
			{
				return "Risque";
			}
		}

		protected override PaieTransactableModel Model
		{
			get
			{
				return PaieModel.Instance.PlanPaieModel.RisqueModel;
			}
		}

		protected override TypeActionTransfert ActionTransfert
		{
			get
			{
				// The flags are combined with a bitwise OR, so this type declares both Insert and
				// Update.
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

		protected override void Copie(IRisque source, IRisque destination)
		{
			destination.Libelle = source.Libelle;
			destination.AffichageDetailCadre = source.AffichageDetailCadre;
			destination.AffichageDetailNonCadre = source.AffichageDetailNonCadre;
			destination.EstFiscal = source.EstFiscal;
			destination.ImpressionBase = source.ImpressionBase;
			destination.ImpressionTauxPatronal = source.ImpressionTauxPatronal;
			destination.ImpressionTauxSalarial = source.ImpressionTauxSalarial;
		}

		/// <summary>
		/// Copie never touches Code, so the key is carried only through this method.
		/// </summary>
		protected override void CopieSK(IRisque source, IRisque destination)
		{
			destination.Code = source.Code;
		}
		protected override IRisque Cree(IRisque source)
		{
			return this.New(source);
		}

		protected override IEnumerable<IRisque> GetListeObjets(IPaieMainManager mainManager)
		{
			return (mainManager.PlanPaieManager.GetAllRisques());
		}

		protected override string LibelleObjet(IRisque objet)
		{
			return (objet.Code);
		}

		protected override IRisque RechercheById(IRisque source)
		{
			return (Context.TargetMainManager.PlanPaieManager.GetRisque(source.InstanceId));
		}

		protected override IRisque RechercheBySK(IRisque source)
		{
			return (Context.TargetMainManager.PlanPaieManager.GetRisqueBySK(source.Code));
		}
		protected override void RenameSK(IRisque doublon, bool sage)
		{
			// The sage flag goes straight to AddPrefixeDoublon, and only Code changes on the
			// duplicate.
			doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
		}
	}
}
