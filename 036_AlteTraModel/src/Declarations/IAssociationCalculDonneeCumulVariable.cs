/*
 * Declares the link between an ICalculDonnee and an ICumulVariable: the two Guid ids, a Sens of
 * type AjoutEnum, and both linked objects as read-only properties hidden from property grids by
 * Browsable(false).
 */
using System;
using System.ComponentModel;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Declarations
{
	public interface IAssociationCalculDonneeCumulVariable : IPaieTransactable
	{
		Guid IdCalculDonnee { get; set; }
		Guid IdCumulVariable { get; set; }
		AjoutEnum Sens { get; set; }
		[Browsable(false)]
		ICalculDonnee CalculDonnee{get;}
		[Browsable(false)]
		ICumulVariable CumulVariable{get;}

	}
}
