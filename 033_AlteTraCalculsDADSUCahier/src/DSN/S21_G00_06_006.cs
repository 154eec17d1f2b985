/*
 * Declares rubrique S21.G00.06.006 on the DSN locality base, tied to the postal code in
 * S21.G00.06.005. It narrows the mandatory rule and normalises the written value.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
    public class S21_G00_06_006 : SxxDonneeAdresseDSNLocalite
	{
        public S21_G00_06_006(SxxGroupe parent, XmlElement element)
        : base(parent, element, "S21.G00.06.005", null)
		{
		}

        /// <summary>
        /// All three tests must hold: a version other than PHASE1V1, a Complete message, and the
        /// base rule. The &amp;&amp; chain stops before consulting the base when either earlier
        /// test fails.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            return (rubrique.Dsn.VersionDSN != VersionDSN_Cahier.PHASE1V1) && (message == MessageDADSU_Cahier.Complete) && base.EstObligatoireConditionnel(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }

        /// <summary>
        /// Null stays null; any other value goes through PaieOutils.MajusculesSansAccents before it
        /// is written.
        /// </summary>
        protected override String ValeurPourFichierSpecifique(String valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
        {
            return (valeur != null) ? PaieOutils.MajusculesSansAccents(valeur) : null;
        }
	}
}
