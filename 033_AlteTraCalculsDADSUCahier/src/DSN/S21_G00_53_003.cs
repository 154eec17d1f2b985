/*
 * Element of the S21.G00.53 block that records each value change on its S21.G00.53 ancestor and
 * defines a CCH control comparing value "31" against the contract's CodePcsEse. GetContrat
 * supplies that contract. It reads the contract number S21.G00.51.010 from the enclosing
 * S21.G00.51 block and matches it against the employee's contracts.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable()]
    public class S21_G00_53_003 : SxxDonnee
    {
        public S21_G00_53_003(SxxGroupe parent, System.Xml.XmlElement element) :
          base(parent, element)
        {
        }

        /// <summary>
        /// Returns null when there is no employee, no S21.G00.51 ancestor, an empty contract
        /// number, or no match. Otherwise List.Find returns the first contract whose Numero
        /// compares equal under the case-sensitive String.Compare.
        /// </summary>
        private static FDSNContrat GetContrat(RubriqueBase rubrique, MessageDADSU_Cahier message,
            Action action, List<RubriqueBase> rubriquesFiltrees)
        {
            FDSNSalarie salarie = rubrique.Dsn.FindSalarie(rubrique);
            if (salarie != null)
            {
                RubriqueGroupe rempl = rubrique.FindAncetre("S21.G00.51");
                if (rempl != null)
                {
                    String numContrat = rempl.FindValeurDonneeDescendant_AsString("S21.G00.51.010", message, rubriquesFiltrees, action);
                    if (!String.IsNullOrEmpty(numContrat))
                    {
                        return salarie.Contrats.Find(delegate(FDSNContrat contrat)
                        {
                            return (String.Compare(contrat.Numero, numContrat) == 0);
                        });
                    }
                }
            }
            return null;
        }

        public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
        {
            RubriqueGroupe blocRef = rubrique.FindAncetre("S21.G00.53");
            if (blocRef != null)
            {
                blocRef.MemoriseValeur(rubrique);
            }
        }

        /// <summary>
        /// CCH-type control with fixed Gravite 1 and Indice 2.
        /// </summary>
        [Serializable()]
        private class CCH12 : SxxControleDonnee
        {
            internal CCH12(SxxDonnee rubrique) : base(rubrique)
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
                get { return 2; }
            }

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // Only Complete and CaissesCongesIntemperiesBTP messages are checked; every other
                // message passes.
                if ((message == MessageDADSU_Cahier.Complete) || (message == MessageDADSU_Cahier.CaissesCongesIntemperiesBTP))
                {
                    if (String.Compare(valeur, "31") == 0)
                    {
                        List<RubriqueBase> rubriquesFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                        FDSNContrat contrat = S21_G00_53_003.GetContrat(rubrique, message, action, rubriquesFiltrees);
                        // Value "31" fails when a contract is found and its CodePcsEse differs
                        // from "352a" ignoring case. So "352A" passes, and so does a missing
                        // contract. The error is created from the element alone, with no message
                        // text.
                        if ((contrat != null) && (String.Compare(contrat.CodePcsEse, "352a", true) != 0))
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
            }
        }
    }
}
