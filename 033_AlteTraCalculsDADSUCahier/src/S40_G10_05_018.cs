/*
 * Links a data item to the pay-shift code of the employee's activity period: the item is mandatory
 * when that code is "02" or "03", and CCH11 rejects a filled value for any other code. Together
 * they mean the value is required with those codes and must stay empty otherwise. Both read the
 * period through the item's Dadsu object.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_05_018 : SxxDonnee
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
                // Empty or null values always pass here; requiring them is left to the mandatory
                // test below.
                if (!string.IsNullOrEmpty(valeur))
                {
                    FSalariePeriodeActivite FSPAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
                    // A missing period gives a null code, which fails the test below, so any
                    // filled value is rejected when no period is found.
                    string codeDecalagePaie = FSPAct != null ? FSPAct.CodeDecalagePaie : null;
                    if (codeDecalagePaie != "02" && codeDecalagePaie != "03")
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }

        }
        #endregion
        #region Methodes
        /// <summary>
        /// No period gives a null code and thus false. For example, code "02" gives true and code
        /// "01" gives false.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            FSalariePeriodeActivite FSPAct = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
            string codeDecalagePaie = FSPAct != null ? FSPAct.CodeDecalagePaie : null;
            return codeDecalagePaie == "02" || codeDecalagePaie == "03";
        }
        #endregion
        #region Constructeurs

        public S40_G10_05_018(SxxGroupe parent, XmlElement element) :
                   base(parent, element)
        {
            Controles.Add(new CCH11(this));
        }
        #endregion


    }
}
