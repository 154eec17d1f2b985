using System.Collections.Generic;
using System.Linq;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class VersementsHelper
    {
        /// <summary>
		/// Ecriture des conditions telles qu'il faut les ecrire pour les selecteurs multi périodes.
		/// </summary>
		/// <param name="priodicites">Liste des périodicités à ajouter à la condition.</param>
		/// <returns>Condititon sous format SQL.</returns>
		protected string PredicatSqlListeEnumPeriodiciteSurSelecteurMultiPeriodes(List<int> priodicites)
        {
            // Stays empty when the list is null or empty, so callers get no SQL fragment to
            // append.
            string result = string.Empty;
            if (priodicites != null && priodicites.Count > 0)
            {
                result = priodicites.ElementAt(0).ToString();
                for (int i = 1; i < priodicites.Count; i++)
                {
                    // Joins the values with commas and no spaces: [1, 3] gives "1,3" and then
                    // "(1,3)", a list fit for an SQL IN clause.
                    result = string.Format("{0},{1}", result, priodicites.ElementAt(i));
                }

                if (result != string.Empty)
                {
                    result = "(" + result + ")";
                }
            }
            return result;
        }

        /// <summary>
        /// Définit les valeurs utilisées pour définir la périodicité des versements
        /// </summary>
        public enum PeriodiciteVersementsEnum
        {
            /// <summary>
            /// Values skip 2, so they are not consecutive; a periodicity cast to int must use these
            /// exact numbers.
            /// </summary>
            Mensuelle = 1,
            Trimestrielle = 3,
            Semestrielle = 4,
            Annuelle = 5
        }
    }
}
