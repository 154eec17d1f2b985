/*
 * Reads a period from the pivot XML. The PERIODE_CODE, PERIODE_DEBUT and PERIODE_FIN values come
 * through GetValue, and the TYPE, QUALIFIANT and FORMAT attributes of the PERIODE_CODE child come
 * through GetAttributEnfant. The one-argument constructor targets the PERIODE container. The
 * two-argument one lets a subclass name another container, which LigneDucsPeriode2 uses to read
 * PERIODE2 with the same accessors.
 */
using System.Xml;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.SourceTxt
{

    internal class LigneDucsPeriode : DucsPivotXml
    {
        public string Code
        {
            get { return GetValue(DucsCst.NomChamp_Periode_PeriodeCode, true); }
        }

        public string AttrCode_TypeCode
        {
            get { return GetAttributEnfant(DucsCst.NomChamp_Periode_PeriodeCode, DucsCst.NomAttribut_Periode_TypeCode); }
        }

        public string AttrCode_Qualifiant
        {
            get { return GetAttributEnfant(DucsCst.NomChamp_Periode_PeriodeCode, DucsCst.NomAttribut_Periode_Qualifiant); }
        }

        public string AttrCode_Format
        {
            get { return GetAttributEnfant(DucsCst.NomChamp_Periode_PeriodeCode, DucsCst.NomAttribut_Periode_Format); }
        }

        public string Debut
        {
            get { return GetValue(DucsCst.NomChamp_Periode_PeriodeDebut, true); }
        }

        public string Fin
        {
            get { return GetValue(DucsCst.NomChamp_Periode_PeriodeFin, true); }
        }

        public LigneDucsPeriode(XmlNode nodeParent) : base(nodeParent, DucsCst.NomConteneur_Periode)
        {
        }
        /// <summary>
        /// Passes codeEnreg straight to the base as the container name.
        /// </summary>
        public LigneDucsPeriode(XmlNode nodeParent,string codeEnreg) : base(nodeParent, codeEnreg)
        {
        }
    }


    internal sealed class LigneDucsPeriode2 : LigneDucsPeriode
    {
        public LigneDucsPeriode2(XmlNode nodeParent) : base(nodeParent, DucsCst.NomConteneur_Periode2)
        {
        }


    }
}
