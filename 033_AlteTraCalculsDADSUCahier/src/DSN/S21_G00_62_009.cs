/*
 * Declares the S21_G00_62_009 data item with no rules of its own, handing its parent group and XML
 * element to SxxDonnee.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [System.Serializable]
    public class S21_G00_62_009 : SxxDonnee
    {
        public S21_G00_62_009(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
    }
}
