/*
 * Makes a date data of the S21.G00.52 block conditionally mandatory. EstObligatoireConditionnel
 * passes the rubrique, message, action and filter list to
 * GroupeS21_G00_52_Helper.RubriqueDateObligatoireSuivantCodePrime. A missing mandatory value is
 * then reported under control number "CCH-12".
 */
using System;
using System.Xml;
using System.Collections.Generic;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_52_003 : SxxDonnee
    {
        public S21_G00_52_003(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        protected override Boolean EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            return GroupeS21_G00_52_Helper.RubriqueDateObligatoireSuivantCodePrime(rubrique, message, action, rubriquesFiltrees);
        }

        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            get { return "CCH-12"; }
        }
    }
}
