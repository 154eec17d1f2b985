using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstAssociationCumulSousCumul : CstPlanPaie
    {
        #region EntiteModel

        private static AssociationCumulSousCumulModel EntiteModel
        {
            // Null when the pay-plan model is unavailable.
            get { return PaquetModel?.AssociationCumulSousCumulModel; }
        }

        #endregion

        #region Associations

        #region IdSousCumul

        internal static string IdSousCumul
        {
            // Field name of the sub-cumul id, or null without a model.
            get { return EntiteModel?.IdSousCumulProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type IdSousCumul == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdSousCumul(System.Guid id)
        {
            // Builds an equality filter on the sub-cumul id.
            return ScriptEgalGuid(IdSousCumul, id);
        }

        #endregion

        #endregion
    }
}
