/*
 * Declares the activity category field; it adds no controls or conditional rules, and its
 * constructor only forwards parent and XML element to SxxDonnee.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    ///Code catégorie de l'activité (*)
    [Serializable]
    public class S40_G15_05_013_001 : SxxDonnee
    {
        public S40_G15_05_013_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
