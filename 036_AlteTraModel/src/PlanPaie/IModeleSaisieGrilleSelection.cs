/*
 * Declares one selection criterion of a grid template, with its ModeleSaisieGrilleSelectionEnum
 * type, the criterion's Guid and the owning template's id.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using System.ComponentModel;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
	public interface IModeleSaisieGrilleSelection : IPaieTransactable, UbiScriptable 
	{		
		Guid IdCritere {get; set;}
		ModeleSaisieGrilleSelectionEnum TypeCritere {get; set;}
		Guid IdModeleSaisie {get; set;}
		
        [Browsable(false)]
		IModeleSaisieGrille ModeleSaisieGrille { get; set;}
	}
	
} 
