/*
 * Declares one grid-template line: a column order, the owning template's id, and nullable links to
 * a variable or a rubrique.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using System.ComponentModel;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    

    public interface IModeleSaisieGrilleLigne : IPaieTransactable, UbiScriptable 
	{		
		Guid IdModeleSaisie {get; set;}
		int OrdreColonne {get; set;}
		/// <summary>
		/// Both link ids are nullable, so either one can be absent on a line.
		/// </summary>
		Guid? IdVariable {get; set;}
        Guid? IdRubrique { get; set; }
        bool DesactiveUtilisateur { get; set; }

        [Browsable(false)]
		IVariable Variable { get; set; }
        [Browsable(false)]
		IRubrique Rubrique { get; set;}
        [Browsable(false)]
		IModeleSaisieGrille ModeleSaisieGrille { get; set;}
	}
	
} 
