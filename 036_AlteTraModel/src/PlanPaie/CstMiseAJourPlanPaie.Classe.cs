using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstMiseAJourPlanPaie : CstPlanPaie
    {
        #region EntiteModel

        private static MiseAJourPlanPaieModel EntiteModel
        {
            // Null when the pay-plan model is unavailable.
            get { return PaquetModel?.MiseAJourPlanPaieModel; }
        }

        #endregion

        #region Attributs_de_type_Primitive

        #region Date

        public static string Date
        {
            // Public field name of the update date, or null without a model.
            get { return EntiteModel?.DateProperty.Name; }
        }

        #endregion

        #endregion
    }
}
