namespace AlteTra.Model.DeclarationDUCS
{
	using AlteTra.Model.Main;

	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DateTime;

	/// <summary>
	/// Interface d'accès à l'ICodeDUCSRetraiteChangementValeur.
	/// </summary>
	public interface ICodeDUCSRetraiteChangementValeur : IPaieTransactable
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
		string CodeDUCS { get; set; }
	}
}
