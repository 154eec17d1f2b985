using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstAssociationCumulRub : CstPlanPaie
    {
        #region EntiteModel

        /// <summary>
        /// Null while the payroll model cannot be reached, and every name below is then null too.
        /// </summary>
        private static AssociationCumulRubModel EntiteModel
        {
            get { return PaquetModel?.AssociationCumulRubModel; }
        }

        #endregion

        public static string FlagSage => EntiteModel?.FlagSageProperty.Name;

        #region Associations

        #region IdRubrique

        internal static string IdRubrique
        {
            // Property name used in filter expressions, not a value.
            get { return EntiteModel?.IdRubriqueProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type IdRubrique == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdRubrique(System.Guid id)
        {
            // Gives an equality filter on the pay item id of a cumul association.
            return ScriptEgalGuid(IdRubrique, id);
        }

        #endregion

        #endregion
    }
}
