/*
 * Gives the property names of the VariableReelleDto model as static strings, read through
 * PaquetModel on each access, and joins them into comma-separated sort specifications. If
 * PaquetModel is null, every name is null and interpolation turns each into an empty string, so
 * the sort strings become bare commas such as ",".
 */
namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Constantes des propriétés de la classe VariableReelleDto.
    /// </summary>
    public sealed class CstVariableReelleDto : CstPlanPaie
    {
		/// <summary>
		/// Nothing is cached: each read goes back to PaquetModel, so the names follow whatever
		/// model it holds at that moment.
		/// </summary>
		internal static string CodeThemeOrigine    => PaquetModel?.VariableReelleDtoModel.CodeThemeOrigineProperty.Name;
		internal static string CodeGroupeOrigine   => PaquetModel?.VariableReelleDtoModel.CodeGroupeOrigineProperty.Name;
		internal static string PrioriteGroupeOrigine => PaquetModel?.VariableReelleDtoModel.PrioriteGroupeOrigineProperty.Name;
        internal static string OrdreVariable       => PaquetModel?.VariableReelleDtoModel.OrdreVariableProperty.Name;
        public static string IdVariable            => PaquetModel?.VariableReelleDtoModel.IdVariableProperty.Name;
        public static string Niveau                => PaquetModel?.VariableReelleDtoModel.NiveauProperty.Name;
        public static string CodeProfilDemandeur   => PaquetModel?.VariableReelleDtoModel.CodeProfilDemandeurProperty.Name;

	    /// <summary>
	    /// Utile pour l'ordering by
	    /// </summary>
	    /// <returns></returns>
	    public static string SortedByThemeGroupe()
	    {
		    return $"{CodeThemeOrigine},{CodeGroupeOrigine}";
	    }

	    /// <summary>
	    /// Utile pour l'ordering by
	    /// </summary>
	    /// <returns></returns>
	    public static string SortedByGroupeOrdre()
	    {
		    return $"{CodeGroupeOrigine},{OrdreVariable}";
	    }

	    /// <summary>
	    /// Utile pour l'ordering by
	    /// </summary>
	    /// <returns></returns>
	    public static string SortedByThemePrioriteOrdre()
	    {
		    // The keys are ordered from coarsest to finest: theme, then group priority within a
		    // theme, then variable order within that priority.
		    return $"{CodeThemeOrigine},{PrioriteGroupeOrigine},{OrdreVariable}";
	    }
    }
}
