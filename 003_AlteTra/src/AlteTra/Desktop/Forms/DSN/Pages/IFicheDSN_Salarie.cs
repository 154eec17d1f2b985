/*
 * Exposes the current employee and work contract of a DSN form, each with a display label and the
 * full list.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Fiches.DSN;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
	internal interface IFicheDSN_Salarie
    {
		string LabelSalarie { get; }
		FDSNSalarie Salarie { get; }
		List<FDSNSalarie> Salaries { get; }
		
		string LabelContratTravail { get; }
		FDSNContrat SalarieContratTravail { get; }
		List<FDSNContrat> SalarieContratsTravail { get;}
	}
}
