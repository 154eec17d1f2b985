using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstAssociationProfilRub : CstPlanPaie
    {
        #region EntiteModel

        private static AssociationProfilRubModel EntiteModel
        {
            // Null when the pay-plan model is unavailable.
            get { return PaquetModel?.AssociationProfilRubModel; }
        }

        #endregion

        public static string FlagSage => EntiteModel?.FlagSageProperty.Name;

        #region Associations

        #region CodeProfil

        public static string CodeProfil
        {
            // Public field name of the profile code; no filter builder is provided for it here.
            get { return EntiteModel?.CodeProfilProperty.Name; }
        }

        #endregion

        #region IdRubrique

        internal static string IdRubrique
        {
            // Field name of the pay item id, or null without a model.
            get { return EntiteModel?.IdRubriqueProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type IdRubrique == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdRubrique(System.Guid id)
        {
            // Equality filter on the pay item id.
            return ScriptEgalGuid(IdRubrique, id);
        }

        #endregion

        #endregion
    }
}
