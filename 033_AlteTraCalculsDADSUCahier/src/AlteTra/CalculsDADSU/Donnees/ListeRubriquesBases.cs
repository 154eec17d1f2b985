/*
 * Counts the data rubriques shown to the user in a tree of rubriques, recursing into each group
 * through its displayed children.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.CalculsDADSU.Donnees
{
	[Serializable]
	public class ListeRubriquesBases : ListeRubriques<RubriqueBase>
	{
        /// <summary>
        /// Data rubriques count as one each; any other item is handled as a group, and its
        /// EnfantsAffichage list is counted the same way, so nesting depth does not matter.
        /// </summary>
        private int _getCountDonneesAffichees(ListeRubriquesBases liste)
        {
            int count = 0;
            foreach (RubriqueBase item in liste)
            {
                if (item is RubriqueDonnee)
                {
                    count++;
                }
                else
                {
                    RubriqueGroupe group = item as RubriqueGroupe;
                    count += _getCountDonneesAffichees(group.EnfantsAffichage);
                }
            }

            return count;
        }

        public int GetCountDonneesAffichees()
        {
            return _getCountDonneesAffichees(this);
        }
	}
}
