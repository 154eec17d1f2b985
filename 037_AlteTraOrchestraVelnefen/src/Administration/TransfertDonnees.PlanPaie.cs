/*
 * Transfers the plan-paie associations that tie a profile to a sub-profile, a rubrique or a
 * variable, together with the dated versions of each link. Every nested class fills in the
 * TransfertObjet<T> hooks in the same pattern: GetListeObjets walks the profiles returned by
 * _getListeProfils, RechercheById and RechercheBySK look for a match through
 * DestinationMainManager, CopieSK writes the key fields and Copie the remaining ones, and
 * ConvertFK turns a foreign-key id into readable text. Links owned by an external profile are
 * moved onto the destination's common profile, both when keys are copied and when matches are
 * sought, so those two methods must stay in step. All six classes combine Insert and Update and
 * handle duplicates with Delete.
 */
namespace AlteTra.Orchestra.Velnefen.Administration
{
	#region Using Directives

	using System.Collections.Generic;

	using AlteTra.Model.Main;
	using AlteTra.Model.PlanPaie;

	#endregion Using Directives

	internal static partial class TransfertDonnees
	{
		#region TransfertAssociationProfilSousProfil

		/// <summary>
		/// Transfers profile-to-sub-profile links. The key is the pair (profile id, sub-profile
		/// id), and the profile id is remapped when the source profile is external.
		/// </summary>
		private class TransfertAssociationProfilSousProfil : TransfertObjet<IAssociationProfilSousProfil>
		{
			#region TransfertObjet<IAssociationProfilSousProfil> Membres

			/// <summary>
			/// Model descriptor for these links, read from the PaieModel singleton; ConvertFK
			/// compares incoming property names against the property names of this same descriptor.
			/// </summary>
			protected override PaieTransactableModel Model
			{
				get { return AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilSousProfilModel; }
			}

			protected override string LibelleClasse
			{
				get { return "Association Profil - Sous profil"; }
			}

			/// <summary>
			/// Display text is the profile label followed by the sub-profile code: a label "Cadres"
			/// and a code "SP1" give "Cadres - SP1". Both Profil and SousProfil must be loaded.
			/// </summary>
			protected override string LibelleObjet(IAssociationProfilSousProfil objet)
			{
				return objet.Profil.Label + " - " + objet.SousProfil.Code;
			}

			/// <summary>
			/// Copies only the non-key fields, which are the priority and the two type values; the
			/// profile and sub-profile ids are written by CopieSK.
			/// </summary>
			protected override void Copie(IAssociationProfilSousProfil source, IAssociationProfilSousProfil destination)
			{
				destination.Priorite = source.Priorite;
				destination.TypeProfil = source.TypeProfil;
				destination.TypeSousProfil = source.TypeSousProfil;
			}

			/// <summary>
			/// Writes the key ids. A link whose source profile is external is attached to the
			/// destination's common profile instead. For example, with a source IdProfil of 42 and
			/// a ProfilCommun.InstanceId of 7, the destination gets IdProfil 7. RechercheBySK
			/// applies the same swap, so changing one rule without the other would make lookups use
			/// a different key from the one that is written.
			/// </summary>
			protected override void CopieSK(IAssociationProfilSousProfil source, IAssociationProfilSousProfil destination)
			{
				if (source.Profil.TypeProfil == AlteTra.Model.PlanPaie.TypeProfilEnum.Externe)
				{
					destination.IdProfil = DestinationMainManager.PlanPaieManager.ProfilCommun.InstanceId;
				}
				else
				{
					destination.IdProfil = source.IdProfil;
				}

				destination.IdSousProfil = source.IdSousProfil;
			}

			/// <summary>
			/// Returns readable text for a foreign-key property, matched by property name. The
			/// profile is shown by label and the sub-profile also by label, not by the code that
			/// LibelleObjet uses. Any other property falls back to the base implementation.
			/// </summary>
			protected override string ConvertFK(IAssociationProfilSousProfil source, string propertyName)
			{
				if (AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilSousProfilModel.IdProfilProperty.Name == propertyName)
				{
					return source.Profil.Label;
				}

				if (AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilSousProfilModel.IdSousProfilProperty.Name == propertyName)
				{
					return source.SousProfil.Label;
				}

				return base.ConvertFK(source, propertyName);
			}

