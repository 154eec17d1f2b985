/*
 * Transfers special contracts (IContratParticulier) into the target base through the
 * TransfertObjet hooks. Objects are matched by InstanceId or by Code. Libelle and ZoneAidee are
 * copied on insert or update. A clashing Code is renamed with the prefix from
 * TransfertDonnees.AddPrefixeDoublon, which depends on the sage flag. No foreign key is converted
 * here, so ConvertFK keeps its base behaviour.
 */
namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	using System.Collections.Generic;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;
	using AlteTra.Velnefen.Main;
	using AlteTra.Model.Main;
    using AlteTra.Model.InfosGlobales;
	using AlteTra.Orchestra.Model;
	using AlteTra.Orchestra.Model.Administration;

	internal sealed class TransfertContratParticulier : TransfertObjet<IContratParticulier>
	{
		internal TransfertContratParticulier(TransfertContext transfertContext)
			: base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get
			{
				return PaieModel.Instance.InfosGlobalesModel.ContratParticulierModel;
			}
		}

		protected override string LibelleClasse
		{
			get
			{
				return "Contrat particulier";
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

		protected override string LibelleObjet(IContratParticulier objet)
		{
			return objet.Code;
		}

		/// <summary>
		/// Copies the two value fields; Code is left to CopieSK.
		/// </summary>
		protected override void Copie(IContratParticulier source, IContratParticulier destination)
		{
			destination.Libelle = source.Libelle;
			destination.ZoneAidee = source.ZoneAidee;
		}

		protected override void CopieSK(IContratParticulier source, IContratParticulier destination)
		{
			destination.Code = source.Code;
		}

		protected override IContratParticulier RechercheById(IContratParticulier source)
		{
			// The target lookup goes through InfosGlobalesManager, first by the source's
			// InstanceId.
			return Context.TargetMainManager.InfosGlobalesManager.GetContratParticulierByPK(source.InstanceId);
		}

		protected override IContratParticulier RechercheBySK(IContratParticulier source)
		{
			// Second chance: an object in the target with the same Code counts as the same special
			// contract.
			return Context.TargetMainManager.InfosGlobalesManager.GetContratParticulierBySK(source.Code);
		}

		protected override void RenameSK(IContratParticulier doublon, bool sage)
		{
			// A duplicate keeps its object but gets a prefixed Code, and the form of the prefix
			// depends on sage.
			doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
		}

		protected override IContratParticulier Cree(IContratParticulier source)
		{
			IContratParticulier nouveau = New((PaieObject)source);
			return nouveau;
		}

		protected override IEnumerable<IContratParticulier> GetListeObjets(IPaieMainManager mainManager)
		{
			// Enumerates special contracts of the given manager, which can be the source or the
			// target.
			return mainManager.InfosGlobalesManager.GetAllContratParticuliers();
		}
	}
}
