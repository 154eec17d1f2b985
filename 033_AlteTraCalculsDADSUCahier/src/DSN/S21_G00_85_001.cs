/*
 * Declares the data item S21_G00_85_001 with controls derived from SxxControleSiret, and keeps its
 * parent group informed of value changes. The constructor registers CSL12, which runs the base
 * SxxControleSiret validation only under enumVersionDSN.Montant1. The CCH12 class defined here
 * runs that same base validation for the other versions, and only when the sibling S21.G00.85.010
 * is 01. In every case these two leave out, they return true.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_85_001
        :
            SxxDonnee
    {
        #region "Constructeurs"
        public S21_G00_85_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            #region "Controles genériques"
            Controles.Add(new CSL12(this));
            #endregion
        }
        #endregion

        #region "Methodes"
        /// <summary>
        /// Each change is handed to the parent group through MemoriseValeur. The old and new values
        /// are not used here, and an item without a parent is ignored.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            if (rubrique.Parent != null) rubrique.Parent.MemoriseValeur(rubrique);
        } 
        #endregion

        #region "Classe controle générique"

        [Serializable]
        class CSL12 : SxxControleSiret
        {
            #region "Parametres"
            internal CSL12(SxxDonnee rubrique) : base(rubrique)
            {
            }
            #endregion
        
            #region "Methods" 
            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.CSL; }
            }


            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 2; }
            }

            /// <summary>
            /// For any version other than Montant1, the base check is bypassed entirely and the
            /// value passes.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (rubrique.Dsn.VersionDSN == enumVersionDSN.Montant1) //1829
                    return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);

                return true;
            } 
            #endregion
        }

        [Serializable]
        class CCH12 : SxxControleSiret
        {
            #region "Parametres"
            internal CCH12(SxxDonnee rubrique) : base(rubrique)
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
                get { return 2; }
            }

            /// <summary>
            /// Under Montant1 this control always passes. Otherwise the sibling S21.G00.85.010 must
            /// equal exactly 01; any other value, including null, passes without running the base
            /// check.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                //Le contrôle CCH12 de Stire ne s'applique que si S21.G00.85.010 vaut 01
                if (rubrique.Dsn.VersionDSN != enumVersionDSN.Montant1) //1829
                {
                    // The sibling is looked up among the items filtered by InitRubriquesFiltrees
                    // for this rubrique.
                    if (string.Compare(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.85.010", message , InitRubriquesFiltrees(rubrique), action), "01") == 0)
                        return base.Validation(valeur, ref rubriqueErreur, rubrique, message, action, pourEclatement);
                }

                return true;
            } 
            #endregion
        }


        #endregion

    }
}
