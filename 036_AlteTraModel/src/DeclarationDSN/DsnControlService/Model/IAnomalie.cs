namespace AlteTra.Model.DeclarationDSN.DsnControlService.Model
{
	/// <summary>
	/// Anomalie décrite dans le <see cref="IRapportControle"/>.
	/// </summary>
	public interface IAnomalie
	{
		/// <summary>
		/// Code anomalie.
		/// </summary>
		string CodeAnomalie { get; }

		/// <summary>
		/// Code de la rubrique.
		/// </summary>
		string CodeRubrique { get; }

		/// <summary>
		/// Libellé de la rubrique.
		/// </summary>
		string LibelleRubrique { get; }

		/// <summary>
		/// Valeur de la rubrique.
		/// </summary>
		string ValeurRubrique { get; }

		/// <summary>
		/// Anomalie bloquante ou non.
		/// </summary>
		bool EstBloquante { get; }

		/// <summary>
		/// Libellé d'erreur.
		/// </summary>
		string Message { get; }

		/// <summary>
		/// Salarié associé.
		/// </summary>
		ISalarie Salarie { get; }

		/// <summary>
		/// Contrat associé.
		/// </summary>
		IContrat Contrat { get; }

		/// <summary>
		/// Numéro de ligne dans la DSN.
		/// </summary>
		int NumeroLigne { get; }

		/// <summary>
		/// Extrait de ligne DSN du fichier généré.
		/// </summary>
		string Extrait { get; }
	}
}
