/*
 * Checks S21.G00.40.014, the time-modality code, for employees who hold several contracts. CCH11
 * fails when the value is '10' and S21_G00_40.ContratSimultane reports overlapping contracts. The
 * check applies only to versions below v1.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    #region Controles
    [Serializable]
    public class S21_G00_40_014 : SxxDonnee
    {
        #region Constructeurs

        public S21_G00_40_014(SxxGroupe parent, XmlElement element)
           : base(parent, element)
        {
        }

        #endregion

        #region Contrôles de l'élément

        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            #region Constructeurs
            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            #endregion

            #region Implémentations des méthodes d'interface SxxControle

            internal override ControleGenerique TypeControle

            {
                get
                {
                    return ControleGenerique.CCH;
                }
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
            /// Uses the employee's contract list from the Dsn model instead of sibling items.
            /// </summary>
            protected override bool Validation(
                string valeur,
                ref RubriqueErreur rubriqueErreur,
                RubriqueBase rubrique,
                MessageDADSU_Cahier message,
                SxxBase.Action action,
                bool pourEclatement)
            {
                #region[Pour estimée-DSN 1.6.1 seulement la DSN version 0 doit être traité S21.G00.40.014 ]

                // From v1 on, the control passes before any lookup.
                if (rubrique.Dsn.VersionDSN >= TypeVersionDSN.v1)
                    return true;

                // No employee, or a null contract list, means the control passes.
                FDSNSalarie salarie = rubrique.Dsn.FindSalarie(rubrique);
                if (salarie != null && salarie.Contrats != null)
                {
                    var ListeContrats = salarie.Contrats;
                    // Requires more than one contract and a value of exactly "10"; by
                    // short-circuit, ContratSimultane is called only when both already hold.
                    if (ListeContrats.Count > 1 &&
                        string.Compare(valeur, "10") == 0 && // Nature de l'activité sur la base de laquelle est déterminée la modalité d'exercice du temps de travail.
                        S21_G00_40.ContratSimultane(rubrique, ListeContrats)
                        )
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                #endregion

                return true;
            }
            #endregion
        }
        #endregion

    }
    #endregion
}
