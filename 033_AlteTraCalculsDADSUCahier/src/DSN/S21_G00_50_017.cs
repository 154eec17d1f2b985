/*
 * Declares S21.G00.50.017, mandatory only under one condition. EstObligatoireConditionnel answers
 * true when the DSNBase declaration has EstPASRAU true and NaturePasrauCT set to
 * PasrauTransitoire, and false in all other cases, whatever the other parameters hold.
 */
using AlteTra.CalculsDADSU.Donnees;
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Restriction de condition d’obligation
    /// </summary>
    [Serializable]
    public class S21_G00_50_017 : SxxDonnee
    {
        public S21_G00_50_017(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, Boolean pourEclatement)
        {
            DSNBase dsn = rubrique.Dadsu as DSNBase;

            if ((dsn.EstPASRAU) && (dsn.NaturePasrauCT == DSNBase.NaturePasrauCTEnum.PasrauTransitoire))
            {
                return true;
            }

            return false;
        }
    }
}
