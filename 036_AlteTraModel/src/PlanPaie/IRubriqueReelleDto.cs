/*
 * Declares a pay item's values as resolved for a profile. Each value (base, employee and employer
 * rate and amount, label, regularisation date, the two front flags) sits beside an IProfil
 * property with the same name plus Origine. ElementsTrouves holds flags from
 * RubriqueReelleDtoElementEnum, one bit per value kind, so the code filling the object can record
 * which values it set. Group and theme origin, ordering and the requesting profile travel with the
 * values.
 */
using System;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
using Sage.Shared.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
	public interface IRubriqueReelleDto
	{
	    String Code { get; set; }
		String Base { get; set; }
		IProfil BaseOrigine { get; set; }
		Int64 Ordre { get; set; }
		String TauxSalarial { get; set; }
		IProfil TauxSalarialOrigine { get; set; }
		String MontantSalarial { get; set; }
		IProfil MontantSalarialOrigine { get; set; }
		String TauxPatronal { get; set; }
		IProfil TauxPatronalOrigine { get; set; }
		String MontantPatronal { get; set; }
		IProfil MontantPatronalOrigine { get; set; }
		IProfil ProfilOrigine { get; set; }
		UbiDate DateRegularisation { get; set; }
		IProfil DateRegularisationOrigine { get; set; }
		IProfil ProfilDemandeur { get; set; }
        /// <summary>
        /// EstRubriqueDirecte, EstRubriqueModifiee, EstRubriqueAffectee and the other get-only
        /// members cannot be set through this interface, so an implementation must derive them.
        /// </summary>
        Boolean EstRubriqueDirecte { get; }
        Boolean EstRubriqueModifiee { get; }
        Boolean EstRubriqueAffectee { get; }
        String CodeProfilDemandeur { get; }
		Boolean FrontActivee { get; set; }
        Guid IdRubrique { get; }
        Nullable<Guid> IdProfilDemandeur { get; }
		IGroupeVariable GroupeOrigine { get; set; }
		String CodeGroupeOrigine { get; }
		IThemeVariable ThemeOrigine { get; set; }
		Int32 OrdreGroupe { get; set; }
		Int32 PrioriteGroupeOrigine { get; set; }
		Boolean FrontFavori { get; set; }
		String Libelle { get; set; }
		IProfil LibelleOrigine { get; set; }
		IProfil FrontActiveeOrigine { get; set; }
		IProfil FrontFavoriOrigine { get; set; }
		IRubrique Rubrique { get; }
		/// <summary>
		/// Combine bits with |. For example, Base | TauxPatronal is 1 + 8 = 9, and Tout sets all
		/// nine bits for 511.
		/// </summary>
		RubriqueReelleDtoElementEnum ElementsTrouves { get; set; }
        IRubriqueReelleDto DupliqueRubriqueReelle();
	}
}
