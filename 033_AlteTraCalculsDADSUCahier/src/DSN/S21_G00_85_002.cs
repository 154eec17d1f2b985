/*
 * Declares the data item S21_G00_85_002 and ties its presence to sibling items, with rules that
 * differ between enumVersionDSN.Montant1 and the other versions. EstObligatoireConditionnel makes
 * the item mandatory when the sibling condition holds. The CCH11 class checks the reverse case,
 * rejecting a filled value when that condition does not hold. Under Montant1 the condition is a
 * non-empty S21.G00.85.004; otherwise S21.G00.85.010 must equal 01.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_85_002
        :
            SxxDonnee
    {
        #region "Constructeurs"

        public S21_G00_85_002(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
        #endregion

        #region "Methodes" 
        /// <summary>
        /// Returns true under Montant1 when S21.G00.85.004 is non-empty, and under any other
        /// version when S21.G00.85.010 is exactly 01. A null, empty or different value, such as 02,
        /// leaves the item optional.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            //Obligatoire si le siret est déclaré pour la V01, sinon depend de s85012 pour les autres versions
            if (rubrique.Dsn.VersionDSN == enumVersionDSN.Montant1) //1829
            {
                if (!string.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.85.004", message, rubriquesFiltrees, action)))
                    return true;
            }
            else
            {
                if (string.Compare(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.85.010", message, rubriquesFiltrees, action), "01") == 0)
                    return true;
            } 

            return false;
        } 
        #endregion

        #region "Methods"

        /// <summary>
        /// Control number used for the error when this item is required but missing.
        /// </summary>
        internal override string NumeroControlePourErreur_RubriqueObligatoire
        {
            get
            {
                return "CCH-11";
            }
        } 
        #endregion

        #region "Classe controle générique"

        [Serializable]
        class CCH11 : SxxControleDonnee
        {
            #region "Parametres"
            internal CCH11(SxxDonnee rubrique) : base(rubrique)
            {
            }
            #endregion
        
            #region "Methods" 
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

            /// <summary>
            /// An empty value always passes. A filled value fails under Montant1 when
            /// S21.G00.85.004 is empty, and under other versions when S21.G00.85.010 is not exactly
            /// 01, null included. For example, a value with S21.G00.85.010 set to 02 fails.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur))
                {
                    if (rubrique.Dsn.VersionDSN == enumVersionDSN.Montant1)  //1829
                    {
                        if (string.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.85.004", message, InitRubriquesFiltrees(rubrique), action)))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                    else
                    {
                        if (string.Compare(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.85.010", message, InitRubriquesFiltrees(rubrique), action), "01") != 0)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }

                return true;
            } 
            #endregion
        }

 
        #endregion
    }
}
