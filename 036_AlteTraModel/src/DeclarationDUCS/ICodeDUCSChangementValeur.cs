namespace AlteTra.Model.DeclarationDUCS
{
	using System;
	using System.ComponentModel;

	using AlteTra.Model.Main;

	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DateTime;

	/// <summary>
	/// Interface d'accès à l'ICodeDUCSChangementValeur.
	/// </summary>
	public interface ICodeDUCSChangementValeur : IPaieTransactable
	{
		/// <summary>
		/// Date à partir de laquelle les codes déclarés sont de la forme spécifiée.
		/// </summary>
		UbiDate Date { get; set; }

		/// <summary>
		/// Libellé explicatif du changement.
		/// </summary>
		string Libelle { get; set; }

		/// <summary>
		/// Code Ducs.
		/// </summary>
		Guid IdCodeDUCS { get; set; }

		/// <summary>
		/// Code Ducs.
		/// </summary>
		[Browsable(false)]
		ICodeDUCS CodeDUCS { get; set; }
	}
}
