/*
 * Declares a link between two ICalculDonnee instances: a parent through IdCalculDonnee and
 * CalculDonnee, and a child through IdSousCalculDonnee and SousCalculDonnee. Each link also
 * carries Sens, nature, unit and the NatureParent variants.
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
	public interface IAssociationCalculDonneeSousCalculDonnee : IPaieTransactable
	{
		Guid IdCalculDonnee { get; set; }
		/// <summary>
		/// ICalculDonnee uses this one type for both its sub-calculation and its parent-calculation
		/// association lists, so the two ids must not be swapped.
		/// </summary>
		Guid IdSousCalculDonnee { get; set; }
		AjoutEnum Sens { get; set; }
		String Nature { get; set; }
		String Unite { get; set; }
		String NatureParent { get; set; }
		string NatureParentDefaut { get; }
		string NatureParentPaie { get; set; }
		string NatureParentSaisie { get; set; }
		OrigineNatureParent NatureParentOrigine { get; }
		[Browsable(false)]
		ICalculDonnee CalculDonnee{get;}
		[Browsable(false)]
		ICalculDonnee SousCalculDonnee{get;}

	}
}
