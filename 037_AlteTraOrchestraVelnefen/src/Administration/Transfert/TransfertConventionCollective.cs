/*
 * Transfers collective agreements (IConventionCollective) into the target base through the
 * TransfertObjet hooks, matching by InstanceId or by Code. Copie copies the agreement's codes,
 * labels, type and group id. ConvertFK expresses the group id through the group's Code. On
 * creation, Cree also copies Desactivee and replaces the agreement's profile with a copy of the
 * source profile. A Code clash is resolved with AddPrefixeDoublon.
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

	internal sealed class TransfertConventionCollective : TransfertObjet<IConventionCollective>
	{
		internal TransfertConventionCollective(TransfertContext transfertContext)
			: base(transfertContext)
		{
		}

		protected override PaieTransactableModel Model
		{
			get
			{
				return PaieModel.Instance.InfosGlobalesModel.ConventionCollectiveModel;
			}
		}

		protected override string LibelleClasse
		{
			get
			{
				return "Convention collective";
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

		protected override string LibelleObjet(IConventionCollective objet)
		{
			return objet.Code;
		}

		/// <summary>
		/// IdGroupeConvention is copied as a raw id; ConvertFK gives its code form. Code is set
		/// separately by CopieSK.
		/// </summary>
		protected override void Copie(IConventionCollective source, IConventionCollective destination)
		{
			destination.CodeBrochure = source.CodeBrochure;
			destination.CodeIDCC = source.CodeIDCC;
			destination.CodeCiBTP = source.CodeCiBTP;
			destination.Libelle = source.Libelle;
			destination.Description = source.Description;
			destination.Type = source.Type;
			destination.IdGroupeConvention = source.IdGroupeConvention;
			destination.GrilleSalaireGeree = source.GrilleSalaireGeree;
		}

		protected override void CopieSK(IConventionCollective source, IConventionCollective destination)
		{
			destination.Code = source.Code;
		}

		/// <summary>
		/// Returns the group's Code for the group-convention id and reads source.GroupeConvention
		/// to do so. Other properties use the base behaviour.
		/// </summary>
		protected override string ConvertFK(IConventionCollective source, string propertyName)
		{
			if (PaieModel.Instance.InfosGlobalesModel.ConventionCollectiveModel.IdGroupeConventionProperty.Name == propertyName)
			{
				return source.GroupeConvention.Code;
			}

			return base.ConvertFK(source, propertyName);
		}

		protected override IConventionCollective RechercheById(IConventionCollective source)
		{
			return Context.TargetMainManager.InfosGlobalesManager.GetConventionCollectiveByPK(source.InstanceId);
		}

		protected override IConventionCollective RechercheBySK(IConventionCollective source)
		{
			// Secondary-key lookup by Code in the target's InfosGlobalesManager.
			return Context.TargetMainManager.InfosGlobalesManager.GetConventionCollectiveBySK(source.Code);
		}

		protected override void RenameSK(IConventionCollective doublon, bool sage)
		{
			// The duplicate Code is prefixed according to sage.
			doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
		}

		/// <summary>
		/// Desactivee and the profile are handled only here, so an update through Copie changes
		/// neither. The existing profile is deleted before assigning the copy; per the comment
		/// below, the new object already carries one.
		/// </summary>
		protected override IConventionCollective Cree(IConventionCollective source)
		{
			IConventionCollective nouveau = New((PaieObject)source);
			nouveau.Desactivee = source.Desactivee;

			// il doit déjà y avoir un profil dans IConventionCollective, on l'efface
			nouveau.ConventionCollectiveProfil.Delete();
			// on le remplace par la version de source
			nouveau.ConventionCollectiveProfil = (IConventionCollectiveProfil)NewPaieObject((PaieObject)source.ConventionCollectiveProfil);

			return nouveau;
		}

		protected override IEnumerable<IConventionCollective> GetListeObjets(IPaieMainManager mainManager)
		{
			// Lists agreements of the given manager.
			return mainManager.InfosGlobalesManager.GetAllConventionsCollectives();
		}
	}
}
