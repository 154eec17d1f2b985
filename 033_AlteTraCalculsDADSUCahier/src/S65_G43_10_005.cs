/*
 * Declares data item S65.G43.10.005 with no controls; it is expected in the message, and
 * mandatory, exactly when the sister code S65.G43.10.001 is "10", "11" or "15".
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G43_10_005 : SxxDonnee
    {
        public S65_G43_10_005(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Methods
            /// <summary>
            /// Any other code, or a null or empty one, makes the item both absent and optional.
            /// "15" is accepted here but not by S65.G43.10.006.
            /// </summary>
            private Boolean _estDansMessageEtObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
            {
                String s6543_G10_001 = rubrique.FindValeurDonneeSoeur_AsString(SxxTools.NODE_PATH_S65_G43_10_001, message, rubriquesFiltrees, action);
                return s6543_G10_001 == "10" ||
                    s6543_G10_001 == "11" ||
                    s6543_G10_001 == "15";
            }
        #endregion

        #region Surchar ge
            /// <summary>
            /// Both overrides share this predicate, so presence and obligation always match.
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
