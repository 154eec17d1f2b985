/*
 * Attaches two warning-level SIM checks to the S21.G00.51.013 data item and passes each value
 * change on to its parent S21.G00.51 group. SIM_12 compares the S21.G00.51.013 amount with every
 * "03" base line of the enclosing S21.G00.50 group. It does so only for a declaration whose
 * S20.G00.05.001 is "01" and whose S20.G00.05.005 is filled, for type code "001", and for a
 * remuneration overlapping the declaration period. SIM_13 handles contracts whose régime
 * obligatoire is "200" and checks that a positive "001" amount comes with positive "02" and "03"
 * base lines. Both checks return true to pass, and return false after filling rubriqueErreur.
 * S21_G00_51_Helper holds the period overlap test that SIM_12 uses.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using static AlteTra.CalculsDADSU.Donnees.DADSUEnums;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Data item whose constructor registers both controls in Controles, each built with this item
    /// as its rubrique.
    /// </summary>
    [Serializable()]
    public class S21_G00_51_013 : SxxDonnee
    {
        public S21_G00_51_013(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
            Controles.Add(new SIM_12(this));
            Controles.Add(new SIM_13(this));
        }

        /// <summary>
        /// Only the changed rubrique is used: it is handed to MemoriseValeur on the nearest
        /// S21.G00.51 ancestor, and nothing happens when there is no such ancestor.
        /// </summary>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            RubriqueGroupe rubriqueP = rubrique.FindAncetre("S21.G00.51");
            if (rubriqueP != null)
                rubriqueP.MemoriseValeur(rubrique);
        }

        /// <summary>
        /// Warning when the S21.G00.51.013 remuneration is below the S21.G00.78.004 amount of a
        /// matching "03" base line, or when only one of the two amounts is present.
        /// </summary>
        [Serializable()]
        private class SIM_12 : SxxControleDonnee
        {
            #region constructeurs

            internal SIM_12(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region propriétés

            /// <summary>
            /// SIM type, warning gravity and Indice 2; SIM_13 returns the same three values.
            /// </summary>
            internal override ControleGenerique TypeControle { get { return ControleGenerique.SIM; } }
            internal override Int32 Gravite { get { return (Int32)NatureErreur.Avertissement; } }
            protected override Int32 Indice { get { return 2; } }
            #endregion

            #region opérations

            /// <summary>
            /// Any failed guard returns true (no warning). A warning therefore needs a non-empty
            /// value, a DSN version of at least V01_00, a declaration ancestor of type "01" with
            /// S20.G00.05.005 filled, a remuneration overlapping the period, and type code "001".
            /// </summary>
            protected override Boolean Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur) && ((Int32)rubrique.Dsn.VersionDSN >= (Int32)DADSUEnums.VersionDSN.V01_00) && !string.IsNullOrEmpty(valeur))
                {
                    RubriqueGroupe groupeDeclaration = rubrique.FindAncetre("S20.G00.05");
                    if (groupeDeclaration != null
                        && string.Compare(groupeDeclaration.FindValeurDonneeDescendant_AsString("S20.G00.05.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action), "01") == 0
                        && !string.IsNullOrEmpty(groupeDeclaration.FindValeurDonneeDescendant_AsString("S20.G00.05.005", message, SxxBase.InitRubriquesFiltrees(rubrique), action)))
                    {
                        List<RubriqueBase> rubriquesFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                        // False only when the remuneration lies wholly before or wholly after the
                        // declaration period.
                        if (S21_G00_51_Helper.EstDansPeriodeDeclaration(rubrique, message, rubriquesFiltrees, action))
                        {
                            RubriqueGroupe groupeRemuneration = rubrique.FindAncetre("S21.G00.51");
                            RubriqueGroupe groupeCotisation = rubrique.FindAncetre("S21.G00.50");
                            if (groupeRemuneration.FindValeurDonneeDescendant_AsString("S21.G00.51.011", message, rubriquesFiltrees, action) == "001")
                            {
                                // Read once from the S21.G00.51 group and compared against each
                                // qualifying base line.
                                var remunerationNonPlafonnee = RemunerationNonPlafonee(groupeRemuneration, message, rubriquesFiltrees, action);
                                // Walks the child groups of the S21.G00.50 ancestor as currently
                                // evaluated and keeps only those whose S21.G00.78.001 code is
                                // "03".
                                foreach (RubriqueGroupe baseAssujettie in groupeCotisation.GroupesEnfantsMessageEnCoursEvaluation)
                                {
                                    if (baseAssujettie.FindValeurDonneeDescendant_AsString("S21.G00.78.001", message, rubriquesFiltrees, action) == "03")
                                    {
                                        // The amount is read with a fresh empty list as the
                                        // filter.
                                        var assietteBrutDeplafonnee = AssietteBrutDeplafonnee(baseAssujettie, message, new List<RubriqueBase>(), action);

                                        DateTime? debutRemu = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.51.001", message, rubriquesFiltrees, action);
                                        DateTime? finRemu = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.51.002", message, rubriquesFiltrees, action);

                                        DateTime? debutBase = baseAssujettie.FindValeurDonneeDescendant_AsDateTime("S21.G00.78.002", message, rubriquesFiltrees, action);
                                        DateTime? finBase = baseAssujettie.FindValeurDonneeDescendant_AsDateTime("S21.G00.78.003", message, rubriquesFiltrees, action);

                                        // Undated base lines take part. A line with only one date,
                                        // or with dates outside the period, is skipped. Example:
                                        // for a period from the 1st to the 31st, a line running
                                        // from the 25th of the previous month has debutBase before
                                        // DebutPeriode, so it is skipped.
                                        if (debutBase != null || finBase != null)
                                        {
                                            if (debutBase == null || finBase == null ||
                                                // Vérifier que la ligne de base assujettie est comprise dans la période de déclaration.
                                                debutBase < rubrique.Dsn.DebutPeriode || finBase > rubrique.Dsn.FinPeriode)
                                                continue;
                                        }

                                        // If the remuneration has any date, both dates must exist
                                        // and equal the base line's dates. A dated remuneration
                                        // therefore never matches an undated base line, since null
                                        // differs from a value.
                                        if (debutRemu != null || finRemu != null)
                                        {
                                            if (debutRemu == null || finRemu == null ||
                                                // Rémunérations et suivants (période à cheval sur le mois de déclaration). 
                                                debutRemu != debutBase || finRemu != finBase)
                                                continue;
                                        }

                                        // Warns when both amounts exist and the remuneration is
                                        // smaller (2000 against 2100 warns, 2100 against 2000 does
                                        // not), or when exactly one amount exists. Both absent
                                        // passes. The first base line that warns ends the loop.
                                        if ((remunerationNonPlafonnee.HasValue && assietteBrutDeplafonnee.HasValue && remunerationNonPlafonnee < assietteBrutDeplafonnee)
                                            || (!remunerationNonPlafonnee.HasValue && assietteBrutDeplafonnee.HasValue)
                                            || (remunerationNonPlafonnee.HasValue && !assietteBrutDeplafonnee.HasValue))
                                        {
                                            rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : Vérifiez l'assiette brute déplafonnée, elle est supérieure à la rémunération non plafonnée.");
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// Returns the S21.G00.78.004 amount of the base line, or null when the group is null
            /// or the amount is missing.
            /// </summary>
            private decimal? AssietteBrutDeplafonnee(RubriqueGroupe groupeAncetre, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
            {
                decimal? assietteBrutDeplafonnee = null;
                if (groupeAncetre != null && groupeAncetre is RubriqueGroupe rubG)
                {
                    assietteBrutDeplafonnee = rubG.FindValeurDonneeDescendant_AsDecimal("S21.G00.78.004", message, rubriquesFiltrees, action);
                }
                return assietteBrutDeplafonnee;
            }
            /// <summary>
            /// Returns the S21.G00.51.013 amount of the remuneration group, or null when the group
            /// is null or the amount is missing.
            /// </summary>
            private decimal? RemunerationNonPlafonee(RubriqueGroupe groupeRemuneration, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
            {
                decimal? remunerationNonPlafonnee = null;
                if (groupeRemuneration != null && groupeRemuneration is RubriqueGroupe rubG)
                {
                    remunerationNonPlafonnee = rubG.FindValeurDonneeDescendant_AsDecimal("S21.G00.51.013", message, rubriquesFiltrees, action);
                }
                return remunerationNonPlafonnee;
            }


            #endregion
        }

        /// <summary>
        /// Warning for a general-regime contract that declares a positive type "001" remuneration
        /// without both a positive "02" and a positive "03" base line matching its period.
        /// </summary>
        [Serializable()]
        private class SIM_13 : SxxControleDonnee
        {
            #region constructeurs

            internal SIM_13(SxxDonnee rubrique)
                : base(rubrique)
            {
            }

            #endregion

            #region propriétés

            internal override ControleGenerique TypeControle { get { return ControleGenerique.SIM; } }
            internal override Int32 Gravite { get { return (Int32)NatureErreur.Avertissement; } }
            protected override Int32 Indice { get { return 2; } }
            #endregion

            #region opérations

            protected override Boolean Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
            {
                // Built once and reused by every lookup in this check.
                List<RubriqueBase> rubriquesFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                string numeroContrat = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.51.010", message, rubriquesFiltrees, action);
                // The check passes when there is no contract number, no S21.G00.30 ancestor, no
                // contract with that number, or a régime other than "200".
                if (!string.IsNullOrEmpty(numeroContrat))
                {
                    RubriqueGroupe rubriqueSalarie = rubrique.FindAncetre("S21.G00.30");
                    if (rubriqueSalarie != null)
                    {
                        // Picks the first of the employee's contracts whose Numero equals the
                        // sibling S21.G00.51.010 string.
                        FDSNContrat contratSalarie = rubrique.Dsn.FindSalarie(rubriqueSalarie).Contrats.Find(contrat => contrat.Numero == numeroContrat);
                        if (contratSalarie != null && contratSalarie.RegimeObligatoire == "200")
                        {
                            // Régime général
                            decimal? remuBrute = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                            string codeTypeRemuneration = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.51.011", message, rubriquesFiltrees, action);
                            DateTime? debutRemu = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.51.001", message, rubriquesFiltrees, action);
                            DateTime? finRemu = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.51.002", message, rubriquesFiltrees, action);
                            // A null, zero or negative amount, or a type other than "001", passes.
                            if (remuBrute.HasValue && remuBrute > 0 && codeTypeRemuneration == "001")
                            {
                                RubriqueGroupe rubriqueCotisation = rubrique.FindAncetre("S21.G00.50");
                                bool assujettiPlafonnee = false;
                                bool assujettiDeplafonnee = false;
                                // Searches every S21.G00.78 descendant of S21.G00.50, taking
                                // dates, code and amount from the matching FDSNBaseAssujettie
                                // sheet.
                                foreach (RubriqueGroupe groupeBaseAssujettie in rubriqueCotisation.FindGroupesDescendants("S21.G00.78", message, rubriquesFiltrees, action))
                                {
                                    FDSNBaseAssujettie baseAssujettie = rubrique.Dsn.FindBaseAssujettie(groupeBaseAssujettie);
                                    DateTime? debut = DADSUDateHelper.StringToNullableDateTime(baseAssujettie.DateDebutRattachement);
                                    DateTime? fin = DADSUDateHelper.StringToNullableDateTime(baseAssujettie.DateFinRattachement);
                                    string code = baseAssujettie.Code;
                                    // Les dates de bases assujetties doivent être présente ou absente en même temps et correspondre avec la période de la remuanération
                                    if (((!debut.HasValue && !fin.HasValue) || (debut.HasValue && fin.HasValue))
                                        && (debutRemu == null && finRemu == null || (debutRemu != null && finRemu != null && debutRemu == debut && finRemu == fin)))
                                    {
                                        // A base line counts only when its amount is above zero;
                                        // the same parsed amount serves both codes.
                                        decimal? remunerationPlafonnee = DADSUDecimalHelper.StringToNullableDecimal(baseAssujettie.Montant);
                                        if (code == "02" && remunerationPlafonnee.HasValue && remunerationPlafonnee > 0)
                                        {
                                            assujettiPlafonnee = true;
                                        }
                                        if (code == "03" && remunerationPlafonnee.HasValue && remunerationPlafonnee > 0)
                                        {
                                            assujettiDeplafonnee = true;
                                        }
                                    }
                                    // The flags are never reset, so they may come from different
                                    // base lines, and the scan stops once both are set.
                                    if (assujettiPlafonnee && assujettiDeplafonnee)
                                        break;
                                }
                                // Warns if either flag is still false, e.g. a "02" line of 1500
                                // with no positive "03" line.
                                if (!assujettiPlafonnee || !assujettiDeplafonnee)
                                {
                                    rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : Attention vous avez déclaré une rémunération brute (S21.G00.51.013 = 001) > 0 sans déclarer de montant d’assiette pour les bases assujetties (S21.G00.78.001) des énumérés suivants : 02 -  Assiette brute plafonnée et/ou 03 - Assiette brute déplafonnée.");
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }

            #endregion
        }

    }

    /// <summary>
    /// Holds the period test used by SIM_12.
    /// </summary>
    internal sealed class S21_G00_51_Helper
    {
        /// <summary>
        /// A missing start date always passes, and a missing end date only checks that the start is
        /// not after FinPeriode. Example: for a period from the 1st to the 31st, a remuneration
        /// starting on the next 1st is after finRtt, so the result is false.
        /// </summary>
        internal static bool EstDansPeriodeDeclaration(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
        {
            DateTime debutRtt = rubrique.Dsn.DebutPeriode;
            DateTime finRtt = rubrique.Dsn.FinPeriode;
            DateTime? debutRemu = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.51.001", message, rubriquesFiltrees, action);
            DateTime? finRemu = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.51.002", message, rubriquesFiltrees, action);
            if (debutRemu != null)
            {
                if (debutRemu.Value.CompareTo(finRtt) > 0 || (finRemu.HasValue && finRemu.Value.CompareTo(debutRtt) < 0))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
