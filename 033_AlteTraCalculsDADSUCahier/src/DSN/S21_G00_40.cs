/*
 * Models group S21.G00.40 and its first four data items. When its record is created, the group
 * registers itself as a contract on the DSN. ContratSimultane tells whether a contract overlaps
 * another one in a list, using the declared month end when an end date is missing. Items .001 to
 * .004 forward value changes to the enclosing S21.G00.40 group. Their nested CCH controls check a
 * date against the declared month end and the contract end date, a code that depends on sister
 * item .002, and a fixed code list under N4DS.
 */
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

using System;
using System.Collections.Generic;
using System.Linq;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_40 : SxxGroupe
    {
        public S21_G00_40(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Called with the group's record; the declaration is read as a DSNBase and the group is
        /// added to it as a contract.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            (dadsu as DSNBase).AddContrat(groupe);
        }

        /// <summary>
        /// Returns true when the contract holding rubriqueContrat overlaps, in dates, at least one
        /// other contract of the list.
        /// </summary>
        public static bool ContratSimultane(RubriqueBase rubriqueContrat, List<FDSNContrat> contrats)
        {
            // A null list, or a list of one contract, has nothing to overlap with, so the result
            // is false.
            if (contrats == null || contrats.Count <= 1)
            {
                return false;
            }

            // The current contract is taken from the DSN. Without a start date no overlap can be
            // judged, so the result is false.
            FDSNContrat contrat = rubriqueContrat.Dsn.FindContrat(rubriqueContrat);
            string sDateDebut = contrat.DateDebut;

            if (string.IsNullOrEmpty(sDateDebut))
            {
                return false;
            }

            FDSNDeclaration declaration = rubriqueContrat.Dsn.FindDeclaration(rubriqueContrat);
            string stringDateFinMoisDeclare = null;
            if (declaration != null)
            {
                stringDateFinMoisDeclare = DADSUDateHelper.DernierJourMois(declaration.MoisDeclare);
            }

            string stringDateFinContrat = null;
            if (contrat.FinContrat != null)
            {
                stringDateFinContrat = contrat.FinContrat.DateFinContrat;
            }

            // With neither an end date nor a declared month, the current contract has no end to
            // compare, so the result is false.
            if (string.IsNullOrEmpty(stringDateFinContrat))
            {
                stringDateFinContrat = stringDateFinMoisDeclare;

                if (string.IsNullOrEmpty(stringDateFinContrat))
                {
                    return false;
                }
            }

            foreach (FDSNContrat c in contrats)
            {
                // Skips the entry that is the current contract itself. Other contracts with no
                // start date are ignored.
                if (c != contrat)
                {
                    string dnStart = c.DateDebut;

                    if (!string.IsNullOrEmpty(dnStart))
                    {
                        string stringDateFinAutreContrat = null;
                        if (c.FinContrat != null)
                        {
                            stringDateFinAutreContrat = c.FinContrat.DateFinContrat;
                        }

                        // Another contract with no end date also ends on the last day of the
                        // declared month; if even that is missing, the contract is skipped.
                        if (string.IsNullOrEmpty(stringDateFinAutreContrat))
                        {
                            stringDateFinAutreContrat = stringDateFinMoisDeclare;
                        }

                        // Two periods overlap when each one ends on or after the other starts.
                        // Both bounds are inclusive. Example: the current contract runs from day 5
                        // to month end, and another runs from day 1 to day 10; 10 is at least 5
                        // and month end is at least 1, so the result is true. If the other
                        // contract ended on day 3, it would not count.
                        if (!string.IsNullOrEmpty(stringDateFinAutreContrat) && DADSUDateHelper.CompareStringDateTime(stringDateFinAutreContrat, sDateDebut) >= 0 && DADSUDateHelper.CompareStringDateTime(stringDateFinContrat, dnStart) >= 0)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }


    [Serializable]
    public class S21_G00_40_001 : SxxDonnee
    {
        public S21_G00_40_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Methodes publiques

        /// <summary>
        /// A appeler quand la valeur de la rubrique change
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Records this item's value in the enclosing S21.G00.40 group; without that ancestor
            // nothing is recorded.
            RubriqueGroupe rubriqueHautNiveau = rubrique.FindAncetre("S21.G00.40");

            if (rubriqueHautNiveau != null)
            {
                rubriqueHautNiveau.MemoriseValeur(rubrique);
            }
        }

        #endregion

        #region Sous classes internes

        /// <summary>
        /// Control CCH11 (type CCH, severity 1, index 1) on the S21.G00.40.001 date.
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            #region Constructeurs

            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region Proprietes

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
            #endregion

            #region Methodes protegees

            /// <summary>
            /// La valide
            /// </summary>
            /// <param name="rubriqueErreur">La erreur</param>
            /// <returns>True, si valide</returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // An empty value passes. So does any value when there is no declaration or no
                // declared month, because there is nothing to compare it with.
                if (!string.IsNullOrEmpty(valeur))
                {
                    FDSNDeclaration declaration = rubrique.Dsn.FindDeclaration(rubrique);
                    if (declaration != null)
                    {
                        string moisDeclare = declaration.MoisDeclare;
                        // The date fails when it falls after the last day of the declared month.
                        // The last day itself is accepted.
                        if (!string.IsNullOrEmpty(moisDeclare) && DADSUDateHelper.CompareStringDateTime(valeur, DADSUDateHelper.DernierJourMois(moisDeclare)) > 0)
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

        /// <summary>
        /// Control CCH13 (type CCH, severity 1, index 3) compares the same date with the contract
        /// end date.
        /// </summary>
        [Serializable]
        private class CCH13 : SxxControleDonnee
        {
            #region Constructeurs

            internal CCH13(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region Proprietes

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
            #endregion

            #region Methodes protegees

            /// <summary>
            /// La valide
            /// </summary>
            /// <param name="rubriqueErreur">La erreur</param>
            /// <returns>True, si valide</returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // The check runs only when the value, the contract, its end record and its end
                // date all exist; a missing one makes the value pass.
                if (!string.IsNullOrEmpty(valeur))
                {
                    FDSNContrat contrat = rubrique.Dsn.FindContrat(rubrique);
                    if (contrat != null)
                    {
                        FDSNFinContrat finContrat = contrat.FinContrat;
                        if (finContrat != null)
                        {
                            string finContratDate = finContrat.DateFinContrat;
                            // The date must not be later than the contract end date; a date equal
                            // to the end date passes.
                            if (!string.IsNullOrEmpty(finContratDate) && DADSUDateHelper.CompareStringDateTime(valeur, finContratDate) > 0)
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


    [Serializable]
    public class S21_G00_40_002 : SxxDonnee
    {
        public S21_G00_40_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Methodes publiques

        /// <summary>
        /// A appeler quand la valeur de la rubrique change
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Records this item's value in the enclosing S21.G00.40 group. Control CCH11 of item
            // .003 reads this value as a sister item.
            RubriqueGroupe rubriqueHautNiveau = rubrique.FindAncetre("S21.G00.40");

            if (rubriqueHautNiveau != null)
            {
                rubriqueHautNiveau.MemoriseValeur(rubrique);
            }
        }

        #endregion
    }


    [Serializable]
    public class S21_G00_40_003 : SxxDonnee
    {
        public S21_G00_40_003(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Methodes publiques

        /// <summary>
        /// A appeler quand la valeur de la rubrique change
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Records this item's value in the enclosing S21.G00.40 group.
            RubriqueGroupe rubriqueHautNiveau = rubrique.FindAncetre("S21.G00.40");

            if (rubriqueHautNiveau != null)
            {
                rubriqueHautNiveau.MemoriseValeur(rubrique);
            }
        }

        #endregion

        #region Sous classes internes

        /// <summary>
        /// Control CCH11 (type CCH, severity 1, index 1) on item S21.G00.40.003.
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            #region Constructeurs

            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region Proprietes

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
            #endregion

            #region Methodes protegees

            /// <summary>
            /// La valide
            /// </summary>
            /// <param name="rubriqueErreur">La erreur</param>
            /// <returns>True, si valide</returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // The rule applies only outside N4DS, and only when sister item S21.G00.40.002 is
                // exactly 03. In that case the value must be exactly 01, so an empty value also
                // fails. In all other cases the value passes.
                if (rubrique.Dsn.VersionDSN != VersionDSNEnum.N4DS && string.Compare(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.40.002", message, SxxBase.InitRubriquesFiltrees(rubrique), action), "03") == 0)
                {
                    if (string.Compare(valeur, "01") != 0)
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }
                return true;
            }

            #endregion
        }

        #endregion
    }


    [Serializable]
    public class S21_G00_40_004 : SxxDonnee
    {
        public S21_G00_40_004(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #region Methodes publiques

        /// <summary>
        /// A appeler quand la valeur de la rubrique change
        /// </summary>
        /// <param name="rubrique"></param>
        /// <param name="oldValeur"></param>
        /// <param name="newValeur"></param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Records this item's value in the enclosing S21.G00.40 group.
            RubriqueGroupe rubriqueHautNiveau = rubrique.FindAncetre("S21.G00.40");

            if (rubriqueHautNiveau != null)
            {
                rubriqueHautNiveau.MemoriseValeur(rubrique);
            }
        }

        #endregion

        #region Sous classes internes

        /// <summary>
        /// Control CCH11 (type CCH, severity 1, index 1) on item S21.G00.40.004.
        /// </summary>
        [Serializable]
        private class CCH11 : SxxControleDonnee
        {
            #region Constructeurs

            internal CCH11(SxxDonnee rubrique)
                : base(rubrique)
            {
            }
            #endregion

            #region Proprietes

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
            #endregion

            #region Methodes protegees

            /// <summary>
            /// La valide
            /// </summary>
            /// <param name="rubriqueErreur">La erreur</param>
            /// <returns>True, si valide</returns>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Only N4DS declarations are checked; other versions always pass.
                if (rubrique.Dsn.VersionDSN == VersionDSNEnum.N4DS)
                {
                    List<string> codesSoldeTout = new List<string>() { "353B", "353C", "354A", "354B", "354C", "354E", "354F", "480B", "656B", "389C", "637C", "465B", "652B" };

                    // The value is upper-cased before the lookup, so it is compared
                    // case-insensitively against the list. For example, 354a becomes 354A, which
                    // is in the list, so the control fails.
                    if (codesSoldeTout.Contains(valeur.ToUpper()))
                    {
                        rubriqueErreur = CreateRubriqueErreur(rubrique);
                        return false;
                    }
                }

                return true;
            }

            #endregion
        }

        #endregion
    }
}
