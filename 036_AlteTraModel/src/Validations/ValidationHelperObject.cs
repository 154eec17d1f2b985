namespace AlteTra.Model.Validations
{
	/// <summary>
	/// Classe helper des validations applicatives.
	/// </summary>	
	public sealed class ValidationHelperObject : AlteTra.Model.Main.PaieHelperObject
	{
		#region Constructeur
		/// <summary>
		/// Constructeur de la classe <see cref="ValidationHelperObject" />.
		/// </summary>
		/// <param name="validation">L'entité à helper.</param>
		/// <returns>Une nouvelle instance de la classe <see cref="ValidationHelperObject" />.</returns>
		public ValidationHelperObject(IValidation validation) : base(validation) { }
		#endregion


		#region Méthodes

		#region Méthodes Helpers

		#endregion

		#region Méthodes diverses

		/// <summary>
		/// Propriété permettant de récupérer le libellé du traitement validé.
		/// </summary>
		public string Libelle
		{
			get
			{
				// Each validated processing step maps to a fixed label; any value not listed falls
				// through to the default text instead of throwing.
				switch(Validation.TraitementValide)
				{
					case Traitement.EditionBulletin:
						return "Bulletin";
					case Traitement.CreationDossier:
						return "Création du dossier";
					case Traitement.CreationSalarie:
						return "Création d'un salarié";
					case Traitement.EnvoiDUCS:
						return "Envoi DUCS";
				}
				// Returned for every step without a label, so a new step shows this placeholder
				// until a case is added above.
				return "libellé à ajouter dans ValidationHelperObject ...";
			}
		}
		#endregion
		#endregion

		#region Propriétés
	
		/// <summary>
		/// Getter de la propriété Validation.
		/// </summary>
		public IValidation Validation
		{
			get{ return (IValidation) Transactable;}
		}


		#endregion
	}
}
