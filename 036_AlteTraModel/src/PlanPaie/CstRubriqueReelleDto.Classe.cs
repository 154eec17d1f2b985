using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstRubriqueReelleDto : CstPlanPaie
    {
        #region Associations

        #region IdRubrique

        public static string IdRubrique
        {
            // The ?. operator guards only PaquetModel; when it is null the whole chain
            // short-circuits to null.
            get { return PaquetModel?.RubriqueReelleDtoModel.IdRubriqueProperty.Name; }
        }

        #endregion

        #region Ordre

        public static string Ordre
        {
            get { return PaquetModel?.RubriqueReelleDtoModel.OrdreProperty.Name; }
        }

        #endregion

        #region CodeRubrique

        public static string CodeRubrique
        {
            // This is exposed as CodeRubrique but reads the DTO's CodeProperty.
            get { return PaquetModel?.RubriqueReelleDtoModel.CodeProperty.Name; }
        }

        #endregion

        #region CodeProfilDemandeur

        public static string CodeProfilDemandeur
        {
            get { return PaquetModel?.RubriqueReelleDtoModel.CodeProfilDemandeurProperty.Name; }
        }

        #endregion

        #endregion

        #region Attributs_de_type_Primitive

        /// <summary>
        /// Construit une expression de type IdRubrique == id
        /// </summary>
        /// <returns>L'expression construite.</returns>
        public static string ScriptEgalIdRubrique(System.Guid id)
        {
            // This uses the public IdRubrique name above, so it receives null when PaquetModel is
            // unavailable.
            return ScriptEgalGuid(IdRubrique, id);
        }

        #endregion
    }
}
