using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstRubrique : CstPlanPaie
    {
        #region EntiteModel

        private static RubriqueModel EntiteModel
        {
            // Null when the pay-plan model is unavailable.
            get { return PaquetModel?.RubriqueModel; }
        }

        #endregion

        public static string FlagSage => EntiteModel?.FlagSageProperty.Name;

        public static string Code => EntiteModel?.CodeProperty.Name;

        public static string SuffixeRubriqueDUCS => EntiteModel?.SuffixeRubriqueDUCSProperty.Name;

        /// <summary>
        /// The DUCS suffix is keyed by the rubric's own id.
        /// </summary>
        public static string IdSuffixeDUCS => EntiteModel?.InstanceIdProperty.Name;

        public static string TableName => EntiteModel?.TableName;

        #region Associations

        #region Ordre

        internal static string Ordre
        {
            // The order is compared as a long, unlike the 32-bit order fields of the associations.
            get { return EntiteModel?.OrdreProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type Ordre > ordre
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptSuperieurOrdre(long ordre)
        {
            // Strict greater-than: an entry whose order equals the argument is excluded.
            return ScriptSuperieurLong(Ordre, ordre);
        }

        #endregion

        #region IdTranche

        internal static string IdTranche
        {
            // Field name of the range id.
            get { return EntiteModel?.IdTrancheProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type IdTranche == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdTranche(System.Guid id)
        {
            // Equality filter on the range id.
            return ScriptEgalGuid(IdTranche, id);
        }

        #endregion

        #endregion

        #region Attributs_de_type_évalué

        #region TypeRubrique

        internal static string TypeRubrique
        {
            // Field name of the pay item type.
            get { return EntiteModel?.TypeRubriqueProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type TypeRubrique == typeRubrique
        /// </summary>
        public static string ScriptEgalTypeRubrique(TypeRubriqueEnum typeRubrique)
        {
            // The enum is stored as a short, so its value is converted first.
            return ScriptEgalEnum(TypeRubrique, (short)typeRubrique);
        }

        #endregion

        #region TypeOrganisme

        internal static string TypeOrganisme
        {
            // Field name only; no filter builder is provided for it here.
            get { return EntiteModel?.TypeOrganismeProperty.Name; }
        }

        #endregion

        #endregion

        /// <summary>
        /// Internal, unlike the public instance names of the profile element classes.
        /// </summary>
        internal static string InstanceName => ((UbiDomain)EntiteModel)?.Name;
    }
}
