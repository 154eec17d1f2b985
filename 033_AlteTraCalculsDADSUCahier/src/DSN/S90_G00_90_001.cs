/*
 * Declares the data item S90_G00_90_001 with fixed outputs that ignore the value, the item and the
 * message.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S90_G00_90_001
        :
            SxxDonnee
    {
        #region "Constructeurs"

        public S90_G00_90_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }

        /// <summary>
        /// Always writes 1 to the file, whatever value is passed in.
        /// </summary>
        protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
        {
            return "1";
        }

        /// <summary>
        /// Always shows the fixed text A évaluer ... instead of the value, for any message.
        /// </summary>
        public override string ValeurPourMessage(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message, bool pourEclatement)
        {
            return "A évaluer ...";
        } 

        #endregion
    }
}
