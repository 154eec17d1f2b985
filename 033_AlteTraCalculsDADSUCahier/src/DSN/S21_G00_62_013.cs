/*
 * Makes the S21_G00_62_013 item mandatory when the sibling S21.G00.62.002 equals "026", and
 * reports a missing value under CCH-11. The item adds no value checks of its own.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [System.Serializable]
    public class S21_G00_62_013 : SxxDonnee
    {
        const string CODEMOTIF_OBLIGATOIRE = "026";

        public S21_G00_62_013(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Any motif other than "026", null included, leaves the item optional.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            return string.Compare(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.62.002", message, rubriquesFiltrees, action), CODEMOTIF_OBLIGATOIRE) == 0;
        }

        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            get
            {
                return "CCH-11";
            }
        }
    }
}
