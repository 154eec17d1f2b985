/*
 * Declares data item S65.G43.10.006 with no controls. One predicate on the sister code
 * S65.G43.10.001 decides both whether it belongs in the message and whether it is mandatory.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G43_10_006 : SxxDonnee
    {
        public S65_G43_10_006(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Methods
            /// <summary>
            /// Only codes "10" and "11" qualify; for example, "15" qualifies S65.G43.10.005 but not
            /// this item. Null or empty codes give false.
            /// </summary>
            private Boolean _estDansMessageEtObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
            {
                String s6543_G10_001 = rubrique.FindValeurDonneeSoeur_AsString(SxxTools.NODE_PATH_S65_G43_10_001, message, rubriquesFiltrees, action);
                return s6543_G10_001 == "10" ||
                    s6543_G10_001 == "11";
            }
        #endregion

        #region Surchar ge
            /// <summary>
            /// Delegates to the shared predicate, as EstObligatoireConditionnel does, so the two
            /// results are always equal.
            /// </summary>
            protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
            {
                return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action);
            }

            protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
            {
                return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action);
            }
        #endregion
    }
}
