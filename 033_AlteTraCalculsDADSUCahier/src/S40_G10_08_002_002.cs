/*
 * Registers one check that applies only when the employee's activity period has population code
 * "13": the item must be "100" exactly when the private-law contract nature is "04" or "05". Any
 * other population code, or no period found, lets every value pass.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_08_002_002 : SxxDonnee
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
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                FSalariePeriodeActivite FSPAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                if (FSPAct != null)
                {
                    if (FSPAct.CodePopulation == "13")
                    {
                        // A null nature is treated like any code other than "04" or "05", so the
                        // value must then differ from "100".
                        string natureContratTravailDroitPrive = FSPAct.NatureContratTravailDroitPrive;
                        // The condition fails on a mismatch in either direction. Value "100" with
                        // nature "01" fails and value "80" with nature "04" fails, while an empty
                        // value with nature "01" passes because it differs from "100".
                        if (!((valeur == "100" && (natureContratTravailDroitPrive == "04" || natureContratTravailDroitPrive == "05")) ||
                              (valeur != "100" && natureContratTravailDroitPrive != "04" && natureContratTravailDroitPrive != "05")))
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

        public S40_G10_08_002_002(SxxGroupe parent, XmlElement element) :
                   base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }
        #endregion

    }
}
