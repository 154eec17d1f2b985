using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstAssociationCumulVariableSousCumulVariable : CstPlanPaie
    {
        #region EntiteModel

        private static AssociationCumulVariableSousCumulVariableModel EntiteModel
        {
            // Null when the pay-plan model is unavailable.
            get { return PaquetModel?.AssociationCumulVariableSousCumulVariableModel; }
        }

        #endregion

        #region Associations

        #region IdSousCumulVariable

        internal static string IdSousCumulVariable
        {
            // Field name of the sub-cumul variable id, or null without a model.
            get { return EntiteModel?.IdSousCumulVariableProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type IdSousCumulVariable == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdSousCumulVariable(System.Guid id)
        {
            // Builds an equality filter on the sub-cumul variable id.
            return ScriptEgalGuid(IdSousCumulVariable, id);
        }

        #endregion

        #endregion
    }
}
