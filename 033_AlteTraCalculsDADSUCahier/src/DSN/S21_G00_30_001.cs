/*
 * Declares rubrique S21.G00.30.001 and memorises each change in its S21.G00.30 group. Its
 * mandatory rule depends on the DSN version and the message kind. It also defines two CCH
 * controls: one takes its NIR check from SxxControleNir, and the other rejects the two exact
 * values held in NIR_INVALIDE1 and NIR_INVALIDE2.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable()]
    public class S21_G00_30_001 : SxxDonnee
    {
        /// <summary>
        /// Matched as whole strings, so a value merely sharing a prefix with either constant does
        /// not match.
        /// </summary>
        private const string NIR_INVALIDE1 = "1999999999999";
        private const string NIR_INVALIDE2 = "2999999999999";

        public S21_G00_30_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region OnValeurChanged
        /// <summary>
        /// Without an S21.G00.30 ancestor, the change is not memorised.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
        {
            RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.30");
            if (groupe != null)
                groupe.MemoriseValeur(rubrique);
        }
        #endregion

        #region EstObligatoireConditionnel
        /// <summary>
        /// Versions above PHASE1V1 ignore the base rule: the rubrique is mandatory only for the
        /// CaissesCongesIntemperiesBTP message and optional for every other message. Any version
        /// not above PHASE1V1 uses the base rule.
        /// </summary>
        protected override Boolean EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            if (rubrique.Dsn.VersionDSN > VersionDSN_Cahier.PHASE1V1)
                return message == MessageDADSU_Cahier.CaissesCongesIntemperiesBTP;
            else
                return base.EstObligatoireConditionnel(rubrique, message, rubriquesFiltrees, action, pourEclatement);
        }
        #endregion

        #region CCH.11
        /// <summary>
        /// Adds only its type, gravity 1 and index 1; the value check itself is inherited from
        /// SxxControleNir.
        /// </summary>
        [Serializable()]
        private class CCH11 : SxxControleNir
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
        }
        #endregion

        #region CCH13
        /// <summary>
        /// A CCH control with gravity 1 and index 3, covering the two constant values.
        /// </summary>
        [Serializable()]
        private class CCH13 : SxxControleDonnee
        {
            internal CCH13(SxxDonnee rubrique)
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
                get { return 3; }
            }

            /// <summary>
            /// Outside PHASE1V1, a value equal to either constant creates an error and fails. In
            /// PHASE1V1 every value passes. A null value never matches, because string.Compare
            /// returns non-zero for it.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (rubrique.Dsn.VersionDSN != VersionDSN_Cahier.PHASE1V1)
                    if (string.Compare(valeur, NIR_INVALIDE1) == 0 || string.Compare(valeur, NIR_INVALIDE2) == 0)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                return true;
            }
        }
        #endregion
    }
}
