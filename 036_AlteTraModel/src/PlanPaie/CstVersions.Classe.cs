/*
 * Exposes, as static strings, the names of two properties of each versioned plan-de-paie element
 * model: the id of the versioned element and FlagSage. Every getter reads the model through the
 * inherited PaquetModel on each access. The ?. chain turns a missing package or model into null
 * rather than an exception.
 */
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Constantes des versions des éléments du plan de paie : l'élément versionné et le flag Sage.
    /// </summary>
    public sealed class CstRubriqueVersion : CstPlanPaie
    {
        /// <summary>
        /// Expression-bodied, so nothing is cached. A null PaquetModel yields null here and in both
        /// names below.
        /// </summary>
        private static RubriqueVersionModel EntiteModel => PaquetModel?.RubriqueVersionModel;

        public static string IdRubrique => EntiteModel?.IdRubriqueProperty.Name;

        public static string FlagSage => EntiteModel?.FlagSageProperty.Name;
    }

    /// <summary>
    /// Same pattern, applied to the profile-rubrique element version.
    /// </summary>
    public sealed class CstElementProfilRubVersion : CstPlanPaie
    {
        private static ElementProfilRubVersionModel EntiteModel => PaquetModel?.ElementProfilRubVersionModel;

        public static string IdElementProfilRub => EntiteModel?.IdElementProfilRubProperty.Name;

        public static string FlagSage => EntiteModel?.FlagSageProperty.Name;
    }

    /// <summary>
    /// Same pattern again, with the versioned id IdAssociationProfilRub.
    /// </summary>
    public sealed class CstAssociationProfilRubVersion : CstPlanPaie
    {
        private static AssociationProfilRubVersionModel EntiteModel => PaquetModel?.AssociationProfilRubVersionModel;

        public static string IdAssociationProfilRub => EntiteModel?.IdAssociationProfilRubProperty.Name;

        public static string FlagSage => EntiteModel?.FlagSageProperty.Name;
    }

    public sealed class CstAssociationCumulRubVersion : CstPlanPaie
    {
        private static AssociationCumulRubVersionModel EntiteModel => PaquetModel?.AssociationCumulRubVersionModel;

        public static string IdAssociationCumulRub => EntiteModel?.IdAssociationCumulRubProperty.Name;

        public static string FlagSage => EntiteModel?.FlagSageProperty.Name;
    }
}
