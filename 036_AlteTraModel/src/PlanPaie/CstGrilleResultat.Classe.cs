using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstGrilleResultat : CstPlanPaie
    {
        #region EntiteModel

        private static GrilleResultatModel EntiteModel
        {
            // Null when the pay-plan model is unavailable.
            get { return PaquetModel?.GrilleResultatModel; }
        }
        #endregion
    }
}
