/*
 * Declares a variable's value as resolved for a profile. It carries the value in domain, stored
 * and variant form, and ValeurOrigine names the profile the value came from. It also carries the
 * requesting profile, the theme and group origin with their priority and order, and the two front
 * flags with their origin profiles. ElementsTrouves uses VariableReelleDtoElementEnum, not the pay
 * item flag type.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.PlanPaie
{
    public interface IVariableReelleDto
	{
        String Code { get; set; }
        Nullable<Int64> ValeurDomaine { get; set; }
        Object ValeurStockee { get; set; }
        UbiVariant Valeur { get; set; }
        IProfil ValeurOrigine { get; set; }
        IProfil ProfilDemandeur { get; set; }
        IThemeVariable ThemeOrigine { get; set; }
        IGroupeVariable GroupeOrigine { get; set; }
        String CodeProfilDemandeur { get; }
        Boolean EstVariableModifiee { get; }
        TypeProfilEnum Niveau { get; set; }
        String CodeGroupeOrigine { get; }
        String CodeThemeOrigine { get; }
        Boolean FrontActivee { get; set; }
        /// <summary>
        /// ValeurAsDate, ValeurAsBoolean and ValeurAsText are get-only views that cannot be set
        /// through this interface.
        /// </summary>
        UbiDate ValeurAsDate { get; }
        Boolean ValeurAsBoolean { get; }
        String ValeurAsText { get; }
        Guid IdVariable { get; }
        Int32 PrioriteGroupeOrigine { get; set; }
        Int32 OrdreVariable { get; set; }
        Nullable<Guid> IdProfilDemandeur { get; }
        Boolean FrontFavori { get; set; }
        IProfil FrontActiveeOrigine { get; set; }
        IProfil FrontFavoriOrigine { get; set; }
        IVariable Variable { get; }
        VariableReelleDtoElementEnum ElementsTrouves { get; set; }
	}
}
