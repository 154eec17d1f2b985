using System.Collections.Generic;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	/// <summary>
	/// Transfert des jours fériés.
	/// </summary>
	internal sealed class TransfertJourFerie : TransfertObjet<IJourFerie>
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="transfertContext">Contexte du transfert d'objets entre deux BD.</param>
		internal TransfertJourFerie(TransfertContext transfertContext) : base(transfertContext)
		{ }

		#region Propriétés
		/// <summary>
		/// Gets the model of the transfered object.
		/// </summary>
		protected override PaieTransactableModel Model
		{
			// Public holidays are keyed by their day.
			get{ return PaieModel.Instance.InfosGlobalesModel.JourFerieModel; }
		}

		/// <summary>
		/// Libellé de la classe affiché durant le transfert.
		/// </summary>
		protected override string LibelleClasse
		{
			get { return "Jour férié"; }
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
			// A holiday whose day already exists is deleted, since days cannot be renamed.
			get { return TypeActionDoublon.Delete; }
		}

		#endregion

		/// <summary>
		/// Libellé de l'objet affiché durant le transfert, pour montrer quels sont les objets traités.
		/// </summary>
		/// <param name="objet">Objet transféré.</param>
		/// <returns>Libellé de l'objet.</returns>
		protected override string LibelleObjet(IJourFerie objet)
		{
			// The day is shown in localized form for the progress display.
			return objet.Jour.ToLocalizedString();
		}

		#region Copie et contrôle des objets
		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void Copie(IJourFerie source, IJourFerie destination)
		{
			// Only Fixe and Libelle are updated; the day is the key and is set in CopieSK.
			destination.Fixe = source.Fixe;
			destination.Libelle = source.Libelle;
		}

		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void CopieSK(IJourFerie source, IJourFerie destination)
		{
			destination.Jour = source.Jour;
		}
		#endregion

		/// <summary>
		/// Recherche l'objet dans la base par l'Id.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec le même Id ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IJourFerie RechercheById(IJourFerie source)
		{
			return Context.TargetMainManager.InfosGlobalesManager.GetJourFerieByPK(source.InstanceId);
		}


		/// <summary>
		/// Recherche l'objet dans la base par une clé d'unicité.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec la même clé d'unicité ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IJourFerie RechercheBySK(IJourFerie source)
		{
			// A holiday is unique by its day, so two holidays can never share a day.
			return Context.TargetMainManager.InfosGlobalesManager.GetJourFerieBySK(source.Jour);
		}

		/// <summary>
		/// Modifie la clé d'unicité dans le cas d'un affichage de doublon.
		/// </summary>
		/// <param name="doublon">Doublon dont la clé d'unicité doit être modifié.</param>
		/// <param name="sage">Si à <see langword="true"/>,<paramref name="doublon"/> provient de la base sage, sinon de la base principale.</param>
		protected override void RenameSK(IJourFerie doublon, bool sage)
		{
			// non concerné
		}

		/// <summary>
		/// Crée un objet dans la base avec les mêmes valeures pour les propriétés indiquées.
		/// </summary>
		/// <param name="source">Objet à copier de la base principale.</param>
		/// <returns>Objet nouvellement crée.</returns>
		protected override IJourFerie Cree(IJourFerie source)
		{
			IJourFerie objet = New<IJourFerie>(source);
			return objet;
		}

		/// <summary>
		/// Retourne la liste des objets dans la base principale pour le transfert.
		/// </summary>
		/// <param name="mainManager">Connection sur la base principale.</param>
		/// <returns>Liste des objets.</returns>
		protected override IEnumerable<IJourFerie> GetListeObjets(IPaieMainManager mainManager)
		{
			// All holidays are transferred in one flat list.
			return mainManager.InfosGlobalesManager.GetAllJoursFeries();
		}
	}
}