			/// <summary>
			/// Looks in the destination for the row with the source's primary key (InstanceId).
			/// </summary>
			protected override IAssociationProfilSousProfil RechercheById(IAssociationProfilSousProfil source)
			{
				return DestinationMainManager.PlanPaieManager.GetAssociationProfilSousProfilByPK(source.InstanceId);
			}

			/// <summary>
			/// Searches by the same ids that CopieSK writes, so an external profile's link is looked
			/// up under the common profile id.
			/// </summary>
			protected override IAssociationProfilSousProfil RechercheBySK(IAssociationProfilSousProfil source)
			{
				if (source.Profil.TypeProfil == AlteTra.Model.PlanPaie.TypeProfilEnum.Externe)
				{
					return DestinationMainManager.PlanPaieManager.GetAssociationProfilSousProfilBySK(DestinationMainManager.PlanPaieManager.ProfilCommun.InstanceId, source.IdSousProfil);
				}

				return DestinationMainManager.PlanPaieManager.GetAssociationProfilSousProfilBySK(source.IdProfil, source.IdSousProfil);
			}

			/// <summary>
			/// Leaves the duplicate unchanged whatever the value of sage.
			/// </summary>
			protected override void RenameSK(
				IAssociationProfilSousProfil doublon,
				bool sage)
			{ }

			/// <summary>
			/// Creates the destination object with the shared New helper from the source.
			/// </summary>
			protected override IAssociationProfilSousProfil Cree(IAssociationProfilSousProfil source)
			{
				IAssociationProfilSousProfil cree = this.New(source);
				return cree;
			}

			/// <summary>
			/// Combines the Insert and Update flags of TypeActionTransfert into one value.
			/// </summary>
			protected override TypeActionTransfert ActionTransfert
			{
				get { return TransfertDonnees.TypeActionTransfert.Insert | TypeActionTransfert.Update; }
			}

			protected override TypeActionDoublon ActionDoublon
			{
				// Duplicates of this type are handled with Delete, whereas family situations use
				// Rename.
				get { return TransfertDonnees.TypeActionDoublon.Delete; }
			}

			#endregion TransfertObjet<IAssociationProfilSousProfil> Membres

			/// <summary>
			/// Flattens the sub-profile links of every profile from _getListeProfils into one list.
			/// A profile with no links adds nothing, and if no profiles come back the list is
			/// empty.
			/// </summary>
			protected override IEnumerable<IAssociationProfilSousProfil> GetListeObjets(IPaieMainManager mainManager)
			{
				List<IAssociationProfilSousProfil> listeAssociations = new List<IAssociationProfilSousProfil>();

				foreach (IProfil profil in _getListeProfils(mainManager))
				{
					listeAssociations.AddRange(profil.AssociationsProfilSousProfil);
				}

				return listeAssociations;
			}
		}

		#endregion TransfertAssociationProfilSousProfil

		#region TransfertAssociationProfilSousProfilVersion

		/// <summary>
		/// Transfers dated versions of profile-to-sub-profile links. A version is keyed by its link
		/// id, its start plan update id and its start date.
		/// </summary>
		private class TransfertAssociationProfilSousProfilVersion : TransfertObjet<IAssociationProfilSousProfilVersion>
		{
			#region TransfertObjet<IAssociationProfilSousProfilVersion> Membres

			protected override PaieTransactableModel Model
			{
				get { return AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilSousProfilVersionModel; }
			}

			protected override string LibelleClasse
			{
				get { return "AssociationProfilSousProfil - Plan paie"; }
			}

			/// <summary>
			/// Joins the link's profile code, its sub-profile code and the start plan update's
			/// Libelle: codes "P" and "S" with a start update labelled "Maj 1" give "P - S - Maj
			/// 1".
			/// </summary>
			protected override string LibelleObjet(IAssociationProfilSousProfilVersion objet)
			{
				return objet.AssociationProfilSousProfil.CodeProfil + " - " + objet.AssociationProfilSousProfil.CodeSousProfil + " - " + objet.MiseAJourPlanPaieDebut.Libelle;
			}

			/// <summary>
			/// Copies only the end of the validity period, which is the end plan update id and the
			/// end date; the start fields belong to the key and are written by CopieSK.
			/// </summary>
			protected override void Copie(IAssociationProfilSousProfilVersion source, IAssociationProfilSousProfilVersion destination)
			{
				destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
				destination.DateFin = source.DateFin;
			}

