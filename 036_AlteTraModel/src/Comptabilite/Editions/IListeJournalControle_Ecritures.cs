using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace AlteTra.Model.Comptabilite.Editions
{
	/// <summary>
	/// One printed line of the control report.
	/// </summary>
	public interface IListeJournalControle_Ecritures
{
	// Membres correspondant à chaque variable à imprimer de chaque ligne de l'état
	String CompteGeneral { get; set; }
    String LibelleCompteGeneral { get; set; }
    String LibelleCompteAuxiliaire { get; set; }
	String CompteAuxiliaire { get; set; }
	/// <summary>
	/// Debit and credit are separate columns here, while entries store a side and an amount.
	/// </summary>
	decimal Debit {get; set;}
    decimal Credit { get; set; }
	String Journal {get; set;}
    /// <summary>
    /// Number of the piece the line belongs to.
    /// </summary>
    Int64 NumeroPiece { get; set; }
    /// <summary>
    /// Analytic section code printed on the line.
    /// </summary>
    String CompteAnalytique { get; set; }
    /// <summary>
    /// Label of the piece printed on the line.
    /// </summary>
    String LibellePiece { get; set; }
	
}
}
