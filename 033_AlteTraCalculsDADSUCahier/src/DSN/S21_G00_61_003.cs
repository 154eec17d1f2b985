/*
 * Checks an S21.G00.61 field against two sibling dates. CCH11 requires it to be on or after
 * S21.G00.61.002, and CCH12 requires it to be strictly before S21.G00.61.001. Both controls read
 * the siblings as strings, compare them through DADSUDateHelper.CompareStringDateTime, and accept
 * an empty value.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_61_003 : SxxDonnee
    {
        #region Constructors
        public S21_G00_61_003(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
        #endregion

        #region Controles associes : CCH
        [Serializable]
        class CCH11 : SxxControleDonnee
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

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Date de fin d’absence (DUADSAN) doit être supérieure ou égale à Date de début maintenue 
                // du contrat (DUADSON).
                if (!string.IsNullOrEmpty(valeur))
                {
                    // The filters are built from the field on each call, since Validation receives
                    // none.
                    string strDateDebutMaintien = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.61.002", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    // A value on the same day as the S21.G00.61.002 date passes; one a day earlier
                    // fails.
                    if (DADSUDateHelper.CompareStringDateTime(valeur, strDateDebutMaintien) < 0)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion

        #region Controles associes : CCH
        [Serializable]
        class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique)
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
                // This is the second CCH control of the field, distinguished from CCH11 by index
                // 2.
                get { return 2; }
            }

            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // An empty value skips the comparison and passes.
                if (!string.IsNullOrEmpty(valeur))
                {
                    // The S21.G00.61.001 sibling acts as an upper bound here, whereas
                    // S21.G00.61.002 is the lower bound in CCH11.
                    string strDateDebut = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.61.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                    // Equality also fails: a value on the same day as S21.G00.61.001 is refused,
                    // while one a day earlier passes.
                    if (DADSUDateHelper.CompareStringDateTime(valeur, strDateDebut) >= 0)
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
