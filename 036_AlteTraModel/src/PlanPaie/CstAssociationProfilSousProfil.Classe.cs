using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstAssociationProfilSousProfil : CstPlanPaie
    {
        #region EntiteModel

        private static AssociationProfilSousProfilModel EntiteModel
        {
            // Null when the pay-plan model is unavailable, making every field name here null.
            get { return PaquetModel?.AssociationProfilSousProfilModel; }
        }

        #endregion

        #region Associations

        #region Priorite

        public static string Priorite
        {
            // Field name of the priority, also used by the priority filter below.
            get { return EntiteModel?.PrioriteProperty.Name; }
        }

        #endregion

        #region IdSousProfil

        internal static string IdSousProfil
        {
            // Field name of the sub-profile id.
            get { return EntiteModel?.IdSousProfilProperty.Name; }
        }

        /// <summary>
        /// Construit une expression de type IdSousProfil == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdSousProfil(System.Guid id)
        {
            // Equality filter on the sub-profile id.
            return ScriptEgalGuid(IdSousProfil, id);
        }

        #endregion

        #endregion

        #region Attributs_de_type_Primitive

        /// <summary>
        /// Construit une expression de type Priorite == priorite
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalPriorite(int priorite)
        {
            // Equality filter on the priority as a 32-bit integer.
            return ScriptEgalInt32(Priorite, priorite);
        }

        #endregion
    }
}
