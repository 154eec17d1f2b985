using System;
using System.Xml;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G30_12_007 : SxxDonnee
    {
        public S40_G30_12_007(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new CCH11(this));     // contrôle spécifique
        }

        /// <summary>
        /// The item becomes mandatory only when the sibling S40.G30.12.001 equals 02.
        /// </summary>
        protected override bool EstObligatoireConditionnel(
            RubriqueBase rubrique,
            MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees,
            Action action,
            bool pourEclatement
        )
        {
            return rubrique.FindValeurDonneeSoeur_AsString(
                "S40.G30.12.001",
                message,
                rubriquesFiltrees,
                action
            ) == "02";
        }

        #region Controles

        /// <summary>
        /// Rubrique S40.G30.12.007
        /// (L'un des éléments de départ ou d'arrivée n'a pas été déclaré alors que la période d'emploi considérée est interruptive (S40.G30.12.001 = 02))
        /// Message 1, Gravité 1 (anomalie)
        ///
        /// Le code retour est anormal si
        ///     la rubrique barre n'est pas remplie SG30.G12.001 est à 2 ET l'élément rubrique 007 est à vide
        /// OU
        ///     la rubrique barre est remplie ne contient pas 2 ET l'élément rubrique 007 est rempli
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
                // The flag is true when the sibling S40.G30.12.001 equals 02.
                bool pasEmploiInterruptif = (rubrique.FindValeurDonneeSoeur_AsString(
                    "S40.G30.12.001",
                    message,
                    InitRubriquesFiltrees(rubrique),
                    action
                ) == "02");
                // Same test as the sibling items 090 and 091: blank with the sibling at 02 fails,
                // and filled without 02 also fails.
                if (string.IsNullOrEmpty(valeur) == pasEmploiInterruptif)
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
