/*
 * A group type whose only rule is conditional obligation. EstObligatoireConditionnel reports the
 * group as required when some declaration's group has no S20.G01.05 descendant among the rubriques
 * visible for the given message, filter list and action.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S10_G01_05 : SxxGroupe
    {
        public S10_G01_05(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            // The loop returns true at the first declaration lacking that descendant and skips
            // declarations whose Groupe is null. It returns false when there are no declarations
            // or when every group has S20.G01.05.
            foreach (FDeclaration dec in rubrique.Dadsu.GetDeclarations())
            {
                if (dec.Groupe != null)
                {
                    if (!dec.Groupe.ExistsGroupeDescendant("S20.G01.05", message, rubriquesFiltrees, action))
                        return true;
                }
            }
            return false;
        }
    }
}
