/*
 * Handles the end date of a prime block. Whether it is mandatory is decided by the same helper
 * that S21.G00.52.003 uses, and a missing mandatory value is reported as "CCH-13". A nested CCH11
 * control compares this date with the sibling start date S21.G00.52.003.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_52_004 : SxxDonnee
    {
        public S21_G00_52_004(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Calls the same helper as S21.G00.52.003, with this rubrique and the same message, action
        /// and filter list. The pourEclatement flag is not forwarded.
        /// </summary>
        protected override Boolean EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            // doc officielle : XX<54 alors obligatoire
            return GroupeS21_G00_52_Helper.RubriqueDateObligatoireSuivantCodePrime(rubrique, message, action, rubriquesFiltrees);
        }

        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            get { return "CCH-13"; }
        }

        #region CCH-11
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CCH; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }
            protected override int Indice
            {
                get { return 1; }
            }
            /// <summary>
            /// Passes when this date or the sibling S21.G00.52.003 is empty. Otherwise it fails
            /// only when CompareStringDateTime returns a positive result, so equal start and end
            /// dates are accepted.
            /// </summary>
            protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
            {
                // S21.G00.52.003 <= S21.G00.52.004
                if (string.IsNullOrEmpty(valeur) == false)
                {
                    String strDateDebutRemuneration = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.52.003", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    if ((String.IsNullOrEmpty(strDateDebutRemuneration) == false) && (DADSUDateHelper.CompareStringDateTime(strDateDebutRemuneration, valeur) > 0))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion
    }
}
