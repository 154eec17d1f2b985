/*
 * Describes a convention status with a code, a label, a TypeStatutConventionnelEnum value and one
 * IStatutConventionnelProfil, and ties it to rubriques and collective conventions through
 * association objects. Each of the two links has an Add method returning the new association, two
 * get-only lists (the target objects and the associations) and a Guid lookup into the association
 * list.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
	public interface IStatutConventionnel : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder
	{
		string Code
		{
			get;
			set;
		}

		string Libelle
		{
			get;
			set;
		}

		global::AlteTra.Model.InfosGlobales.TypeStatutConventionnelEnum TypeStatutConventionnel
		{
			get;
			set;
		}

		[Browsable(false)]
		global::AlteTra.Model.InfosGlobales.IStatutConventionnelProfil StatutConventionnelProfil
		{
			get;
			set;
		}

		/// <summary>
		/// Returns the IAssociationStatutRubrique link rather than the rubrique, so the caller gets
		/// the association record directly.
		/// </summary>
		global::AlteTra.Model.InfosGlobales.IAssociationStatutRubrique AddRubriques(AlteTra.Model.PlanPaie.IRubrique rubrique);

		[Browsable(false)]
		Valdera.Kernel.Collections.UbiList<AlteTra.Model.PlanPaie.IRubrique> Rubriques
		{
			get;
		}

		[Browsable(false)]
		Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.InfosGlobales.IAssociationStatutRubrique> AssociationsStatutRubrique
		{
			get;
		}

		/// <summary>
		/// Keyed by the Guid passed as idRubrique, not by the association's own id.
		/// </summary>
		global::AlteTra.Model.InfosGlobales.IAssociationStatutRubrique GetFromAssociationsStatutRubrique(System.Guid idRubrique);

		global::AlteTra.Model.InfosGlobales.IAssociationConventionStatut AddConventionsCollectives(global::AlteTra.Model.InfosGlobales.IConventionCollective conventionCollective);

		[Browsable(false)]
		Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.InfosGlobales.IConventionCollective> ConventionsCollectives
		{
			get;
		}

		[Browsable(false)]
		Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.InfosGlobales.IAssociationConventionStatut> AssociationsConventionStatut
		{
			get;
		}

		/// <summary>
		/// This and the next method both take a convention Guid and return
		/// IAssociationConventionStatut; the interface states no difference between them.
		/// </summary>
		global::AlteTra.Model.InfosGlobales.IAssociationConventionStatut GetFromAssociationsConventionStatut(System.Guid idConventionCollective);

		global::AlteTra.Model.InfosGlobales.IAssociationConventionStatut GetAssociationConventionStatutByConvention(System.Guid idConvention);
	}
}
