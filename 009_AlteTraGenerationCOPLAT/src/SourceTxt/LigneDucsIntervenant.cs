/*
 * Reads the fields of an intervenant from the pivot XML. The constructor hands the parent node and
 * the INTERVENANT container name to the base. Each property looks up one named child value through
 * GetValue, with the flag set to true, every time it is read. Nothing is stored in the class
 * itself.
 */
using System.Xml;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.SourceTxt
{
    internal sealed class LigneDucsIntervenant : DucsPivotXml
    {
 


        public string Identifiant
        {
            get { return GetValue(DucsCst.NomChamp_Intervenant_Identifiant, true); }
        }

        public string Nom
        {
            get { return GetValue(DucsCst.NomChamp_Intervenant_Nom, true); }
        }

        public string Telephone
        {
            get { return GetValue(DucsCst.NomChamp_Intervenant_Telephone, true); }
        }

        public string Telecopie
        {
            get { return GetValue(DucsCst.NomChamp_Intervenant_Telecopie, true); }
        }

        public string EMail
        {
            get { return GetValue(DucsCst.NomChamp_Intervenant_EMail, true); }
        }

        public string Complement
        {
            get { return GetValue(DucsCst.NomChamp_Intervenant_Complement, true); }
        }

        public string ServiceCollaborateur
        {
            get { return GetValue(DucsCst.NomChamp_Intervenant_SC, true); }
        }

        public LigneDucsIntervenant(XmlNode nodeParent) : base(nodeParent, DucsCst.NomConteneur_Intervenant)
        {

        }
    }
}
