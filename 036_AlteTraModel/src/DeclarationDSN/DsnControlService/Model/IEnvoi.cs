namespace AlteTra.Model.DeclarationDSN.DsnControlService.Model
{
	using System.Collections.Generic;

	/// <summary>
	/// Envoi décrit dans le <see cref="IRapportControle"/>.
	/// </summary>
	public interface IEnvoi
	{
		/// <summary>
		/// Confirmation de la validité de l'envoi.
		/// </summary>
		bool IsOk { get; }

		/// <summary>
		/// Liste des anomalies de l'envoi.
		/// </summary>
		IList<IAnomalie> AnomaliesEnvoi { get; }

		/// <summary>
		/// Nombre d'anomalies de l'envoi.
		/// </summary>
		int NombreAnomaliesEnvoi { get; }

		/// <summary>
		/// Nombre de salariés.
		/// </summary>
		int NombreSalaries { get; }
	}
}
