/*
 * Makes S40_G10_10_005_002 conditionally required, with no controls of its own.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G10_10_005_002 : SxxDonnee
    {
        public S40_G10_10_005_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            return !string.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S40.G10.10.005.001", message, rubriquesFiltrees, action));
        }
    }
}
