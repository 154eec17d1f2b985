/*
 * Transfers payroll counters (ICompteur) into the target base held by the shared TransfertContext
 * by filling in the hooks of TransfertObjet<ICompteur>. Objects are matched in the target by
 * InstanceId or by Code, and both inserts and updates are allowed. A Code clash is resolved by
 * renaming the duplicate. Field values go through Copie, while Code goes through CopieSK. The two
 * foreign keys, the main counter and the taken event nature, are expressed through the related
 * object's Code in ConvertFK.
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

	internal sealed class TransfertCompteur : TransfertObjet<ICompteur>
	{
		internal TransfertCompteur(TransfertContext transfertContext)
			: base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get
			{
				return PaieModel.Instance.PlanPaieModel.CompteurModel;
			}
		}

		protected override string LibelleClasse
		{
			get
			{
				return "Compteur";
			}
		}

		protected override TypeActionTransfert ActionTransfert
		{
			get
			{
				// The flags are OR-ed together, so both creating missing counters and updating
				// existing ones are enabled for this type.
				return TypeActionTransfert.Insert | TypeActionTransfert.Update;
			}
		}

		protected override TypeActionDoublon ActionDoublon
		{
			get
			{
				// Rename is carried out by RenameSK below, which rewrites the duplicate's Code
				// rather than dropping it.
				return TypeActionDoublon.Rename;
			}
		}

		protected override string LibelleObjet(ICompteur objet)
		{
			return objet.Code;
		}

		/// <summary>
		/// Copies every value field but not Code, which CopieSK sets on its own.
		/// IdCompteurPrincipal and IdNatureEvenementPris are copied as raw ids, and ConvertFK
		/// supplies their codes.
		/// </summary>
		protected override void Copie(ICompteur source, ICompteur destination)
		{
			destination.DelaiDePrise = source.DelaiDePrise;
			destination.DureeDePrise = source.DureeDePrise;
			destination.IdCompteurPrincipal = source.IdCompteurPrincipal;
			destination.Libelle = source.Libelle;
			destination.MoisInitialisation = source.MoisInitialisation;
			destination.ReinitialisationSortieDuSalarie = source.ReinitialisationSortieDuSalarie;
			destination.ConditionAffectation = source.ConditionAffectation;
			destination.Valorisation = source.Valorisation;
			destination.IdNatureEvenementPris = source.IdNatureEvenementPris;
			destination.ValeurAcquise = source.ValeurAcquise;
			destination.ValeurAcquiseSupplementaire = source.ValeurAcquiseSupplementaire;
			destination.ValeurPrise = source.ValeurPrise;
			destination.ValeurPriseSupplementaire = source.ValeurPriseSupplementaire;
			destination.EstFiscal = source.EstFiscal;
		}

		protected override void CopieSK(ICompteur source, ICompteur destination)
		{
			destination.Code = source.Code;
		}

		/// <summary>
		/// Matches propertyName against the model's property names. For the main-counter id it
		/// returns that counter's Code, and for the event-nature id it returns that nature's Code;
		/// each branch reads the related object, not the id. Any other property falls through to
		/// the base behaviour.
		/// </summary>
		protected override string ConvertFK(ICompteur source, string propertyName)
		{
			if (PaieModel.Instance.PlanPaieModel.CompteurModel.IdCompteurPrincipalProperty.Name == propertyName)
			{
				return source.CompteurPrincipal.Code;
			}

			if (PaieModel.Instance.PlanPaieModel.CompteurModel.IdNatureEvenementPrisProperty.Name == propertyName)
			{
				return source.NatureEvenement.Code;
			}

			return base.ConvertFK(source, propertyName);
		}

		/// <summary>
		/// Looks up the target base through Context.TargetMainManager using the source's
		/// InstanceId, so a match exists only when both bases share the same primary key.
		/// </summary>
		protected override ICompteur RechercheById(ICompteur source)
		{
			return Context.TargetMainManager.PlanPaieManager.GetCompteurByPK(source.InstanceId);
		}

		/// <summary>
		/// Fallback match on the secondary key: a counter with the same Code in the target base.
		/// </summary>
		protected override ICompteur RechercheBySK(ICompteur source)
		{
			return Context.TargetMainManager.PlanPaieManager.GetCompteurBySK(source.Code);
		}

		/// <summary>
		/// The new Code comes from TransfertDonnees.ChangeValeurDoublon, given the object and its
		/// current Code; the sage flag plays no part for counters.
		/// </summary>
		protected override void RenameSK(ICompteur doublon, bool sage)
		{
			doublon.Code = TransfertDonnees.ChangeValeurDoublon(doublon, doublon.Code);
		}

		protected override ICompteur Cree(ICompteur source)
		{
			ICompteur nouveau = New((PaieObject)source);
			return nouveau;
		}

		/// <summary>
		/// Reads from the manager passed in rather than from Context, so the same method can list
		/// counters of either base.
		/// </summary>
		protected override IEnumerable<ICompteur> GetListeObjets(IPaieMainManager mainManager)
		{
			return mainManager.PlanPaieManager.GetAllCompteurs();
		}
	}
}
