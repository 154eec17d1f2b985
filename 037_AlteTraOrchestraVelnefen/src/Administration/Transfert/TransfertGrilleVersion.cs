using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	/// <summary>
	/// Transfert des grilles.
	/// </summary>
	internal sealed class TransfertGrilleVersion : TransfertObjet<IGrilleVersion>
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="transfertContext">Contexte du transfert d'objets entre deux BD.</param>
		internal TransfertGrilleVersion(TransfertContext transfertContext) : base(transfertContext)
		{ }

		#region Propriétés
		/// <summary>
		/// Gets the model of the transfered object.
		/// </summary>
		protected override PaieTransactableModel Model
		{
			// A version links a grid to one payroll-plan update.
			get{ return PaieModel.Instance.PlanPaieModel.GrilleVersionModel; }
		}

		/// <summary>
		/// Libellé de la classe affiché durant le transfert.
		/// </summary>
		protected override string LibelleClasse
		{
			get { return "Grille - Plan paie"; }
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
			// A version that clashes as a duplicate is deleted rather than renamed.
			get { return TypeActionDoublon.Delete; }
		}
		#endregion

		/// <summary>
		/// Libellé de l'objet affiché durant le transfert, pour montrer quels sont les objets traités.
		/// </summary>
		/// <param name="objet">Objet transféré.</param>
		/// <returns>Libellé de l'objet.</returns>
		protected override string LibelleObjet(IGrilleVersion objet)
		{
			// The label pairs the grid code with the update label, the same two parts that make up
			// the key.
			return objet.Grille.Code + " - "  + objet.MiseAJourPlanPaie.Libelle;
		}

		#region Copie et contrôle des objets
		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void Copie(IGrilleVersion source, IGrilleVersion destination)
		{
			// Only the value is copied; the grid and update ids make up the key and are set in
			// CopieSK.
			destination.Valeur = source.Valeur;
		}

		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void CopieSK(IGrilleVersion source, IGrilleVersion destination)
		{
			// The grid id and the update id together form the key looked up by RechercheBySK.
			destination.IdGrille = source.IdGrille;
			destination.IdMiseAJourPlanPaie = source.IdMiseAJourPlanPaie;
		}
		#endregion

		#region Conversion des valeurs en code ou en Id
		/// <summary>
		/// Converti les PK des propriétés d'association en code utilisé pour la FK des mêmes propriétés.
		/// </summary>
		/// <param name="source">Object de la base principal contenant l'association.</param>
		/// <param name="propertyName">Nom de la propriété association à construire.</param>
		/// <returns>SK de l'association.</returns>
		protected override string ConvertFK(IGrilleVersion source, string propertyName)
		{
			if (PaieModel.Instance.PlanPaieModel.GrilleVersionModel.IdGrilleProperty.Name == propertyName)
			{
				// The grid is referred to by its code and the update by its label, so both
				// references can be resolved in the other database.
				return source.Grille.Code;
			}
			if (PaieModel.Instance.PlanPaieModel.GrilleVersionModel.IdMiseAJourPlanPaieProperty.Name == propertyName)
			{
				return source.MiseAJourPlanPaie.Libelle;
			}
			return base.ConvertFK(source, propertyName);
		}
		#endregion

		/// <summary>
		/// Recherche l'objet dans la base par l'Id.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec le même Id ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IGrilleVersion RechercheById(IGrilleVersion source)
		{
			return Context.TargetMainManager.PlanPaieManager.GetGrilleVersionByPK(source.InstanceId);
		}


		/// <summary>
		/// Recherche l'objet dans la base par une clé d'unicité.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec la même clé d'unicité ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IGrilleVersion RechercheBySK(IGrilleVersion source)
		{
			// There is at most one version per grid and update pair.
			return Context.TargetMainManager.PlanPaieManager.GetGrilleVersionBySK(source.IdGrille, source.IdMiseAJourPlanPaie);
		}

		/// <summary>
		/// Modifie la clé d'unicité dans le cas d'un affichage de doublon.
		/// </summary>
		/// <param name="doublon">Doublon dont la clé d'unicité doit être modifié.</param>
		/// <param name="sage">Si à <see langword="true"/>,<paramref name="doublon"/> provient de la base sage, sinon de la base principale.</param>
		protected override void RenameSK(IGrilleVersion doublon, bool sage)
		{
			// non concerné
		}

		/// <summary>
		/// Crée un objet dans la base avec les mêmes valeures pour les propriétés indiquées.
		/// </summary>
		/// <param name="source">Objet à copier de la base principale.</param>
		/// <returns>Objet nouvellement crée.</returns>
		protected override IGrilleVersion Cree(IGrilleVersion source)
		{
			IGrilleVersion objet = New<IGrilleVersion>(source);
			return objet;
		}

		/// <summary>
		/// Retourne la liste des objets dans la base principale pour le transfert.
		/// </summary>
		/// <param name="mainManager">Connection sur la base principale.</param>
		/// <returns>Liste des objets.</returns>
		protected override IEnumerable<IGrilleVersion> GetListeObjets(IPaieMainManager mainManager)
		{
			// Versions of every grid are flattened into one list.
			var liste = new List<IGrilleVersion>();
			foreach (IGrille grille in mainManager.PlanPaieManager.GetAllGrilles())
			{
				liste.AddRange(grille.Versions);
			}
			return liste;
		}
	}
}
