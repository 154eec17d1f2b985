/*
 * Position profile that extends IProfil with a read-only Helper and links to its ISalariePoste by
 * Guid and by reference, the reference hidden by Browsable(false).
 */
using Sage.Shared.Core;
using AlteTra.Model.Outils;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using System;
using AlteTra.Model.Parametres;
using System.ComponentModel;

namespace AlteTra.Model.Salaries
{
	public interface ISalariePosteProfil : IProfil
	{
		SalariePosteProfilHelperObject Helper { get; }
		Guid IdSalariePoste { get; set; }
		[Browsable(false)]
		ISalariePoste SalariePoste { get; set; }
	}
}
