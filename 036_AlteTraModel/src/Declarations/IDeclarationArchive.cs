/*
 * Declares an archived declaration record: the flux as a byte array, UbiDate stamps for archiving,
 * declaration and sending, and text fields for description, designation and declaration info.
 */
using System.ComponentModel;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;

namespace AlteTra.Model.Declarations
{
	public interface IDeclarationArchive : IPaieTransactable
	{
		string Description { get; set; }
		byte[] FluxDeclaration { get; set; }
		UbiDate DateArchivage { get; set; }
		UbiDate DateDeclaration { get; set; }
		UbiDate DateEnvoi { get; set; }
		string DesignationObjetPaie { get; set; }
		string InfosDeclaration { get; set; }
	}
}
