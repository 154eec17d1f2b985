using System;
using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	/// <summary>
	/// Transfert des grilles.
	/// </summary>
	internal sealed class TransfertGrilleResultat : TransfertObjet<IGrilleResultat>
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="transfertContext">Contexte du transfert d'objets entre deux BD.</param>
		internal TransfertGrilleResultat(TransfertContext transfertContext) : base(transfertContext)
		{ }

		#region Propriétés
		/// <summary>
		/// Gets the model of the transfered object.
		/// </summary>
		protected override PaieTransactableModel Model
		{
			// Values are attached to grid versions, so this model is the value row, not the grid;
			// the base class drives the transfer through it.
			get{ return PaieModel.Instance.PlanPaieModel.GrilleResultatModel; }
		}

		/// <summary>
		/// Libellé de la classe affiché durant le transfert.
		/// </summary>
		protected override string LibelleClasse
		{
			get { return "Valeur pour une grille"; }
		}

		/// <summary>
		/// Action(s) de transfert autorisée(s) sur les objets de cette classe.
		/// </summary>
		protected override TypeActionTransfert ActionTransfert
		{
			// Values are only inserted or updated; nothing here removes a value from the secondary
			// database.
			get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
		}

		/// <summary>
		/// Action(s) à effectuer en cas de doublon lors de la recherche des objets de cette classe.
		/// </summary>
		protected override TypeActionDoublon ActionDoublon
		{
			// A value whose key already exists is ignored rather than deleted or renamed, so
			// RenameSK below has nothing to do.
			get { return TypeActionDoublon.Ignore; }
		}
		#endregion

		/// <summary>
		/// Libellé de l'objet affiché durant le transfert, pour montrer quels sont les objets traités.
		/// </summary>
		/// <param name="objet">Objet transféré.</param>
		/// <returns>Libellé de l'objet.</returns>
		protected override string LibelleObjet(IGrilleResultat objet)
		{
			// The label shows the grid code with the horizontal and vertical row ids, for example
			// "G1 - 12 - 7", because a value is identified by its two rows.
			return string.Format("{0} - {1} - {2}", objet.GrilleVersion.Grille.Code, objet.IdGrilleTrancheLigneHorizontale, objet.IdGrilleTrancheLigneVerticale);
		}

		#region Copie et contrôle des objets
		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void Copie(IGrilleResultat source, IGrilleResultat destination)
		{
			// Only the value itself is copied here; the version and row ids belong to the key and
			// are set in CopieSK.
			destination.Valeur = source.Valeur;
		}

		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void CopieSK(IGrilleResultat source, IGrilleResultat destination)
		{
			// These three ids together form the uniqueness key used by RechercheBySK, so all three
			// must be set for the lookup to match.
			destination.IdGrilleVersion = source.IdGrilleVersion;
			destination.IdGrilleTrancheLigneHorizontale = source.IdGrilleTrancheLigneHorizontale;
			destination.IdGrilleTrancheLigneVerticale = source.IdGrilleTrancheLigneVerticale;
		}
		#endregion

		#region Conversion des valeurs en code ou en Id
		/// <summary>
		/// Converti les PK des propriétés d'association en code utilisé pour la FK des mêmes propriétés.
		/// </summary>
		/// <param name="source">Object de la base principal contenant l'association.</param>
		/// <param name="propertyName">Nom de la propriété association à construire.</param>
		/// <returns>SK de l'association.</returns>
		protected override string ConvertFK(IGrilleResultat source, string propertyName)
		{
			if (PaieModel.Instance.PlanPaieModel.GrilleResultatModel.IdGrilleVersionProperty.Name == propertyName)
			{
				// A version is identified across databases by grid code and plan update label
				// joined with "/", for example "G1/Update A", because its own id is not shared
				// between databases.
				return source.GrilleVersion.Grille.Code + "/" + source.GrilleVersion.MiseAJourPlanPaie.Libelle;
			}
			if (PaieModel.Instance.PlanPaieModel.GrilleResultatModel.IdGrilleTrancheLigneHorizontaleProperty.Name == propertyName)
			{
				// The row ids are passed as plain text with no code mapping, unlike the version.
				return source.IdGrilleTrancheLigneHorizontale.ToString();
			}
			if (PaieModel.Instance.PlanPaieModel.GrilleResultatModel.IdGrilleTrancheLigneVerticaleProperty.Name == propertyName)
			{
				return source.IdGrilleTrancheLigneVerticale.ToString();
			}
			return base.ConvertFK(source, propertyName);
		}
		#endregion

		/// <summary>
		/// Recherche l'objet dans la base par l'Id.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec le même Id ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IGrilleResultat RechercheById(IGrilleResultat source)
		{
			// The lookup by id is tried with the source instance id, which matches only if the row
			// kept the same id in the secondary database.
			return Context.TargetMainManager.PlanPaieManager.GetGrilleResultatByPK(source.InstanceId);
		}


		/// <summary>
		/// Recherche l'objet dans la base par une clé d'unicité.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec la même clé d'unicité ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IGrilleResultat RechercheBySK(IGrilleResultat source)
		{
			// The key is version id plus both row ids; a value sits at the crossing of one
			// horizontal and one vertical row of one version.
			return Context.TargetMainManager.PlanPaieManager.GetGrilleResultatBySK(source.IdGrilleVersion, source.IdGrilleTrancheLigneHorizontale, source.IdGrilleTrancheLigneVerticale);
		}

		/// <summary>
		/// Modifie la clé d'unicité dans le cas d'un affichage de doublon.
		/// </summary>
		/// <param name="doublon">Doublon dont la clé d'unicité doit être modifié.</param>
		/// <param name="sage">Si à <see langword="true"/>,<paramref name="doublon"/> provient de la base sage, sinon de la base principale.</param>
		protected override void RenameSK(IGrilleResultat doublon, bool sage)
		{
			// non concerné
		}

		/// <summary>
		/// Crée un objet dans la base avec les mêmes valeures pour les propriétés indiquées.
		/// </summary>
		/// <param name="source">Objet à copier de la base principale.</param>
		/// <returns>Objet nouvellement crée.</returns>
		protected override IGrilleResultat Cree(IGrilleResultat source)
		{
			IGrilleResultat objet = New<IGrilleResultat>(source);
			return objet;
		}

		/// <summary>
		/// Retourne la liste des objets dans la base principale pour le transfert.
		/// </summary>
		/// <param name="mainManager">Connection sur la base principale.</param>
		/// <returns>Liste des objets.</returns>
		protected override IEnumerable<IGrilleResultat> GetListeObjets(IPaieMainManager mainManager)
		{
			// Values are gathered grid by grid and version by version, so a version with no values
			// adds nothing and the list may be empty.
			var liste = new List<IGrilleResultat>();
			foreach (IGrille grille in mainManager.PlanPaieManager.GetAllGrilles())
			{
				foreach (IGrilleVersion version in grille.Versions)
				{
					liste.AddRange(version.GrilleResultats);
				}
			}
			return liste;
		}
	}
}
