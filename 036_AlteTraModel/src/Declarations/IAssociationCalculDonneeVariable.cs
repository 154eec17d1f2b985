/*
 * Declares the link between an ICalculDonnee and an IVariable, keyed by both Guid ids. Each link
 * carries Sens, nature, unit, Desactive, validity dates, and NatureParent in plain, Paie and
 * Saisie variants.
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
	public interface IAssociationCalculDonneeVariable : IPaieTransactable
	{
		Guid IdCalculDonnee { get; set; }
		Guid IdVariable { get; set; }
		AjoutEnum Sens { get; set; }
		String Nature { get; set; }
		bool Desactive { get; set; }
		String Unite { get; set; }
		string NatureParent { get; set; }
		string NatureParentPaie { get; set; }
		string NatureParentSaisie { get; set; }
		string NatureParentDefaut { get; }
		OrigineNatureParent NatureParentOrigine { get; }
		/// <summary>
		/// Same validity date pair as the rubrique association, but this link has no Element or
		/// Groupe.
		/// </summary>
		UbiDate DateDebutValidite { get; set; }
		UbiDate DateFinValidite { get; set; }
		[Browsable(false)]
		ICalculDonnee CalculDonnee{get;}
		[Browsable(false)]
		IVariable Variable{get;}
	}
}
