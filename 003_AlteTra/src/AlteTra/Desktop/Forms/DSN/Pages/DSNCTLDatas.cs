/*
 * Bundles an XML report and a list of RubriqueDonnee warning entries so that both travel together
 * as one object.
 */
using AlteTra.CalculsDADSU.Donnees;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class DSNCTLDatas
    {
        public XmlDocument XmlRapport { get; set; }
        public List<RubriqueDonnee> RubriqueBasesAvertissements { get; set; }

        /// <summary>
        /// Keeps the passed references without copying or null checks.
        /// </summary>
        public DSNCTLDatas(XmlDocument xmlRapport, List<RubriqueDonnee> rubriqueBasesAvertissements)
        {
            XmlRapport = xmlRapport;
            RubriqueBasesAvertissements = rubriqueBasesAvertissements;
        }
    }
}
