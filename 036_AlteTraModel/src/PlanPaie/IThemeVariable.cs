/*
 * Describes a theme that gathers variable groups through association objects. AddGroupes returns
 * the association it creates. The association can then be found again by group id, through either
 * of two lookups, or by an Int32 priority, which gives the groups an order inside the theme.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Main;
using Sage.Shared.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
	public interface IThemeVariable : IPaieTransactable
	{
		String Code { get; set; }
		String Libelle { get; set; }
		IAssociationThemeGroupe AddGroupes(IGroupeVariable groupeVariable);
		[Browsable(false)]
		UbiList<IGroupeVariable> Groupes { get; }
		[Browsable(false)]
		UbiList<IAssociationThemeGroupe> AssociationsThemeGroupe { get; }
		IAssociationThemeGroupe GetFromAssociationsThemeGroupe(Guid idGroupeVariable);
		IAssociationThemeGroupe GetAssociationThemeGroupeByGroupe(Guid idGroupe);
		IAssociationThemeGroupe GetAssociationThemeGroupeByPriorite(Int32 priorite);
	}
}
