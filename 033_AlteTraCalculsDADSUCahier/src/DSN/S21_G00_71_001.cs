/*
 * Declares the data item S21_G00_71_001 with three nested controls of type CCH, each of severity
 * 1, with indices 1, 2 and 3. Each overrides Validation so that it returns true by default, and
 * returns false after setting rubriqueErreur through CreateRubriqueErreur when its rule is broken.
 * All three rules apply only when rubrique.Dsn.VersionDSN equals enumVersionDSN.Montant1, so under
 * any other version they all pass. Two of them read the contract that rubrique.Dsn.FindContrat
 * returns, and the third counts S21.G00.71 groups under the enclosing S21.G00.40 group. The
 * constructor only forwards the parent group and XML element to SxxDonnee.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_71_001
        :
            SxxDonnee
    {
        #region "Constructeurs"

        public S21_G00_71_001(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
 
        #endregion

        #region "Classes des controles génériques"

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
            /// Fails only when all of these hold: version Montant1, a non-empty value whose first
            /// character is c or C under the current culture, a contract found, and a non-empty
            /// StatutAgircArrco other than 01 and 02. For example, C123 with status 03 fails, while
            /// C123 with status 01, with an empty status or with no contract passes.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (rubrique.Dsn.VersionDSN == enumVersionDSN.Montant1) //1829
                {
                    if (!string.IsNullOrEmpty(valeur))
                    {
                        if (valeur.StartsWith("c", StringComparison.CurrentCultureIgnoreCase)) //code régime Arrco IRCANTEC, ne controler que les 4 premiers caractères du code.                    
                        {
                            // The contract is looked up from the current rubrique; a null result
                            // means no contract is tied to it, and the value is accepted.
                            FDSNContrat fContrat = rubrique.Dsn.FindContrat(rubrique);
                            if (fContrat != null) //contrat trouvé
                            {
                                string statutCaisseArrco = fContrat.StatutAgircArrco;
                                if (!string.IsNullOrEmpty(statutCaisseArrco))
                                {
                                    if(statutCaisseArrco.CompareTo("01") != 0  
                                    && statutCaisseArrco.CompareTo("02") != 0) //Le stagiaire n'est pas Cadre
                                    {
                                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }

                return true;
            } 
            #endregion
        }

        [Serializable]
        class CCH12 : SxxControleDonnee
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
            /// Runs only under Montant1 and only for MessageDADSU_Cahier.Complete, so other message
            /// kinds never reach the contract lookup. The value must be exactly 90000:
            /// string.Compare here is case-sensitive, and a null value compares unequal. It then
            /// fails when the contract has any non-empty StatutAgircArrco, whatever its content;
            /// with no contract or an empty status, 90000 passes.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                //Valeur par défaut : 90000
                if (rubrique.Dsn.VersionDSN == enumVersionDSN.Montant1) //1829
                {
                    if (string.Compare(valeur, "90000") == 0
                        && message == MessageDADSU_Cahier.Complete) //verification uniquement lors de la déclaration complete
                    {
                        FDSNContrat fContrat = rubrique.Dsn.FindContrat(rubrique);
                        if(fContrat != null) //contrat trouvé
                        {
                            string statutCaisseArrco = fContrat.StatutAgircArrco;
                            //Si le statut de la caisse Arrco est renseigné, le type de contrat d'affiliation pour la retraite supplémentaire ne peut pas avoir la valeur par défaut
                            if (!string.IsNullOrEmpty(statutCaisseArrco))
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
                        }
                    }
                }

                return true;
            } 
            #endregion
        }

        [Serializable]
        class CCH13 : SxxControleDonnee
        {
            #region "Parametres"
            internal CCH13(SxxDonnee rubrique) : base(rubrique)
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
                get { return 3; }
            }

            /// <summary>
            /// Fails when the value is 90000 and the S21.G00.40 ancestor holds two or more
            /// S21.G00.71 groups, as filtered by InitRubriquesFiltrees for the current message and
            /// action. For example, one contract with two such groups, one of them holding 90000,
            /// fails, while a single group passes. With no S21.G00.40 ancestor the value is
            /// accepted.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                //Valeur par défaut : 90000
                if (rubrique.Dsn.VersionDSN == enumVersionDSN.Montant1) //1829
                {
                    if (string.Compare(valeur, "90000") == 0)
                    {
                        RubriqueGroupe groupeContrat = rubrique.FindAncetre("S21.G00.40");
                        if (groupeContrat != null)
                        {
                            List<RubriqueGroupe> lstAffRaicom = groupeContrat.FindGroupesDescendants("S21.G00.71", message, InitRubriquesFiltrees(rubrique), action);
                            // The count includes the group that holds this value, which is why the
                            // test is more than one rather than more than zero.
                            if (lstAffRaicom.Count > 1)
                            {
                                rubriqueErreur = CreateRubriqueErreur(rubrique);
                                return false;
                            }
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
