using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;


namespace AlteTra.Model.Comptabilite.Editions
{
	/// <summary>
	/// Header fields of the control report.
	/// </summary>
	public interface IListeJournalControle
{
	
	// Membres en relation avec l'édition par programme des écritures
	UbiDate DebutPeriode {get;set;}
	/// <summary>
	/// End of the reported period.
	/// </summary>
	UbiDate FinPeriode {get;set;}
	/// <summary>
	/// Name of the company file printed in the header.
	/// </summary>
	String IntituleDossier {get;set;} 
}
}
