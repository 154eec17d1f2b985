/*
 * Declares rubrique S21.G00.06.002 on the DSN NIC base and supplies, from the company record, the
 * SIREN it is checked against.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
    public class S21_G00_06_002 : SxxDonneeNicDSN
	{
        public S21_G00_06_002(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}

        /// <summary>
        /// Returns null while the DSN has no company record.
        /// </summary>
        protected override string SirenAssocie(DSNBase dsn)
        {
            FDSNEntreprise entreprise = dsn.GetEntreprise();
            return entreprise != null ? entreprise.Siren : null;
        }
  	}
}
