using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Point d'entrée de toutes les constantes de l'espace de noms AlteTra.Model.PlanPaie.
    /// <para>Fournit les propriétés <see cref="PaquetModel" /> qui donne accès au modèle de l'espace
    /// de noms en cours. </para>
    /// </summary>
    public class CstPlanPaie : CstClasse
    {
        #region Model

        /// <summary>
        /// Modèle du paquet en cours
        /// </summary>
        protected static PlanPaieManagerModel PaquetModel
        {
            // Every derived constant class reads its model through here, so null reaches all of
            // them.
            get
            {
                try {
                    // If the payroll model cannot be reached, any exception is turned into null.
                    return PaieModel.Instance.PlanPaieModel;
                }
                catch {
                    // Every exception is swallowed, so callers see only null names, not the cause.
                    return null;
                }
            }
        }

        #endregion
    }
}
