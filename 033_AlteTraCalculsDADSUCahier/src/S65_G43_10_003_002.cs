using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G43_10_003_002 : SxxDonnee
    {
        public S65_G43_10_003_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Methods
            private Boolean _estDansMessageEtObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
            {
                String s6543_G10_001 = rubrique.FindValeurDonneeSoeur_AsString(SxxTools.NODE_PATH_S65_G43_10_001, message, rubriquesFiltrees, action);
                return s6543_G10_001 == "10" ||
                    s6543_G10_001 == "11" ||
                    s6543_G10_001 == "20" ||
                    s6543_G10_001 == "30" ||
                    s6543_G10_001 == "60";
            }
        #endregion

        #region Surchar ge
            protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
            {
                // Both overrides delegate here, so presence and obligation never differ for this
                // item.
                return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action);
            }

            protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
            {
                return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action);
            }
        #endregion
    }
}
