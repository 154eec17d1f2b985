/*
 * Declares the link between an ICalculDonneeRegularisation and an IVariable. It mirrors the
 * variable association but uses regularisation start and end dates in place of validity dates.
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
	public interface IAssociationCalculDonneeVariableRegularisation : IPaieTransactable
	{
		/// <summary>
		/// Refers to the regularisation, not to an ICalculDonnee; that object is exposed through
		/// CalculDonneeRegularisation.
		/// </summary>
		Guid IdCalculDonneeRegularisation { get; set; }
		Guid IdVariable { get; set; }
		string Nature { get; set; }
		string Unite { get; set; }
		bool Desactive { get; set; }
		string NatureParent { get; set; }
		string NatureParentDefaut { get; }
		OrigineNatureParent NatureParentOrigine { get; }
		string NatureParentPaie { get; set; }
		string NatureParentSaisie { get; set; }
		UbiDate DateDebutRegularisation { get; set; }
		UbiDate DateFinRegularisation { get; set; }
		AjoutEnum Sens { get; set; }
		[Browsable(false)]
		ICalculDonneeRegularisation CalculDonneeRegularisation {get;}
		[Browsable(false)]
		IVariable Variable{get;}
	}
}
