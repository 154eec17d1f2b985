using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstGrilleTrancheLigne : CstPlanPaie
    {
        #region EntiteModel

        private static GrilleTrancheLigneModel EntiteModel
        {
            // Null when the pay-plan model is unavailable.
            get { return PaquetModel?.GrilleTrancheLigneModel; }
        }

        #endregion

        #region Attributs_de_type_primitif

        #region Numero

        internal static string Numero
        {
            // Field name of the line number, or null without a model.
            get { return EntiteModel?.NumeroProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type Numero == numero
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalNumero(int numero)
        {
            // Equality filter on the line number as a 32-bit integer.
            return ScriptEgalInt32(Numero, numero);
        }

        #endregion

        #endregion

    }
}
