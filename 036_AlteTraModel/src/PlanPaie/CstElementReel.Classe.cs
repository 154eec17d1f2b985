using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Classe qui assoie un ensemble de constantes au modèle d'une entité.
    /// </summary>
    public sealed class CstElementReel : CstPlanPaie
    {
        #region Associations

        #region IdElement

        public static string IdElement
        {
            // Only the package model is null-checked here; the sub-model is dereferenced without a
            // check.
            get { return PaquetModel?.ElementReelModel.IdElementProperty.Name; }
        }

        #endregion

        #region PrioriteGroupe

        public static string PrioriteGroupe
        {
            // Field name of the group priority, used as the first sort key.
            get { return PaquetModel?.ElementReelModel.PrioriteGroupeProperty.Name; }
        }

        #endregion

        #region PrioriteElement

        public static string PrioriteElement
        {
            // Field name of the element priority within its group.
            get { return PaquetModel?.ElementReelModel.PrioriteElementProperty.Name; }
        }

        #endregion

        #endregion

        #region Attributs_de_type_Primitive

        /// <summary>
        /// Construit une chaine contenant une référence au champ "PrioriteGroupe" suivit d'une référence au champ
        /// "PrioriteElement".
        /// </summary>
        /// <returns>La chaine construite.</returns>
        public static string SortedByOrdreDansGroupe()
        {
            // Sorts by group priority first, then element priority. With fields G and E this gives
            // "G,E".
            return PrioriteGroupe + "," + PrioriteElement;
        }

        #endregion
    }
}
