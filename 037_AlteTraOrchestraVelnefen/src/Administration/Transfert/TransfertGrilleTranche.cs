using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	/// <summary>
	/// Transfert des grilles.
	/// </summary>
	internal sealed class TransfertGrilleTranche : TransfertObjet<IGrilleTranche>
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="transfertContext">Contexte du transfert d'objets entre deux BD.</param>
		internal TransfertGrilleTranche(TransfertContext transfertContext) : base(transfertContext)
		{ }

		#region Propriétés
		/// <summary>
		/// Gets the model of the transfered object.
		/// </summary>
		protected override PaieTransactableModel Model
		{
			// Bands hang off grid versions; this model is the band, not the grid.
			get{ return PaieModel.Instance.PlanPaieModel.GrilleTrancheModel; }
		}

		/// <summary>
		/// Libellé de la classe affiché durant le transfert.
		/// </summary>
		protected override string LibelleClasse
		{
			get { return "Tranche pour les grilles"; }
		}

		/// <summary>
		/// Action(s) de transfert autorisée(s) sur les objets de cette classe.
		/// </summary>
		protected override TypeActionTransfert ActionTransfert
		{
			get { return TypeActionTransfert.Insert | TypeActionTransfert.Update; }
		}

		/// <summary>
		/// Action(s) à effectuer en cas de doublon lors de la recherche des objets de cette classe.
		/// </summary>
		protected override TypeActionDoublon ActionDoublon
		{
			// A band that clashes as a duplicate is deleted rather than renamed, since RenameSK
			// does nothing here.
			get { return TypeActionDoublon.Delete; }
		}
		#endregion

		/// <summary>
		/// Libellé de l'objet affiché durant le transfert, pour montrer quels sont les objets traités.
		/// </summary>
		/// <param name="objet">Objet transféré.</param>
		/// <returns>Libellé de l'objet.</returns>
		protected override string LibelleObjet(IGrilleTranche objet)
		{
			// By position, the first band of a version is the horizontal one and the second the
			// vertical one; the counts guard against versions with fewer bands.
			if (objet.GrilleVersion.GrilleTranches.Count > 0 && objet.GrilleVersion.GrilleTranches[0] == objet)
			{
				return objet.GrilleVersion.Grille.Code + " - Tranche horizontale";
			}
			if (objet.GrilleVersion.GrilleTranches.Count > 1 && objet.GrilleVersion.GrilleTranches[1] == objet)
			{
				return objet.GrilleVersion.Grille.Code + " - Tranche verticale";
			}
			// Any band past the second, or one not found in its version's list, shows only the
			// grid code.
			return objet.GrilleVersion.Grille.Code;
		}

		#region Copie et contrôle des objets
		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void Copie(IGrilleTranche source, IGrilleTranche destination)
		{
			// Label, operator and tested value are copied; the version link is the key part and is
			// set in CopieSK.
			destination.Libelle = source.Libelle;
			destination.Operateur = source.Operateur;
			destination.ValeurTestee = source.ValeurTestee;
		}

		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void CopieSK(IGrilleTranche source, IGrilleTranche destination)
		{
			// Only the version id is copied as the key, since the band has no other stable key
			// field.
			destination.IdGrilleVersion = source.IdGrilleVersion;
		}
		#endregion

		#region Conversion des valeurs en code ou en Id
		/// <summary>
		/// Converti les PK des propriétés d'association en code utilisé pour la FK des mêmes propriétés.
		/// </summary>
		/// <param name="source">Object de la base principal contenant l'association.</param>
		/// <param name="propertyName">Nom de la propriété association à construire.</param>
		/// <returns>SK de l'association.</returns>
		protected override string ConvertFK(IGrilleTranche source, string propertyName)
		{
			if (PaieModel.Instance.PlanPaieModel.GrilleTrancheModel.IdGrilleVersionProperty.Name == propertyName)
			{
				// The version is written as grid code and plan update label joined with "/", the
				// same form the value and row transfers use.
				return source.GrilleVersion.Grille.Code + "/" + source.GrilleVersion.MiseAJourPlanPaie.Libelle;
			}
			return base.ConvertFK(source, propertyName);
		}
		#endregion

		/// <summary>
		/// Recherche l'objet dans la base par l'Id.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec le même Id ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IGrilleTranche RechercheById(IGrilleTranche source)
		{
			// Bands can only be matched by id, since the key lookup below always returns null.
			return Context.TargetMainManager.PlanPaieManager.GetGrilleTrancheByPK(source.InstanceId);
		}


		/// <summary>
		/// Recherche l'objet dans la base par une clé d'unicité.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec la même clé d'unicité ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IGrilleTranche RechercheBySK(IGrilleTranche source)
		{
			// inutilisable car le libellé peut être modifié.
			return null;
		}

		/// <summary>
		/// Modifie la clé d'unicité dans le cas d'un affichage de doublon.
		/// </summary>
		/// <param name="doublon">Doublon dont la clé d'unicité doit être modifié.</param>
		/// <param name="sage">Si à <see langword="true"/>,<paramref name="doublon"/> provient de la base sage, sinon de la base principale.</param>
		protected override void RenameSK(IGrilleTranche doublon, bool sage)
		{
			// non concerné
		}

		/// <summary>
		/// Crée un objet dans la base avec les mêmes valeures pour les propriétés indiquées.
		/// </summary>
		/// <param name="source">Objet à copier de la base principale.</param>
		/// <returns>Objet nouvellement crée.</returns>
		protected override IGrilleTranche Cree(IGrilleTranche source)
		{
			IGrilleTranche objet = New<IGrilleTranche>(source);
			return objet;
		}

		/// <summary>
		/// Retourne la liste des objets dans la base principale pour le transfert.
		/// </summary>
		/// <param name="mainManager">Connection sur la base principale.</param>
		/// <returns>Liste des objets.</returns>
		protected override IEnumerable<IGrilleTranche> GetListeObjets(IPaieMainManager mainManager)
		{
			// Bands are collected through every version of every grid in the main database.
			var liste = new List<IGrilleTranche>();
			foreach (IGrille grille in mainManager.PlanPaieManager.GetAllGrilles())
			{
				foreach (IGrilleVersion version in grille.Versions)
				{
					liste.AddRange(version.GrilleTranches);
				}
			}
			return liste;
		}
	}
}
