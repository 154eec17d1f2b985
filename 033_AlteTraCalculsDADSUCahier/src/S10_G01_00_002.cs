/*
 * Copies each new value of this data item onto the declaration's RaisonSocialeEmetteur property,
 * using the OnValeurChanged hook that SxxDonnee calls on a value change.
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
    public class S10_G01_00_002 : SxxDonnee
    {
        public S10_G01_00_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            rubrique.Dadsu.RaisonSocialeEmetteur = newValeur;
        }
    }
}
