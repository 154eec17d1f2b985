/*
 * A data item whose value is derived rather than entered. Both the computed value and the value
 * written into a message are "02" when the declaration's EnvoiReel flag is set or its
 * TypeDeclaration is AnnuleRemplace, and "01" otherwise.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S10_G01_00_010 : SxxDonnee
    {
        public S10_G01_00_010(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        public override string ValeurCalculee(RubriqueBase rubrique)
        {
            if (rubrique.Dadsu.EnvoiReel || (rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.AnnuleRemplace))
                return "02";
            else
                return "01";
        }

        /// <summary>
        /// This method ignores valeur, message and pourEclatement and repeats the ValeurCalculee
        /// test. The two methods must be edited together, or the computed and emitted values will
        /// differ.
        /// </summary>
        public override string ValeurPourMessage(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message, bool pourEclatement)
        {
            if (rubrique.Dadsu.EnvoiReel || (rubrique.Dadsu.TypeDeclaration == TypeDeclarationDADSU_Cahier.AnnuleRemplace))
                return "02";
            else
                return "01";
        }
    }
}
