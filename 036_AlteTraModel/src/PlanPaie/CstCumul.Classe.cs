using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstCumul : CstPlanPaie
    {
        #region EntiteModel

        private static CumulModel EntiteModel
        {
            // Null when the pay-plan model is unavailable.
            get { return PaquetModel?.CumulModel; }
        }
        #endregion
    }
}
