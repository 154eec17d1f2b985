/*
 * Makes item S40.G30.12.091 depend on its sibling S40.G30.12.001 and checks that they agree. The
 * item is required when the sibling reads "02". CCH11 fails the item when it is empty beside 02
 * and also when it is filled beside any other sibling value.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G30_12_091 : SxxDonnee
    {
        public S40_G30_12_091(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));     // contrôle spécifique
        }

        protected override bool EstObligatoireConditionnel(
            RubriqueBase rubrique,
            MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees,
            Action action,
            bool pourEclatement
        )
        {
            // Only an exact "02" makes the item required; other values, or an absent sibling, do
            // not.
            return rubrique.FindValeurDonneeSoeur_AsString(
                "S40.G30.12.001",
                message,
                rubriquesFiltrees,
                action
            ) == "02";
        }

        #region Controles

        /// <summary>
        /// Rubrique S40.G30.12.091
        /// (L'un des éléments de départ ou d'arrivée n'a pas été déclaré alors que la période d'emploi considérée est interruptive (S40.G30.12.001 = 02))
        /// Message 1, Gravité 1 (anomalie)
        /// </summary>
        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get
                {
                    return ControleGenerique.CCH;
                }
            }

            internal override int Gravite
            {
                get
                {
                    return 1;
                }
            }

            protected override int Indice
            {
                get
                {
                    return 1;
                }
            }

            protected override bool Validation
                (
                 string valeur,
                 ref RubriqueErreur rubriqueErreur,
                 RubriqueBase rubrique,
                 MessageDADSU_Cahier message,
                 Action action,
                 bool pourEclatement
                )
            {
                // Set only when the sibling is exactly "02", and clear for any other value, a
                // missing one included.
                bool pasEmploiInterruptif = (rubrique.FindValeurDonneeSoeur_AsString(
                    "S40.G30.12.001",
                    message,
                    InitRubriquesFiltrees(rubrique),
                    action
                ) == "02");
                // An empty item must match a sibling that is not 02. For example, empty beside 02
                // fails, filled beside 04 fails, filled beside 02 passes, and empty beside 04
                // passes.
                if (string.IsNullOrEmpty(valeur) == pasEmploiInterruptif)
                {
                    // The failure is stored through the ref argument, and false is returned.
                    rubriqueErreur = CreateRubriqueErreur(rubrique);
                    return false;
                }

                return true;
            }
        }

        #endregion
    }
}
