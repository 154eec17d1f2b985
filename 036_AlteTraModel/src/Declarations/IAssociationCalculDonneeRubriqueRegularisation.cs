/*
 * Declares the link between an ICalculDonneeRegularisation and an IRubrique. It holds the same
 * per-link data as the rubrique association except ZeroSignificatif, and uses regularisation start
 * and end dates in place of validity dates.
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
	public interface IAssociationCalculDonneeRubriqueRegularisation : IPaieTransactable
	{
		/// <summary>
		/// Identifies the ICalculDonneeRegularisation reached through CalculDonneeRegularisation,
		/// not an ICalculDonnee.
		/// </summary>
		Guid IdCalculDonneeRegularisation { get; set; }
		Guid IdRubrique { get; set; }
		string Nature { get; set; }
		string Unite { get; set; }
		bool Desactive { get; set; }
		TypeElementCalculDonneeEnum Element { get; set; }
		string NatureParent { get; set; }
		string NatureParentDefaut { get; }
		OrigineNatureParent NatureParentOrigine { get; }
		string NatureParentPaie { get; set; }
		string NatureParentSaisie { get; set; }
		UbiDate DateDebutRegularisation { get; set; }
		UbiDate DateFinRegularisation { get; set; }
		AjoutEnum Sens { get; set; }
		String Groupe { get; set; }
		String GroupePaie { get; set; }
		String GroupeSaisie { get; set; }
		/// <summary>
		/// Read-only counterpart of the three Groupe strings, typed OrigineGroupe.
		/// </summary>
		OrigineGroupe OrigineGroupeDonnee { get; }
		[Browsable(false)]
		ICalculDonneeRegularisation CalculDonneeRegularisation {get;}
		[Browsable(false)]
		IRubrique Rubrique{get;}
	}
}
