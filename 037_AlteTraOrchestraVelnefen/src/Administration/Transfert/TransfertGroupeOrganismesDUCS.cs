using System.Collections.Generic;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	/// <summary>
	/// Transfert des groupes d'organismes DUCS.
	/// </summary>
	internal sealed class TransfertGroupeOrganismesDUCS : TransfertObjet<IGroupeOrganismesDUCS>
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="transfertContext">Contexte du transfert d'objets entre deux BD.</param>
		internal TransfertGroupeOrganismesDUCS(TransfertContext transfertContext) : base(transfertContext)
		{ }

		#region Propriétés
		/// <summary>
		/// Gets the model of the transfered object.
		/// </summary>
		protected override PaieTransactableModel Model
		{
			// Contribution-body groups are keyed by their code.
			get{ return PaieModel.Instance.DeclarationDUCSModel.GroupeOrganismesDUCSModel; }
		}

		/// <summary>
		/// Libellé de la classe affiché durant le transfert.
		/// </summary>
		protected override string LibelleClasse
		{
			get { return "GroupeOrganismeDUCS"; }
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
			// Duplicates are renamed with a prefix so that both copies are kept.
			get { return TypeActionDoublon.Rename; }
		}
		#endregion

		/// <summary>
		/// Libellé de l'objet affiché durant le transfert, pour montrer quels sont les objets traités.
		/// </summary>
		/// <param name="objet">Objet transféré.</param>
		/// <returns>Libellé de l'objet.</returns>
		protected override string LibelleObjet(IGroupeOrganismesDUCS objet)
		{
			return objet.Code;
		}

		#region Copie et contrôle des objets
		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void Copie(IGroupeOrganismesDUCS source, IGroupeOrganismesDUCS destination)
		{
			// The company name, institution code, SIREN and SIRET are copied; the code is the key
			// and is set in CopieSK.
			destination.RaisonSociale = source.RaisonSociale;
			destination.CodeInstitutionDUCS = source.CodeInstitutionDUCS;
			destination.Siren = source.Siren;
			destination.Siret = source.Siret;

			// An existing group without a bank record gets an empty one attached; new groups are
			// skipped here.
			if (!destination.IsNew && destination.GroupeOrganismesDUCSBanque == null)
			{
				// The bank record is created through the destination's own manager so it is stored
				// in the secondary database.
				IGroupeOrganismesDUCSBanque groupeOrganismesDUCSBanque = destination.MainManager.DeclarationDUCSManager.CreateGroupeOrganismesDUCSBanque();
				// Setting the back-reference is what links the new bank record to this group.
				groupeOrganismesDUCSBanque.GroupeOrganismesDUCS = destination;
			}
		}

		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void CopieSK(IGroupeOrganismesDUCS source, IGroupeOrganismesDUCS destination)
		{
			destination.Code = source.Code;
		}
		#endregion

		/// <summary>
		/// Recherche l'objet dans la base par l'Id.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec le même Id ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IGroupeOrganismesDUCS RechercheById(IGroupeOrganismesDUCS source)
		{
			return Context.TargetMainManager.DeclarationDUCSManager.GetGroupeOrganismesDUCSByPK(source.InstanceId);
		}


		/// <summary>
		/// Recherche l'objet dans la base par une clé d'unicité.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec la même clé d'unicité ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IGroupeOrganismesDUCS RechercheBySK(IGroupeOrganismesDUCS source)
		{
			// The key lookup uses the code alone.
			return Context.TargetMainManager.DeclarationDUCSManager.GetGroupeOrganismesDUCSBySK(source.Code);
		}

		/// <summary>
		/// Modifie la clé d'unicité dans le cas d'un affichage de doublon.
		/// </summary>
		/// <param name="doublon">Doublon dont la clé d'unicité doit être modifié.</param>
		/// <param name="sage">Si à <see langword="true"/>,<paramref name="doublon"/> provient de la base sage, sinon de la base principale.</param>
		protected override void RenameSK(IGroupeOrganismesDUCS doublon, bool sage)
		{
			// The prefix depends on the sage flag, as for the collective-agreement groups.
			doublon.Code = TransfertDonnees.AddPrefixeDoublon(doublon.Code, sage);
		}

		/// <summary>
		/// Crée un objet dans la base avec les mêmes valeures pour les propriétés indiquées.
		/// </summary>
		/// <param name="source">Objet à copier de la base principale.</param>
		/// <returns>Objet nouvellement crée.</returns>
		protected override IGroupeOrganismesDUCS Cree(IGroupeOrganismesDUCS source)
		{
			IGroupeOrganismesDUCS objet = New<IGroupeOrganismesDUCS>(source);
			return objet;
		}

		/// <summary>
		/// Retourne la liste des objets dans la base principale pour le transfert.
		/// </summary>
		/// <param name="mainManager">Connection sur la base principale.</param>
		/// <returns>Liste des objets.</returns>
		protected override IEnumerable<IGroupeOrganismesDUCS> GetListeObjets(IPaieMainManager mainManager)
		{
			return mainManager.DeclarationDUCSManager.GetAllGroupeOrganismesDUCSs();
		}
	}
}