			/// <summary>
			/// Writes the three fields that RechercheBySK searches on. The link id is copied as is,
			/// with no external-profile remapping at this level.
			/// </summary>
			protected override void CopieSK(IAssociationProfilSousProfilVersion source, IAssociationProfilSousProfilVersion destination)
			{
				destination.IdAssociationProfilSousProfil = source.IdAssociationProfilSousProfil;
				destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
				destination.DateDebut = source.DateDebut;
			}

			/// <summary>
			/// Maps the three foreign-key properties to text. The link appears as "profile
			/// code/sub-profile code", for example "P/S", and the start or end plan update appears
			/// by its Libelle.
			/// </summary>
			protected override string ConvertFK(IAssociationProfilSousProfilVersion source, string propertyName)
			{
				if (AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilSousProfilVersionModel.IdAssociationProfilSousProfilProperty.Name == propertyName)
				{
					return source.AssociationProfilSousProfil.CodeProfil + "/" + source.AssociationProfilSousProfil.CodeSousProfil;
				}

				if (AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilSousProfilVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
				{
					return source.MiseAJourPlanPaieDebut.Libelle;
				}

				if (AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilSousProfilVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
				{
					return source.MiseAJourPlanPaieFin.Libelle;
				}

				return base.ConvertFK(source, propertyName);
			}

			protected override IAssociationProfilSousProfilVersion RechercheById(IAssociationProfilSousProfilVersion source)
			{
				return DestinationMainManager.PlanPaieManager.GetAssociationProfilSousProfilVersionByPK(source.InstanceId);
			}

			/// <summary>
			/// Finds a destination version with the same link id, start plan update id and start
			/// date.
			/// </summary>
			protected override IAssociationProfilSousProfilVersion RechercheBySK(IAssociationProfilSousProfilVersion source)
			{
				return DestinationMainManager.PlanPaieManager.GetAssociationProfilSousProfilVersionBySK(source.IdAssociationProfilSousProfil, source.IdMiseAJourPlanPaieDebut, source.DateDebut);
			}

			protected override void RenameSK(
				IAssociationProfilSousProfilVersion doublon,
				bool sage)
			{ }

			protected override IAssociationProfilSousProfilVersion Cree(IAssociationProfilSousProfilVersion source)
			{
				IAssociationProfilSousProfilVersion cree = this.New(source);
				return cree;
			}

			protected override TypeActionTransfert ActionTransfert
			{
				get { return TransfertDonnees.TypeActionTransfert.Insert | TypeActionTransfert.Update; }
			}

			protected override TypeActionDoublon ActionDoublon
			{
				get { return TransfertDonnees.TypeActionDoublon.Delete; }
			}

			#endregion TransfertObjet<IAssociationProfilSousProfilVersion> Membres

			/// <summary>
			/// Walks the profiles, then each profile's sub-profile links, then each link's
			/// versions, and gathers every version into one flat list in that order.
			/// </summary>
			protected override IEnumerable<IAssociationProfilSousProfilVersion> GetListeObjets(IPaieMainManager mainManager)
			{
				List<IAssociationProfilSousProfilVersion> listeVersions = new List<IAssociationProfilSousProfilVersion>();

				foreach (IProfil profil in _getListeProfils(mainManager))
				{
					foreach (IAssociationProfilSousProfil association in profil.AssociationsProfilSousProfil)
					{
						listeVersions.AddRange(association.Versions);
					}
				}

				return listeVersions;
			}
		}

		#endregion TransfertAssociationProfilSousProfilVersion

		#region TransfertAssociationProfilRubrique

		/// <summary>
		/// Transfers profile-to-rubrique links. They are keyed by (profile id, rubrique id) and use
		/// the same external-profile remapping as the sub-profile links.
		/// </summary>
		private class TransfertAssociationProfilRubrique : TransfertObjet<IAssociationProfilRub>
		{
			#region TransfertObjet<IAssociationProfilRub> Membres

			protected override PaieTransactableModel Model
			{
				get { return AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilRubModel; }
			}

			protected override string LibelleClasse
			{
				get { return "Association Profil - Rubrique"; }
			}

			/// <summary>
			/// Display text is the profile label followed by the rubrique code, for example "Cadres
			/// - R100".
			/// </summary>
			protected override string LibelleObjet(IAssociationProfilRub objet)
			{
				return objet.Profil.Label + " - " + objet.Rubrique.Code;
			}

			/// <summary>
			/// TypeProfil is the only non-key field copied for this type.
			/// </summary>
			protected override void Copie(IAssociationProfilRub source, IAssociationProfilRub destination)
			{
				destination.TypeProfil = source.TypeProfil;
			}

			/// <summary>
			/// An external source profile is replaced by the destination's common profile,
			/// mirroring RechercheBySK; any other profile keeps its own id.
			/// </summary>
			protected override void CopieSK(IAssociationProfilRub source, IAssociationProfilRub destination)
			{
				if (source.Profil.TypeProfil == AlteTra.Model.PlanPaie.TypeProfilEnum.Externe)
				{
					destination.IdProfil = DestinationMainManager.PlanPaieManager.ProfilCommun.InstanceId;
				}
				else
				{
					destination.IdProfil = source.IdProfil;
				}

				destination.IdRubrique = source.IdRubrique;
			}

			/// <summary>
			/// Shows the profile by label and the rubrique by code; any other property goes to the
			/// base class.
			/// </summary>
			protected override string ConvertFK(IAssociationProfilRub source, string propertyName)
			{
				if (AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilRubModel.IdProfilProperty.Name == propertyName)
				{
					return source.Profil.Label;
				}

				if (AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilRubModel.IdRubriqueProperty.Name == propertyName)
				{
					return source.Rubrique.Code;
				}

				return base.ConvertFK(source, propertyName);
			}

			protected override IAssociationProfilRub RechercheById(IAssociationProfilRub source)
			{
				return DestinationMainManager.PlanPaieManager.GetAssociationProfilRubByPK(source.InstanceId);
			}

			/// <summary>
			/// For an external source profile, the lookup uses the common profile id, so it
			/// searches on the same key that CopieSK writes.
			/// </summary>
			protected override IAssociationProfilRub RechercheBySK(IAssociationProfilRub source)
			{
				if (source.Profil.TypeProfil == AlteTra.Model.PlanPaie.TypeProfilEnum.Externe)
				{
					return DestinationMainManager.PlanPaieManager.GetAssociationProfilRubBySK(DestinationMainManager.PlanPaieManager.ProfilCommun.InstanceId, source.IdRubrique);
				}

				return DestinationMainManager.PlanPaieManager.GetAssociationProfilRubBySK(source.IdProfil, source.IdRubrique);
			}

			protected override void RenameSK(
				IAssociationProfilRub doublon,
				bool sage)
			{ }

			protected override IAssociationProfilRub Cree(IAssociationProfilRub source)
			{
				IAssociationProfilRub cree = this.New(source);
				return cree;
			}

			protected override TypeActionTransfert ActionTransfert
			{
				get { return TransfertDonnees.TypeActionTransfert.Insert | TypeActionTransfert.Update; }
			}

			protected override TypeActionDoublon ActionDoublon
			{
				get { return TransfertDonnees.TypeActionDoublon.Delete; }
			}

			#endregion TransfertObjet<IAssociationProfilRub> Membres

			/// <summary>
			/// Collects the rubrique links of every profile from _getListeProfils into one list.
			/// </summary>
			protected override IEnumerable<IAssociationProfilRub> GetListeObjets(IPaieMainManager mainManager)
			{
				List<IAssociationProfilRub> listeAssociations = new List<IAssociationProfilRub>();

				foreach (IProfil profil in _getListeProfils(mainManager))
				{
					listeAssociations.AddRange(profil.AssociationsProfilRub);
				}

				return listeAssociations;
			}
		}

		#endregion TransfertAssociationProfilRubrique

		#region TransfertAssociationProfilRubVersion

		/// <summary>
		/// Transfers dated versions of profile-to-rubrique links, keyed by link id, start plan
		/// update id and start date.
		/// </summary>
		private class TransfertAssociationProfilRubVersion : TransfertObjet<IAssociationProfilRubVersion>
		{
			#region TransfertObjet<IAssociationProfilRubVersion> Membres

			protected override PaieTransactableModel Model
			{
				get { return AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilRubVersionModel; }
			}

			protected override string LibelleClasse
			{
				get { return "AssociationProfilRub - Plan paie"; }
			}

			/// <summary>
			/// Returns an empty label when the link's profile is null, instead of reading its
			/// codes. Otherwise codes "P" and "R100" with a start update "Maj 1" give "P - R100 -
			/// Maj 1".
			/// </summary>
			protected override string LibelleObjet(IAssociationProfilRubVersion objet)
			{
				if (objet.AssociationProfilRub.Profil == null)
				{
					return "";
				}

				return objet.AssociationProfilRub.CodeProfil + " - " + objet.AssociationProfilRub.CodeRubrique + " - " + objet.MiseAJourPlanPaieDebut.Libelle;
			}

			/// <summary>
			/// The end plan update id and the end date are the only non-key fields copied.
			/// </summary>
			protected override void Copie(IAssociationProfilRubVersion source, IAssociationProfilRubVersion destination)
			{
				destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
				destination.DateFin = source.DateFin;
			}

			/// <summary>
			/// Key fields only; the start update and start date together with the link id identify
			/// the version.
			/// </summary>
			protected override void CopieSK(IAssociationProfilRubVersion source, IAssociationProfilRubVersion destination)
			{
				destination.IdAssociationProfilRub = source.IdAssociationProfilRub;
				destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
				destination.DateDebut = source.DateDebut;
			}

			/// <summary>
			/// The link appears as "profile code/rubrique code", and the start or end plan update
			/// appears by its Libelle; other properties go to the base.
			/// </summary>
			protected override string ConvertFK(IAssociationProfilRubVersion source, string propertyName)
			{
				if (AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilRubVersionModel.IdAssociationProfilRubProperty.Name == propertyName)
				{
					return source.AssociationProfilRub.CodeProfil + "/" + source.AssociationProfilRub.CodeRubrique;
				}

				if (AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilRubVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
				{
					return source.MiseAJourPlanPaieDebut.Libelle;
				}

				if (AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilRubVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
				{
					return source.MiseAJourPlanPaieFin.Libelle;
				}

				return base.ConvertFK(source, propertyName);
			}

			protected override IAssociationProfilRubVersion RechercheById(IAssociationProfilRubVersion source)
			{
				return DestinationMainManager.PlanPaieManager.GetAssociationProfilRubVersionByPK(source.InstanceId);
			}

			/// <summary>
			/// Matches on the same three fields that CopieSK writes.
			/// </summary>
			protected override IAssociationProfilRubVersion RechercheBySK(IAssociationProfilRubVersion source)
			{
				return DestinationMainManager.PlanPaieManager.GetAssociationProfilRubVersionBySK(source.IdAssociationProfilRub, source.IdMiseAJourPlanPaieDebut, source.DateDebut);
			}

			protected override void RenameSK(
				IAssociationProfilRubVersion doublon,
				bool sage)
			{ }

			protected override IAssociationProfilRubVersion Cree(IAssociationProfilRubVersion source)
			{
				IAssociationProfilRubVersion cree = this.New(source);
				return cree;
			}

			protected override TypeActionTransfert ActionTransfert
			{
				get { return TransfertDonnees.TypeActionTransfert.Insert | TypeActionTransfert.Update; }
			}

			protected override TypeActionDoublon ActionDoublon
			{
				get { return TransfertDonnees.TypeActionDoublon.Delete; }
			}

			#endregion TransfertObjet<IAssociationProfilRubVersion> Membres

			/// <summary>
			/// Walks three levels, from the profiles to their rubrique links to each link's
			/// versions, and adds everything to one list.
			/// </summary>
			protected override IEnumerable<IAssociationProfilRubVersion> GetListeObjets(IPaieMainManager mainManager)
			{
				List<IAssociationProfilRubVersion> listeVersions = new List<IAssociationProfilRubVersion>();

				foreach (IProfil profil in _getListeProfils(mainManager))
				{
					foreach (IAssociationProfilRub association in profil.AssociationsProfilRub)
					{
						listeVersions.AddRange(association.Versions);
					}
				}

				return listeVersions;
			}
		}

		#endregion TransfertAssociationProfilRubVersion

		#region TransfertAssociationProfilVariable

		/// <summary>
		/// Transfers profile-to-variable links, keyed by (profile id, variable id), with external
		/// profiles mapped onto the common profile.
		/// </summary>
		private class TransfertAssociationProfilVariable : TransfertObjet<IAssociationProfilVariable>
		{
			#region TransfertObjet<IAssociationProfilVariable> Membres

			protected override PaieTransactableModel Model
			{
				get { return AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilVariableModel; }
			}

			protected override string LibelleClasse
			{
				get { return "Association Profil - Variable"; }
			}

			protected override string LibelleObjet(IAssociationProfilVariable objet)
			{
				// Variables are shown by Alias, so a label "Cadres" and an alias "SALBASE" give
				// "Cadres - SALBASE".
				return objet.Profil.Label + " - " + objet.Variable.Alias;
			}

			protected override void Copie(IAssociationProfilVariable source, IAssociationProfilVariable destination)
			{
				destination.TypeProfil = source.TypeProfil;
			}

			/// <summary>
			/// Uses the same external-profile swap as the other link classes; RechercheBySK must
			/// follow the same rule.
			/// </summary>
			protected override void CopieSK(IAssociationProfilVariable source, IAssociationProfilVariable destination)
			{
				if (source.Profil.TypeProfil == AlteTra.Model.PlanPaie.TypeProfilEnum.Externe)
				{
					destination.IdProfil = DestinationMainManager.PlanPaieManager.ProfilCommun.InstanceId;
				}
				else
				{
					destination.IdProfil = source.IdProfil;
				}

				destination.IdVariable = source.IdVariable;
			}

			/// <summary>
			/// Both this conversion and the display text identify the variable by its Alias, while
			/// the profile is shown by its label.
			/// </summary>
			protected override string ConvertFK(IAssociationProfilVariable source, string propertyName)
			{
				if (AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilVariableModel.IdProfilProperty.Name == propertyName)
				{
					return source.Profil.Label;
				}

				if (AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilVariableModel.IdVariableProperty.Name == propertyName)
				{
					return source.Variable.Alias;
				}

				return base.ConvertFK(source, propertyName);
			}

			protected override IAssociationProfilVariable RechercheById(IAssociationProfilVariable source)
			{
				return DestinationMainManager.PlanPaieManager.GetAssociationProfilVariableByPK(source.InstanceId);
			}

			/// <summary>
			/// Looks up by (common profile id, variable id) when the source profile is external,
			/// and otherwise by the source's own two ids.
			/// </summary>
			protected override IAssociationProfilVariable RechercheBySK(IAssociationProfilVariable source)
			{
				if (source.Profil.TypeProfil == AlteTra.Model.PlanPaie.TypeProfilEnum.Externe)
				{
					return DestinationMainManager.PlanPaieManager.GetAssociationProfilVariableBySK(DestinationMainManager.PlanPaieManager.ProfilCommun.InstanceId, source.IdVariable);
				}

				return DestinationMainManager.PlanPaieManager.GetAssociationProfilVariableBySK(source.IdProfil, source.IdVariable);
			}

			protected override void RenameSK(
				IAssociationProfilVariable doublon,
				bool sage)
			{ }

			protected override IAssociationProfilVariable Cree(IAssociationProfilVariable source)
			{
				IAssociationProfilVariable cree = this.New(source);
				return cree;
			}

			protected override TypeActionTransfert ActionTransfert
			{
				get { return TransfertDonnees.TypeActionTransfert.Insert | TypeActionTransfert.Update; }
			}

			protected override TypeActionDoublon ActionDoublon
			{
				get { return TransfertDonnees.TypeActionDoublon.Delete; }
			}

			#endregion TransfertObjet<IAssociationProfilVariable> Membres

			/// <summary>
			/// Collects the variable links of every profile from _getListeProfils into one list.
			/// </summary>
			protected override IEnumerable<IAssociationProfilVariable> GetListeObjets(IPaieMainManager mainManager)
			{
				List<IAssociationProfilVariable> listeAssociations = new List<IAssociationProfilVariable>();

				foreach (IProfil profil in _getListeProfils(mainManager))
				{
					listeAssociations.AddRange(profil.AssociationsProfilVariable);
				}

				return listeAssociations;
			}
		}

		#endregion TransfertAssociationProfilVariable

		#region TransfertAssociationProfilVariableVersion

		private partial class TransfertAssociationProfilVariableVersion : TransfertObjet<IAssociationProfilVariableVersion>
		{
			#region TransfertObjet<IAssociationProfilVariableVersion> Membres

			/// <summary>
			/// Versions of profile-to-variable links use their own model descriptor. As in the
			/// other version classes, the key is the link id, the start plan update id and the
			/// start date.
			/// </summary>
			protected override PaieTransactableModel Model
			{
				get { return AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilVariableVersionModel; }
			}

			protected override string LibelleClasse
			{
				get { return "AssociationProfilVariable - Plan paie"; }
			}

			/// <summary>
			/// Joins the link's profile code, its variable code and the start update's Libelle, for
			/// example "P - V - Maj 1".
			/// </summary>
			protected override string LibelleObjet(IAssociationProfilVariableVersion objet)
			{
				return objet.AssociationProfilVariable.CodeProfil + " - " + objet.AssociationProfilVariable.CodeVariable + " - " + objet.MiseAJourPlanPaieDebut.Libelle;
			}

			/// <summary>
			/// Copies only the end of the validity period; the start fields are written by CopieSK.
			/// </summary>
			protected override void Copie(IAssociationProfilVariableVersion source, IAssociationProfilVariableVersion destination)
			{
				destination.IdMiseAJourPlanPaieFin = source.IdMiseAJourPlanPaieFin;
				destination.DateFin = source.DateFin;
			}

			protected override void CopieSK(IAssociationProfilVariableVersion source, IAssociationProfilVariableVersion destination)
			{
				destination.IdAssociationProfilVariable = source.IdAssociationProfilVariable;
				destination.IdMiseAJourPlanPaieDebut = source.IdMiseAJourPlanPaieDebut;
				destination.DateDebut = source.DateDebut;
			}

			/// <summary>
			/// The link appears as "profile code/variable code", and the start or end plan update
			/// appears by its Libelle.
			/// </summary>
			protected override string ConvertFK(IAssociationProfilVariableVersion source, string propertyName)
			{
				if (AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilVariableVersionModel.IdAssociationProfilVariableProperty.Name == propertyName)
				{
					return source.AssociationProfilVariable.CodeProfil + "/" + source.AssociationProfilVariable.CodeVariable;
				}

				if (AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilVariableVersionModel.IdMiseAJourPlanPaieDebutProperty.Name == propertyName)
				{
					return source.MiseAJourPlanPaieDebut.Libelle;
				}

				if (AlteTra.Model.Main.PaieModel.Instance.PlanPaieModel.AssociationProfilVariableVersionModel.IdMiseAJourPlanPaieFinProperty.Name == propertyName)
				{
					return source.MiseAJourPlanPaieFin.Libelle;
				}

				return base.ConvertFK(source, propertyName);
			}

			protected override IAssociationProfilVariableVersion RechercheById(IAssociationProfilVariableVersion source)
			{
				return DestinationMainManager.PlanPaieManager.GetAssociationProfilVariableVersionByPK(source.InstanceId);
			}

			/// <summary>
			/// Searches on the same three key fields that CopieSK writes.
			/// </summary>
			protected override IAssociationProfilVariableVersion RechercheBySK(IAssociationProfilVariableVersion source)
			{
				return DestinationMainManager.PlanPaieManager.GetAssociationProfilVariableVersionBySK(source.IdAssociationProfilVariable, source.IdMiseAJourPlanPaieDebut, source.DateDebut);
			}

			protected override void RenameSK(
				IAssociationProfilVariableVersion doublon,
				bool sage)
			{ }

			protected override IAssociationProfilVariableVersion Cree(IAssociationProfilVariableVersion source)
			{
				IAssociationProfilVariableVersion cree = this.New(source);
				return cree;
			}

			protected override TypeActionTransfert ActionTransfert
			{
				get { return TransfertDonnees.TypeActionTransfert.Insert | TypeActionTransfert.Update; }
			}

			/// <summary>
			/// Handles duplicates with Delete, like the other association classes in this file.
			/// </summary>
			protected override TypeActionDoublon ActionDoublon
			{
				get { return TransfertDonnees.TypeActionDoublon.Delete; }
			}

			#endregion TransfertObjet<IAssociationProfilVariableVersion> Membres
		}

		#endregion TransfertAssociationProfilVariableVersion
	}
}
