namespace AlteTra.Model.DeclarationDSN.DsnControlService
{
	/// <summary>
	/// Informations relatif à la génération du fichier avant son envoi au webservice et du résultat renvoyé par le web service.
	/// </summary>
	public interface IDsnControlExecutionInfo
	{
		/// <summary>
		/// Message d'erreur lié à la communication avec le web service.
		/// </summary>
		string ErrorMessage { get; }

		/// <summary>
		/// Date d'initialisation du service.
		/// </summary>
		System.DateTime InitDate { get; }

		/// <summary>
		/// Date de génération du flux.
		/// </summary>
		System.DateTime DsnReadyDate { get; set; }

		/// <summary>
		/// Date de complétion du service qui contient soit l'erreur soit le rapport de contrôle.
		/// </summary>
		System.DateTime DoneDate { get; set; }

		/// <summary>
		/// Retourne les données brut du web service.
		/// </summary>
		byte[] ResultRawData { get; }
	}
}
