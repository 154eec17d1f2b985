namespace AlteTra.Model.DeclarationDSN.DsnControlService.Model
{
	using System.Collections.Generic;

	/// <summary>
	/// Déclaration décrit dans le <see cref="IRapportControle"/>.
	/// </summary>
	public interface IDeclaration
	{
		/// <summary>
		/// Confirmation de la validité de la Declaration.
		/// </summary>
		bool IsOk { get; }

		/// <summary>
		/// Liste des anomalies de la Declaration.
		/// </summary>
		IList<IAnomalie> Anomalies { get; }

		/// <summary>
		/// Nombre d'anomalies bloquantes.
		/// </summary>
		int NombreAnomaliesBloquantes { get; }

		/// <summary>
		/// Nombre d'anomalies non bloquantes.
		/// </summary>
		int NombreAnomaliesNonBloquantes { get; }

		/// <summary>
		/// Nombre total d'anomalies.
		/// </summary>
		int NombreAnomalies { get; }
	}
}
