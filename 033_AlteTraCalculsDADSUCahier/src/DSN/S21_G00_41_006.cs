/*
 * Declares data item S21.G00.41.006 as a plain SxxDonnee, built from its parent group and XML
 * element, with no checks.
 */
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Numéro SIRET établissement utilisateur RAT
    /// </summary>
    [Serializable]
    public class S21_G00_41_006 : SxxDonnee
    {
        public S21_G00_41_006(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
