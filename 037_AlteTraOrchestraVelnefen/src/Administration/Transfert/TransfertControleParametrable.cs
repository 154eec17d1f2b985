/*
 * Transfers configurable checks (IControleParametrable) into the target base through the
 * TransfertObjet hooks. Matching is by InstanceId, then by Code, and both inserts and updates are
 * allowed. Copie carries the rule, message, level, type and date range. The Desactive flag is
 * copied only when Cree builds a new object, so an update does not carry it over through Copie. A
 * Code clash is resolved with AddPrefixeDoublon.
 */
namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	using System;
	using System.Collections.Generic;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;
	using AlteTra.Velnefen.Main;
	using AlteTra.Model.Main;
    using AlteTra.Model.InfosGlobales;
	using AlteTra.Orchestra.Model;
	using AlteTra.Orchestra.Model.Administration;

	internal sealed class TransfertControleParametrable : TransfertObjet<IControleParametrable>
	{
		internal TransfertControleParametrable(TransfertContext transfertContext)
			: base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get
			{
				return PaieModel.Instance.InfosGlobalesModel.ControleParametrableModel;
			}
		}

		protected override string LibelleClasse
		{
			get
			{
				return "ControleParametrable";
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

		protected override string LibelleObjet(IControleParametrable objet)
		{
			return objet.Code;
		}

		/// <summary>
		/// Copies the check's configuration, including DateDebut and DateFin, but not Code (see
		/// CopieSK) and not Desactive (see Cree).
		/// </summary>
		protected override void Copie(IControleParametrable source, IControleParametrable destination)
		{
			destination.BlocageChangementPeriode = source.BlocageChangementPeriode;
			destination.ConditionActivation = source.ConditionActivation;
			destination.DateDebut = source.DateDebut;
			destination.DateFin = source.DateFin;
			destination.Libelle = source.Libelle;
			destination.Message = source.Message;
			destination.Niveau = source.Niveau;
			destination.Type = source.Type;
		}

		protected override void CopieSK(IControleParametrable source, IControleParametrable destination)
		{
			destination.Code = source.Code;
		}

		protected override IControleParametrable RechercheById(IControleParametrable source)
		{
			// Looks up an existing check in the target by the source's primary key.
			return Context.TargetMainManager.InfosGlobalesManager.GetControleParametrableByPK(source.InstanceId);
		}

		protected override IControleParametrable RechercheBySK(IControleParametrable source)
		{
			// Fallback match by Code in the target base.
			return Context.TargetMainManager.InfosGlobalesManager.GetControleParametrableBySK(source.Code);
		}

		protected override void RenameSK(IControleParametrable doublon, bool sage)
		{
			// The duplicate's Code is prefixed, with the prefix form chosen by the sage flag.
			doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
		}

		/// <summary>
		/// Creates the object from the source, then copies Desactive, which Copie does not set.
		/// Only newly created checks take the source's active or inactive state.
		/// </summary>
		protected override IControleParametrable Cree(IControleParametrable source)
		{
			IControleParametrable nouveau = New((PaieObject)source);
			nouveau.Desactive = source.Desactive;

			return nouveau;
		}

		protected override IEnumerable<IControleParametrable> GetListeObjets(IPaieMainManager mainManager)
		{
			// Lists the checks of the manager passed in.
			return mainManager.InfosGlobalesManager.GetAllControleParametrables();
		}
	}
}
