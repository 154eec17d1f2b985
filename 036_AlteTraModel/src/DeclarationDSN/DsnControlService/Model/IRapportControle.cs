namespace AlteTra.Model.DeclarationDSN.DsnControlService.Model
{
	using System.Collections.Generic;

	/// <summary>
	/// Retour du service de contrôle après le traitement du fichier DSN.
	/// </summary>
	public interface IRapportControle
	{
		/// <summary>
		/// Partie Déclaration du retour du service.
		/// </summary>
		IDeclaration Declaration { get; }

		/// <summary>
		/// Partie Envoi du retour du service.
		/// </summary>
		IEnvoi Envoi { get; }

		/// <summary>
		/// Compilation des deux listes Envoi et Déclaration afin de facilité les vérification.
		/// </summary>
		IList<IAnomalie> Anomalies { get; }

		/// <summary>
		/// Nombre d'anomalie totale.
		/// </summary>
		int NombreAnomalies { get; }
	}
}
