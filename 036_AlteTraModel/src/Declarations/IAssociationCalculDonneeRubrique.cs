/*
 * Declares the link between an ICalculDonnee and an IRubrique, keyed by both Guid ids. Each link
 * carries its own Sens, Element, nature, unit, validity dates, ZeroSignificatif and a Desactive
 * flag.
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
	public interface IAssociationCalculDonneeRubrique : IPaieTransactable
	{
		Guid IdCalculDonnee { get; set; }
		Guid IdRubrique { get; set; }
		AjoutEnum Sens { get; set; }
		TypeElementCalculDonneeEnum Element { get; set; }
		string Nature { get; set; }
		bool Desactive { get; set; }
		string Unite { get; set; }
		/// <summary>
		/// NatureParent and Groupe each come in Paie, Saisie and plain variants, with a read-only
		/// default or origin property beside them; the interface itself does not say how these
		/// relate.
		/// </summary>
		string NatureParentPaie { get; set; }
		string NatureParentSaisie { get; set; }
		string NatureParent { get; set; }
		string NatureParentDefaut { get; }
		OrigineNatureParent NatureParentOrigine { get; }
		UbiDate DateDebutValidite { get; set; }
		UbiDate DateFinValidite { get; set; }
		bool ZeroSignificatif { get; set; }
		string GroupePaie { get; set; }
		string GroupeSaisie { get; set; }
		OrigineGroupe OrigineGroupeDonnee { get; }
		string Groupe { get; set; }
		[Browsable(false)]
		ICalculDonnee CalculDonnee{get;}
		[Browsable(false)]
		IRubrique Rubrique{get;}
	}
}
