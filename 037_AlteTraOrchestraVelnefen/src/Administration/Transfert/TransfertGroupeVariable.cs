using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
	/// <summary>
	/// Transfert des groupes de variables.
	/// </summary>
	internal sealed class TransfertGroupeVariable : TransfertObjet<IGroupeVariable>
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="transfertContext">Contexte du transfert d'objets entre deux BD.</param>
		internal TransfertGroupeVariable(TransfertContext transfertContext) : base(transfertContext)
		{ }

		#region Propriétés
		/// <summary>
		/// Gets the model of the transfered object.
		/// </summary>
		protected override PaieTransactableModel Model
		{
			// Variable groups are keyed by their code.
			get{ return PaieModel.Instance.PlanPaieModel.GroupeVariableModel; }
		}

		/// <summary>
		/// Libellé de la classe affiché durant le transfert.
		/// </summary>
		protected override string LibelleClasse
		{
			get { return "Groupe de variable"; }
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
			// Duplicates are renamed rather than deleted.
			get { return TypeActionDoublon.Rename; }
		}
		#endregion

		/// <summary>
		/// Libellé de l'objet affiché durant le transfert, pour montrer quels sont les objets traités.
		/// </summary>
		/// <param name="objet">Objet transféré.</param>
		/// <returns>Libellé de l'objet.</returns>
		protected override string LibelleObjet(IGroupeVariable objet)
		{
			return objet.Code;
		}

		#region Copie et contrôle des objets
		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void Copie(IGroupeVariable source, IGroupeVariable destination)
		{
			destination.Libelle = source.Libelle;
			destination.Description = source.Description;
			// The label, description and FrontOuvert flag are copied; the code is the key and is
			// set in CopieSK.
			destination.FrontOuvert = source.FrontOuvert;
		}

		/// <summary>
		/// Copie les objets de la base principale vers la base secondaire.
		/// </summary>
		/// <param name="source">Objet de la base principale à copier.</param>
		/// <param name="destination">Objet de la base secondaire.</param>
		protected override void CopieSK(IGroupeVariable source, IGroupeVariable destination)
		{
			destination.Code = source.Code;
		}
		#endregion

		/// <summary>
		/// Recherche l'objet dans la base par l'Id.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec le même Id ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IGroupeVariable RechercheById(IGroupeVariable source)
		{
			return Context.TargetMainManager.PlanPaieManager.GetGroupeVariableByPK(source.InstanceId);
		}


		/// <summary>
		/// Recherche l'objet dans la base par une clé d'unicité.
		/// </summary>
		/// <param name="source">Objet source de la base principale.</param>
		/// <returns>Objet de la base secondaire avec la même clé d'unicité ou <see langword="null"/> s'il n'existe pas.</returns>
		protected override IGroupeVariable RechercheBySK(IGroupeVariable source)
		{
			return Context.TargetMainManager.PlanPaieManager.GetGroupeVariableBySK(source.Code);
		}

		/// <summary>
		/// Modifie la clé d'unicité dans le cas d'un affichage de doublon.
		/// </summary>
		/// <param name="doublon">Doublon dont la clé d'unicité doit être modifié.</param>
		/// <param name="sage">Si à <see langword="true"/>,<paramref name="doublon"/> provient de la base sage, sinon de la base principale.</param>
		protected override void RenameSK(IGroupeVariable doublon, bool sage)
		{
			// Unlike the other renames, which add a prefix based on the sage flag, this one
			// derives the new code from the object and its current code and ignores the flag.
			doublon.Code = TransfertDonnees.ChangeValeurDoublon(doublon, doublon.Code);
		}

		/// <summary>
		/// Crée un objet dans la base avec les mêmes valeures pour les propriétés indiquées.
		/// </summary>
		/// <param name="source">Objet à copier de la base principale.</param>
		/// <returns>Objet nouvellement crée.</returns>
		protected override IGroupeVariable Cree(IGroupeVariable source)
		{
			IGroupeVariable objet = New<IGroupeVariable>(source);
			return objet;
		}

		/// <summary>
		/// Retourne la liste des objets dans la base principale pour le transfert.
		/// </summary>
		/// <param name="mainManager">Connection sur la base principale.</param>
		/// <returns>Liste des objets.</returns>
		protected override IEnumerable<IGroupeVariable> GetListeObjets(IPaieMainManager mainManager)
		{
			return mainManager.PlanPaieManager.GetAllGroupeVariables();
		}
	}
}
