/*
 * Group S20_G05_00 decides whether it belongs in the message. Outside control runs, it is left out
 * when the declaration's NicEtablissementSiege equals its NicEtablissementDeposant. It is kept in
 * every other case.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G05_00 : SxxGroupe
    {
        #region creation 

        public S20_G05_00(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion

        #region controle

        protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {

            // During Action.Controle the group always counts as present. A declaration that
            // FindDeclaration cannot locate also keeps it, so only a confirmed match of the two
            // NIC values removes the group.
            if (action != Action.Controle)
            {
                FDeclaration declaration = rubrique.Dadsu.FindDeclaration(rubrique);
                if (declaration != null)
                {
                    if (declaration.NicEtablissementSiege == declaration.NicEtablissementDeposant)
                        return false;
                }
            }
            return true;
        }

        #endregion
    }

}
