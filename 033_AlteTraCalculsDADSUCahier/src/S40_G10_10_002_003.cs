/*
 * Makes a data item mandatory for an activity period with population code "40", unless its
 * StatutJuridique is "401", "403", "404" or "405", and registers one check on the value. The
 * check, CCH12, rejects anything other than "01" or "02" when the period's public-service status
 * code is "23" or EstFonctionnaire reports true. Both read the period through the item's Dadsu
 * object.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region S40_G10_10_002_003
    [Serializable()]
    public class S40_G10_10_002_003 : SxxDonnee
    {
        #region Controles

        [Serializable()]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) :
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
                    return 2;
                }
            }
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                                               MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {

                // An empty or null value is neither "01" nor "02", so it also fails when the
                // status condition holds.
                if (valeur != "01" && valeur != "02")
                {
                    FSalariePeriodeActivite FSPAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // A period with no Groupe passes without evaluating either status condition.
                    if (FSPAct != null && FSPAct.Groupe != null)
                    {
                        // The status code "23" alone is enough; EstFonctionnaire is called only
                        // when that code differs.
                        if (FSPAct.CodeStatutFonctionPublique == "23" || FSPAct.EstFonctionnaire(message, SxxBase.InitRubriquesFiltrees(rubrique), action))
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

        #region Methodes
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            FSalariePeriodeActivite FSPAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
            if (FSPAct != null)
            {
                // A null StatutJuridique matches none of the excluded codes, so population "40"
                // alone then makes the item mandatory. For example, statut "402" gives true and
                // "403" gives false.
                return FSPAct.CodePopulation == "40" &&
                       FSPAct.StatutJuridique != "401" &&
                       FSPAct.StatutJuridique != "403" &&
                       FSPAct.StatutJuridique != "404" &&
                       FSPAct.StatutJuridique != "405";
            }
            return false;
        }
        #endregion
        #region Constructeurs

        public S40_G10_10_002_003(SxxGroupe parent, XmlElement element) :
                                 base(parent, element)
        {
            Controles.Add(new CCH12(this));
        }
        #endregion
    }
    #endregion
}
