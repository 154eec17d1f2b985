/*
 * A data item that mirrors the declaration's Version as text. ValeurCalculee and ValeurPourMessage
 * both return rubrique.Dadsu.Version.ToString(), and the valeur passed to ValeurPourMessage plays
 * no part in the result.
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
    public class S10_G01_00_011 : SxxDonnee
    {
        public S10_G01_00_011(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        public override string ValeurCalculee(RubriqueBase rubrique)
        {
            return rubrique.Dadsu.Version.ToString();
        }

        public override string ValeurPourMessage(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message, bool pourEclatement)
        {
            return rubrique.Dadsu.Version.ToString();
        }
    }
}
