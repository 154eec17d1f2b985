/*
 * Declares a link between an ICalculDonnee and an ICumul. It holds the Guid ids IdCalculDonnee and
 * IdCumul, a Sens of type AjoutEnum, and get-only CalculDonnee and Cumul navigation properties
 * that are hidden from property browsers.
 */
using System.ComponentModel;
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.Declarations
{
	public interface IAssociationCalculDonneeCumul : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder	
	{
		System.Guid IdCalculDonnee { get; set; }
		System.Guid IdCumul { get; set; }
		AlteTra.Model.PlanPaie.AjoutEnum Sens { get; set; }
		
		[System.ComponentModel.BrowsableAttribute(false)]
		AlteTra.Model.Declarations.ICalculDonnee CalculDonnee { get; }
		
		[System.ComponentModel.BrowsableAttribute(false)]
		AlteTra.Model.PlanPaie.ICumul Cumul { get; }
	}
}
