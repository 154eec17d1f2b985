using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	/// <summary>
	/// Transfert des grilles.
	/// </summary>
	internal sealed class TransfertGrilleTrancheLigne : TransfertObjet<IGrilleTrancheLigne>
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="transfertContext">Contexte du transfert d'objets entre deux BD.</param>
		internal TransfertGrilleTrancheLigne(TransfertContext transfertContext) : base(transfertContext)
		{ }

		#region Propriétés
		/// <summary>
		/// Gets the model of the transfered object.
		/// </summary>
		protected override PaieTransactableModel Model
		{
			// Rows belong to a band, which belongs to a grid version.
			get{ return PaieModel.Instance.PlanPaieModel.GrilleTrancheLigneModel; }
		}

		/// <summary>
		/// Libellé de la classe affiché durant le transfert.
		/// </summary>
		protected override string LibelleClasse
		{
			get { return "Ligne pour une tranche"; }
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
			// Duplicate rows are deleted rather than renamed; RenameSK does nothing.
			get { return TypeActionDoublon.Delete; }
		}
		#endregion

		/// <summary>
		/// Libellé de l'objet affiché durant le transfert, pour montrer quels sont les objets traités.
		/// </summary>
		/// <param name="objet">Objet transféré.</param>
		/// <returns>Libellé de l'objet.</returns>
		protected override string LibelleObjet(IGrilleTrancheLigne objet)
		{
			// The first band of the version is the horizontal one and the second the vertical one;
			// the label adds the row number, for example "G1 - Tranche horizontale - 3".
			if (objet.GrilleTranche.GrilleVersion.GrilleTranches.Count > 0 && objet.GrilleTranche.GrilleVersion.GrilleTranches[0] == objet.GrilleTranche)
			{
				return string.Format("{0} - Tranche horizontale - {1}", objet.GrilleTranche.GrilleVersion.Grille.Code, objet.Numero);
			}
			if (objet.GrilleTranche.GrilleVersion.GrilleTranches.Count > 1 && objet.GrilleTranche.GrilleVersion.GrilleTranches[1] == objet.GrilleTranche)
			{
				return string.Format("{0} - Tranche verticale - {1}", objet.GrilleTranche.GrilleVersion.Grille.Code, objet.Numero);
			}
			// A row whose band is neither of the first two shows only the grid code, without its
			// number.
			return objet.GrilleTranche.GrilleVersion.Grille.Code;
		}

		#region Copie et contrôle des objets
		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void Copie(IGrilleTrancheLigne source, IGrilleTrancheLigne destination)
		{
			// The number is copied here as well as being part of the key used by RechercheBySK.
			destination.Numero = source.Numero;
			destination.Valeur = source.Valeur;
		}

		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void CopieSK(IGrilleTrancheLigne source, IGrilleTrancheLigne destination)
		{
			// Only the band id is set here; the number, the other half of the key, is copied in
			// Copie.
			destination.IdGrilleTranche = source.IdGrilleTranche;
		}
		#endregion

		#region Conversion des valeurs en code ou en Id
		/// <summary>
		/// Converti les PK des propriétés d'association en code utilisé pour la FK des mêmes propriétés.
		/// </summary>
		/// <param name="source">Object de la base principal contenant l'association.</param>
		/// <param name="propertyName">Nom de la propriété association à construire.</param>
		/// <returns>SK de l'association.</returns>
		protected override string ConvertFK(IGrilleTrancheLigne source, string propertyName)
		{
			if (PaieModel.Instance.PlanPaieModel.GrilleTrancheLigneModel.IdGrilleTrancheProperty.Name == propertyName)
			{
				// The band is referred to by its label, which, unlike the version reference used
				// elsewhere, does not name the grid or the version.
				return source.GrilleTranche.Libelle;
			}
			return base.ConvertFK(source, propertyName);
		}
		#endregion

		/// <summary>
		/// Recherche l'objet dans la base par l'Id.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec le même Id ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IGrilleTrancheLigne RechercheById(IGrilleTrancheLigne source)
		{
			return Context.TargetMainManager.PlanPaieManager.GetGrilleTrancheLigneByPK(source.InstanceId);
		}


		/// <summary>
		/// Recherche l'objet dans la base par une clé d'unicité.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec la même clé d'unicité ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IGrilleTrancheLigne RechercheBySK(IGrilleTrancheLigne source)
		{
			// A row is unique by its band plus its number inside that band.
			return Context.TargetMainManager.PlanPaieManager.GetGrilleTrancheLigneBySK(source.IdGrilleTranche, source.Numero);
		}

		/// <summary>
		/// Modifie la clé d'unicité dans le cas d'un affichage de doublon.
		/// </summary>
		/// <param name="doublon">Doublon dont la clé d'unicité doit être modifié.</param>
		/// <param name="sage">Si à <see langword="true"/>,<paramref name="doublon"/> provient de la base sage, sinon de la base principale.</param>
		protected override void RenameSK(IGrilleTrancheLigne doublon, bool sage)
		{
			// non concerné
		}

		/// <summary>
		/// Crée un objet dans la base avec les mêmes valeures pour les propriétés indiquées.
		/// </summary>
		/// <param name="source">Objet à copier de la base principale.</param>
		/// <returns>Objet nouvellement crée.</returns>
		protected override IGrilleTrancheLigne Cree(IGrilleTrancheLigne source)
		{
			IGrilleTrancheLigne objet = New<IGrilleTrancheLigne>(source);
			return objet;
		}

		/// <summary>
		/// Retourne la liste des objets dans la base principale pour le transfert.
		/// </summary>
		/// <param name="mainManager">Connection sur la base principale.</param>
		/// <returns>Liste des objets.</returns>
		protected override IEnumerable<IGrilleTrancheLigne> GetListeObjets(IPaieMainManager mainManager)
		{
			// Rows are collected through three levels: grid, version, then band.
			var liste = new List<IGrilleTrancheLigne>();
			foreach (IGrille grille in mainManager.PlanPaieManager.GetAllGrilles())
			{
				foreach (IGrilleVersion version in grille.Versions)
				{
					foreach (IGrilleTranche tranche in version.GrilleTranches)
					{
						liste.AddRange(tranche.GrilleTrancheLignes);
					}
				}
			}
			return liste;
		}
	}
}
