/*
 * Transfers contracts (IContrat) into the target base through the TransfertObjet hooks. Matching
 * is by InstanceId first and then by Code, and both inserts and updates are enabled. Only Libelle
 * is copied as data. Code is handled by CopieSK, and on a clash it gets a prefix that depends on
 * the sage flag.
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

	internal sealed class TransfertContrat : TransfertObjet<IContrat>
	{
		internal TransfertContrat(TransfertContext transfertContext)
			: base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get
			{
				return PaieModel.Instance.InfosGlobalesModel.ContratModel;
			}
		}

		protected override string LibelleClasse
		{
			get
			{
				return "Contrat";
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

		protected override string LibelleObjet(IContrat objet)
		{
			return objet.Code;
		}

		/// <summary>
		/// Libelle is the only value field copied; Code is kept apart in CopieSK so that a rename
		/// can change it independently.
		/// </summary>
		protected override void Copie(IContrat source, IContrat destination)
		{
			destination.Libelle = source.Libelle;
		}

		protected override void CopieSK(IContrat source, IContrat destination)
		{
			destination.Code = source.Code;
		}

		protected override IContrat RechercheById(IContrat source)
		{
			// The primary-key lookup relies on the source and target sharing InstanceId values.
			return Context.TargetMainManager.InfosGlobalesManager.GetContratByPK(source.InstanceId);
		}

		protected override IContrat RechercheBySK(IContrat source)
		{
			return Context.TargetMainManager.InfosGlobalesManager.GetContratBySK(source.Code);
		}

		/// <summary>
		/// Unlike counters and cumuls, the duplicate Code is prefixed through
		/// TransfertDonnees.AddPrefixeDoublon, and the sage flag is passed on to it.
		/// </summary>
		protected override void RenameSK(IContrat doublon, bool sage)
		{
			doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
		}

		protected override IContrat Cree(IContrat source)
		{
			IContrat nouveau = New((PaieObject)source);
			return nouveau;
		}

		protected override IEnumerable<IContrat> GetListeObjets(IPaieMainManager mainManager)
		{
			// Lists contracts from whichever manager is passed in, not necessarily the context's
			// target.
			return mainManager.InfosGlobalesManager.GetAllContrats();
		}
	}
}
