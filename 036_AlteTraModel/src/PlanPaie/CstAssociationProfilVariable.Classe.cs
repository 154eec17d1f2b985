using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstAssociationProfilVariable : CstPlanPaie
    {
        #region EntiteModel

        private static AssociationProfilVariableModel EntiteModel
        {
            // Null when the pay-plan model is unavailable.
            get { return PaquetModel?.AssociationProfilVariableModel; }
        }

        #endregion

        #region Associations

        #region IdVariable

        internal static string IdVariable
        {
            // Field name of the variable id, or null without a model.
            get { return EntiteModel?.IdVariableProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type IdVariable == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdVariable(System.Guid id)
        {
            // Equality filter on the variable id.
            return ScriptEgalGuid(IdVariable, id);
        }

        #endregion

        #endregion
    }
}
