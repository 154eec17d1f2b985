namespace AlteTra.Model.DeclarationDSN.DsnControlService.Model
{
	/// <summary>
	/// Déclaration du tag Contrat dans l'anomalie.
	/// </summary>
	public interface IContrat
	{
		/// <summary>
		/// Numéro de contrat.
		/// </summary>
		string Numero { get; }

		/// <summary>
		/// Date de début du contrat.
		/// </summary>
		System.Nullable<System.DateTime> DateDebut { get; }

		/// <summary>
		/// Extrait de lignes DSN avec l'anomalie.
		/// </summary>
		string Extrait { get; }
	}
}
