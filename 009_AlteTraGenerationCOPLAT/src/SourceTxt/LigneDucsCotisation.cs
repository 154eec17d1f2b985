/*
 * Wraps one cotisation node of the pivot XML and exposes its data as strings. Each getter calls a
 * base lookup every time it is read, and only Periode is kept in a field. Qualifiant and Type read
 * attributes of the node itself through GetAttribut. The value properties read named child
 * elements through GetValue with the flag set to true. The Attr_Qualifiant_ properties read the
 * QUALIFIANT attribute of a named child through GetAttributEnfant.
 */
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.SourceTxt
{
    internal sealed class LigneDucsCotisation : DucsPivotXml
    {
        /// <summary>
        /// Built once from the same node in the constructor. It is public and writable, so a caller
        /// can replace it.
        /// </summary>
        public DucsTxt.LigneDUCSPeriode Periode;

        public string Qualifiant
        {
            get { return GetAttribut(DucsCst.NomAttribut_Cotisation_Qualifiant); }
        }

        public string Type
        {
            get { return GetAttribut(DucsCst.NomAttribut_Cotisation_Type); }
        }

        public string CodeInstruction
        {
            get { return GetValue(DucsCst.NomChamp_Cotisation_CodeInstruction, true); }
        }


        public string NumeroLigne
        {
            get { return GetValue(DucsCst.NomChamp_Cotisation_NumeroLigne, true); }
        }


        public string Taux
        {
            get { return GetValue(DucsCst.NomChamp_Cotisation_Taux, true); }
        }


        public string Montant1
        {
            get { return GetValue(DucsCst.NomChamp_Cotisation_Montant1, true); }
        }


        public string Montant2
        {
            get { return GetValue(DucsCst.NomChamp_Cotisation_Montant2, true); }
        }


        public string Effectif
        {
            get { return GetValue(DucsCst.NomChamp_Cotisation_Effectif, true); }
        }


        public string Forfait
        {
            get { return GetValue(DucsCst.NomChamp_Cotisation_Forfait, true); }
        }


        public string Ref1
        {
            get { return GetValue(DucsCst.NomChamp_Cotisation_Ref1, true); }
        }


        public string Ref2
        {
            get { return GetValue(DucsCst.NomChamp_Cotisation_Ref2, true); }
        }

        /// <summary>
        /// Reads QUALIFIANT on the CodeInstruction child, not on the cotisation node. The four
        /// properties below do the same for Montant1, Montant2, Ref1 and Ref2.
        /// </summary>
        public string Attr_Qualifiant_CodeInstruction
        {
            get { return GetAttributEnfant(DucsCst.NomChamp_Cotisation_CodeInstruction, DucsCst.NomAttribut_Cotisation_Qualifiant); }
        }


        public string Attr_Qualifiant_Montant1
        {
            get { return GetAttributEnfant(DucsCst.NomChamp_Cotisation_Montant1, DucsCst.NomAttribut_Cotisation_Qualifiant); }
        }


        public string Attr_Qualifiant_Montant2
        {
            get { return GetAttributEnfant(DucsCst.NomChamp_Cotisation_Montant2, DucsCst.NomAttribut_Cotisation_Qualifiant); }
        }


        public string Attr_Qualifiant_Ref1
        {
            get { return GetAttributEnfant(DucsCst.NomChamp_Cotisation_Ref1, DucsCst.NomAttribut_Cotisation_Qualifiant); }
        }


        public string Attr_Qualifiant_Ref2
        {
            get { return GetAttributEnfant(DucsCst.NomChamp_Cotisation_Ref2, DucsCst.NomAttribut_Cotisation_Qualifiant); }
        }

        public LigneDucsCotisation(System.Xml.XmlNode monNode) : base(monNode)
        {
            // MonNode comes from the base, whose constructor runs before this body.
            Periode = new DucsTxt.LigneDUCSPeriode(MonNode);
        }


    }
}
