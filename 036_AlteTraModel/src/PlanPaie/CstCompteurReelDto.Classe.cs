using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstCompteurReelDto : CstPlanPaie
    {
        #region Associations

        #region CodeThemeOrigine

        internal static string CodeThemeOrigine
        {
            // Only the package model is null-checked here; the sub-model is dereferenced without a
            // check.
            get { return PaquetModel?.CompteurReelDtoModel.CodeThemeOrigineProperty.Name; }
        }

        #endregion

        #region CodeGroupeOrigine

        internal static string CodeGroupeOrigine
        {
            // Field name of the origin group code, used as the first sort key.
            get { return PaquetModel?.CompteurReelDtoModel.CodeGroupeOrigineProperty.Name; }
        }

        #endregion

        #region PrioriteGroupeOrigine

        internal static string PrioriteGroupeOrigine
        {
            // Field name of the origin group priority.
            get { return PaquetModel?.CompteurReelDtoModel.PrioriteGroupeOrigineProperty.Name; }
        }

        #endregion

        #region OrdreGroupe

        internal static string OrdreGroupe
        {
            // Field name of the order within the group, the last sort key in both sort strings.
            get { return PaquetModel?.CompteurReelDtoModel.OrdreGroupeProperty.Name; }
        }

        #endregion

        #region CodeProfilDemandeur

        public static string CodeProfilDemandeur
        {
            // Field name of the requesting profile code.
            get { return PaquetModel?.CompteurReelDtoModel.CodeProfilDemandeurProperty.Name; }
        }

        #endregion

        #endregion

        #region Attributs_de_type_Primitive

        /// <summary>
        /// Construit une chaine contenant une référence au champ "CodeGroupeOrigine" suivit d'une référence au champ
        /// "OrdreGroupe"
        /// </summary>
        /// <returns>La chaine construite.</returns>
        public static string SortedByGroupeOrdre()
        {
            // Sort keys are comma-separated and most significant first. With fields G and O this
            // gives "G,O", or just "," without a model.
            return CodeGroupeOrigine + "," + OrdreGroupe;
        }

        /// <summary>
        /// Construit une chaine contenant une référence au champ "CodeThemeOrigine" suivit d'une référence au champ
        /// "PrioriteGroupeOrigine" suivit d'une référence au champ "OrdreGroupe".
        /// </summary>
        /// <returns>La chaine construite.</returns>
        public static string SortedByThemePrioriteOrdre()
        {
            // Sorts by theme, then group priority, then order. With fields T, P and O this gives
            // "T,P,O".
            return CodeThemeOrigine + "," + PrioriteGroupeOrigine + "," + OrdreGroupe;
        }

        #endregion
    }
}
