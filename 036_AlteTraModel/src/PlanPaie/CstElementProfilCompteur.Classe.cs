using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstElementProfilCompteur : CstPlanPaie
    {
        #region EntiteModel

        private static ElementProfilCompteurModel EntiteModel
        {
            // Null when the pay-plan model is unavailable.
            get { return PaquetModel?.ElementProfilCompteurModel; }
        }

        #endregion

        #region Associations

        #region IdCompteur

        internal static string IdCompteur
        {
            // Field name of the counter id, or null without a model.
            get { return EntiteModel?.IdCompteurProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type IdCompteur == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdCompteur(System.Guid id)
        {
            // Equality filter on the counter id.
            return ScriptEgalGuid(IdCompteur, id);
        }

        #endregion

        #endregion
    }
}
