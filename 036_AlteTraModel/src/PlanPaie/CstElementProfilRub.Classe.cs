/*
 * Exposes the element-profile-rubric entity model as static accessors for its property names,
 * table name, domain name and factory. Each value is read from ElementProfilRubModel, which is
 * fetched through the inherited PaquetModel. ScriptEgalIdRubrique passes one of those names to the
 * inherited equality builder.
 */
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstElementProfilRub : CstPlanPaie
    {
        #region EntiteModel

        public static ElementProfilRubModel EntiteModel
        {
            // This is null when PaquetModel is null, so every member below reads it through ?. and
            // also returns null.
            get { return PaquetModel?.ElementProfilRubModel; }
        }

        #endregion

        public static string FlagSage => EntiteModel?.FlagSageProperty.Name;

        /// <summary>
        /// Casting a null model to UbiDomain gives null, so this returns null instead of throwing.
        /// </summary>
        public static string InstanceName => ((UbiDomain)EntiteModel)?.Name;

        #region Associations

        #region IdProfil

        internal static string IdProfil
        {
            get { return EntiteModel?.IdProfilProperty.Name; }
        }

        #endregion

        #region IdRubrique

        internal static string IdRubrique
        {
            get { return EntiteModel?.IdRubriqueProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type IdRubrique == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdRubrique(System.Guid id)
        {
            return ScriptEgalGuid(IdRubrique, id);
        }

        #endregion

        #endregion

        public static string TableName => EntiteModel?.TableName;

        /// <summary>
        /// Hands back the model object itself as the factory, so it is null whenever EntiteModel
        /// is.
        /// </summary>
        public static UbiBaseObject.Factory Factory => EntiteModel;
    }
}
