using System.Collections.Generic;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	/// <summary>
	/// Transfert des groupes de convention collective.
	/// </summary>
	internal sealed class TransfertGroupeConvention : TransfertObjet<IGroupeConvention>
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="transfertContext">Contexte du transfert d'objets entre deux BD.</param>
		internal TransfertGroupeConvention(TransfertContext transfertContext) : base(transfertContext)
		{ }

		#region Propriétés
		/// <summary>
		/// Gets the model of the transfered object.
		/// </summary>
		protected override PaieTransactableModel Model
		{
			// Collective-agreement groups are keyed by their code alone.
			get{ return PaieModel.Instance.InfosGlobalesModel.GroupeConventionModel; }
		}

		/// <summary>
		/// Libellé de la classe affiché durant le transfert.
		/// </summary>
		protected override string LibelleClasse
		{
			get { return "Groupe Convention collective"; }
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
			// A duplicate is renamed rather than deleted, so both the existing group and the
			// transferred one are kept.
			get { return TypeActionDoublon.Rename; }
		}
		#endregion

		/// <summary>
		/// Libellé de l'objet affiché durant le transfert, pour montrer quels sont les objets traités.
		/// </summary>
		/// <param name="objet">Objet transféré.</param>
		/// <returns>Libellé de l'objet.</returns>
		protected override string LibelleObjet(IGroupeConvention objet)
		{
			return objet.Code;
		}

		#region Copie et contrôle des objets
		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void Copie(IGroupeConvention source, IGroupeConvention destination)
		{
			// Only the label is copied; the code is the key and is set in CopieSK.
			destination.Libelle = source.Libelle;
		}

		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void CopieSK(IGroupeConvention source, IGroupeConvention destination)
		{
			destination.Code = source.Code;
		}
		#endregion

		/// <summary>
		/// Recherche l'objet dans la base par l'Id.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec le même Id ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IGroupeConvention RechercheById(IGroupeConvention source)
		{
			return Context.TargetMainManager.InfosGlobalesManager.GetGroupeConventionByPK(source.InstanceId);
		}


		/// <summary>
		/// Recherche l'objet dans la base par une clé d'unicité.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec la même clé d'unicité ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IGroupeConvention RechercheBySK(IGroupeConvention source)
		{
			// The key lookup uses the code alone.
			return Context.TargetMainManager.InfosGlobalesManager.GetGroupeConventionBySK(source.Code);
		}

		/// <summary>
		/// Modifie la clé d'unicité dans le cas d'un affichage de doublon.
		/// </summary>
		/// <param name="doublon">Doublon dont la clé d'unicité doit être modifié.</param>
		/// <param name="sage">Si à <see langword="true"/>,<paramref name="doublon"/> provient de la base sage, sinon de la base principale.</param>
		protected override void RenameSK(IGroupeConvention doublon, bool sage)
		{
			// The prefix depends on whether the duplicate comes from the sage database or the main
			// one, so the two copies end up with different codes.
			doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
		}

		/// <summary>
		/// Crée un objet dans la base avec les mêmes valeures pour les propriétés indiquées.
		/// </summary>
		/// <param name="source">Objet à copier de la base principale.</param>
		/// <returns>Objet nouvellement crée.</returns>
		protected override IGroupeConvention Cree(IGroupeConvention source)
		{
			IGroupeConvention objet = New<IGroupeConvention>(source);
			return objet;
		}

		/// <summary>
		/// Retourne la liste des objets dans la base principale pour le transfert.
		/// </summary>
		/// <param name="mainManager">Connection sur la base principale.</param>
		/// <returns>Liste des objets.</returns>
		protected override IEnumerable<IGroupeConvention> GetListeObjets(IPaieMainManager mainManager)
		{
			// All groups are transferred in one flat list.
			return mainManager.InfosGlobalesManager.GetAllGroupesConventions();
		}
	}
}
