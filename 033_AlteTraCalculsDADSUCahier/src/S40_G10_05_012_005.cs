/*
 * Adds one check to a data item: on the employer certificate message, an empty value is rejected
 * when the employee's activity period has multiple-employment code "02" or private-law contract
 * nature "03". The constructor registers the check in Controles. The check reads the period
 * through the Dadsu object it reaches from the item being checked.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_05_012_005 : SxxDonnee
    {
        #region Controles

        [Serializable()]
        private class CCH11 : SxxControleDonnee
        {
            internal CCH11(SxxDonnee rubrique) :
                          base(rubrique)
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
            /// <summary>
            /// Returns false and fills rubriqueErreur only for an empty or null value in
            /// AttestationEmployeur. A filled value, any other message, or no activity period found
            /// all pass.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (String.IsNullOrEmpty(valeur) && message == MessageDADSU_Cahier.AttestationEmployeur)
                {
                    FSalariePeriodeActivite FSPAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    if (FSPAct != null)
                    {
                        // Either code alone is enough: a period with multiple-employment code "02"
                        // and nature "01" still fails when the value is empty.
                        if (FSPAct.CodeEmploisMultiples == "02" || FSPAct.NatureContratTravailDroitPrive == "03")
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        #endregion

        #region Constructeurs

        public S40_G10_05_012_005(SxxGroupe parent, XmlElement element) :
                           base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }

        #endregion
    }   //S40_G10_05_012_005
}
