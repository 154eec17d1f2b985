/*
 * Links this comment field to the payment-date sibling S40.G10.15.005.001. _estObligatoire returns
 * true when that date is filled, and it serves both rules. The first rule makes the comment
 * required through EstObligatoireConditionnel. The second is the CCH11 check, which rejects a
 * filled comment when the date is empty. An empty comment always passes CCH11, so that check never
 * flags a missing comment; the requiredness rule decides that case instead. Example: date filled,
 * comment "x": passes. Date empty, comment "x": error. Date empty, comment empty: passes and is
 * not required.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// nln9c  Commentaire relatif à la date de versement de la cotisation L.10    (S40.G01.10 nln9c) 
    /// </summary>
    [Serializable]
    public class S40_G10_15_005_002 : SxxDonnee
    {
        #region Constructeur

        public S40_G10_15_005_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Reads the sibling date as a string; a null or empty result means the comment is not
        /// required.
        /// </summary>
        private static bool _estObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, System.Collections.Generic.List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            string dateVersement = rubrique.FindValeurDonneeSoeur_AsString("S40.G10.15.005.001", message, rubriquesFiltrees, action);
            return (String.IsNullOrEmpty(dateVersement) == false);
        }

        /// <summary>
        /// Delegates to the shared helper so that the requiredness rule and CCH11 use the same
        /// condition.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, System.Collections.Generic.List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            return _estObligatoire(rubrique, message, rubriquesFiltrees, action);
        }

        #endregion

        #region Controles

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

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,  MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // An empty comment passes this check, whatever the date holds.
                if (String.IsNullOrEmpty(valeur))
                {
                    return true;
                }

                // Validation receives no filtered list, so it builds one with
                // SxxBase.InitRubriquesFiltrees before asking the shared helper; a filled date
                // lets the comment pass.
                if (_estObligatoire(rubrique, message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                {
                    return true;
                }

                rubriqueErreur = CreateRubriqueErreur(rubrique);
                return false;
            }
        }

        #endregion
    }
}
