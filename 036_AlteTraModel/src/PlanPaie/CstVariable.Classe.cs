using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstVariable : CstPlanPaie
    {
        #region EntiteModel

        private static VariableModel EntiteModel
        {
            // Null when the pay-plan model is unavailable.
            get { return PaquetModel?.VariableModel; }
        }
        #endregion

        #region Attributs_de_type_évalué

        #region Niveau

        public static string Niveau
        {
            // Field name of the level, or null without a model.
            get { return EntiteModel?.NiveauProperty.Name; }
        }

        #endregion

        #endregion
    }
}
