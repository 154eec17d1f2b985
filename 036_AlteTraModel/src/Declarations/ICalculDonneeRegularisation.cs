/*
 * Declares a per-period regularisation of an ICalculDonnee, linked back through IdCalculDonnee and
 * a settable CalculDonnee. It holds its own rubrique and variable associations and element-list
 * getters.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using System.ComponentModel;

namespace AlteTra.Model.Declarations
{
	public interface ICalculDonneeRegularisation : IPaieTransactable
	{
		Guid IdCalculDonnee { get; set; }
		UbiDate PeriodeRegularisation { get; set; }

		string RubriqueDSN { get; }

		/// <summary>
		/// The list properties are named in the singular, Rubrique and Variable, though each is an
		/// UbiList.
		/// </summary>
		IAssociationCalculDonneeRubriqueRegularisation AddRubrique( IRubrique rubrique );
		[Browsable(false)]
		UbiList<IRubrique> Rubrique { get; }
		[Browsable(false)]
		UbiList<IAssociationCalculDonneeRubriqueRegularisation> AssociationsCalculDonneeRubriqueRegularisation { get; }
		/// <summary>
		/// Unlike the ICalculDonnee lookups, these also take an instanceId besides the id, nature
		/// and unite.
		/// </summary>
		IAssociationCalculDonneeRubriqueRegularisation GetFromAssociationsCalculDonneeRubriqueRegularisation( Guid idRubrique, string nature, string unite, Guid instanceId );

		IAssociationCalculDonneeVariableRegularisation AddVariable( IVariable variable );
		[Browsable(false)]
		UbiList<IVariable> Variable { get; }
		[Browsable(false)]
		UbiList<IAssociationCalculDonneeVariableRegularisation> AssociationsCalculDonneeVariableRegularisation { get; }
		IAssociationCalculDonneeVariableRegularisation GetFromAssociationsCalculDonneeVariableRegularisation( Guid idVariable, string nature, string unite, Guid instanceId );

		/// <summary>
		/// Settable, unlike the read-only navigation properties on the association interfaces.
		/// </summary>
		[Browsable(false)]
		ICalculDonnee CalculDonnee { get; set; }

		/// <summary>
		/// Parameterless counterparts of the ICalculDonnee methods that take a regularisation; the
		/// last getter has no kind suffix.
		/// </summary>
		DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsVariablesRegularisation();

		DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsRubriquesRegularisation();

		DeclarationsHelper.ListeElementsCalculDonnee GetListeElementsRegularisation();
	}
}
