namespace AlteTra.Model.DeclarationDSN.DsnControlService.Model
{
	/// <summary>
	/// Déclaration du tag Salarie dans l'anomalie.
	/// </summary>
	public interface ISalarie
	{
		/// <summary>
		/// NIR du salarié.
		/// </summary>
		string Nir { get; }

		/// <summary>
		/// Nom d'usage du salarié.
		/// </summary>
		string NomUsage { get; }

		/// <summary>
		/// Nom de famille du salarié.
		/// </summary>
		string NomFamille { get; }

		/// <summary>
		/// Prénom(s) du salarié.
		/// </summary>
		string Prenoms { get; }

		/// <summary>
		/// Matricule du salarié.
		/// </summary>
		string Matricule { get; }

		/// <summary>
		/// Rang du salarié.
		/// </summary>
		string Rang { get; }

		/// <summary>
		/// Origine du salarié.
		/// </summary>
		string Origine { get; }

		/// <summary>
		/// Date de naissance du salarié.
		/// </summary>
		System.Nullable<System.DateTime> DateNaissance { get; }

		/// <summary>
		/// Extrait de lignes DSN avec l'anomalie du salarié.
		/// </summary>
		string Extrait { get; }
	}
}
