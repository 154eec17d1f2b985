/*
 * Declares the data item S21_G00_85_005 on SxxDonneeAdresseDSNLocalite, passing the base the item
 * numbers S21.G00.85.004 and S21.G00.85.006.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_85_005
        :
            SxxDonneeAdresseDSNLocalite
    {
        #region "Constructeurs"

        public S21_G00_85_005(SxxGroupe parent, XmlElement element)
            : base(parent, element, "S21.G00.85.004", "S21.G00.85.006")
        {
        }
        #endregion

        #region "Methodes" 
        /// <summary>
        /// The value written to the file goes through PaieOutils.MajusculesSansAccents, while a
        /// null value is returned as null without that call.
        /// </summary>
        protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
        {
            if (valeur != null)
            {
                return PaieOutils.MajusculesSansAccents(valeur);
            }

            return null;
        }

        #endregion
    }
}
