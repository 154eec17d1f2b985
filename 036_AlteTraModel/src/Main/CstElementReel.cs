/*
 * Reads property names of the élément-réel model from the plan-de-paie package and joins the two
 * priorities into a sort key.
 */
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Main
{
    public sealed class CstElementReel : CstPlanPaie
    {
        public static string IdElement
        {
            get
            {
                return PaquetModel == null ? null : PaquetModel.ElementReelModel.IdElementProperty.Name;
            }
        }

        public static string PrioriteGroupe
        {
            get
            {
                return PaquetModel == null ? null : PaquetModel.ElementReelModel.PrioriteGroupeProperty.Name;
            }
        }

        public static string PrioriteElement
        {
            get
            {
                return PaquetModel == null ? null : PaquetModel.ElementReelModel.PrioriteElementProperty.Name;
            }
        }

        /// <summary>
        /// Puts group priority first, then element priority. With names A and B the result is
        /// "A,B". When the package is missing the result is ",", since string.Format writes null
        /// arguments as empty text.
        /// </summary>
        public static string SortedByOrdreDansGroupe()
        {
            return string.Format("{0},{1}", PrioriteGroupe, PrioriteElement);
        }
    }
}
