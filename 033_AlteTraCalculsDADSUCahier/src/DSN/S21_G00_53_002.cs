/*
 * Quantity element of the S21.G00.53 block, carrying two warning controls and the period-overlap
 * helpers they share. The constructor attaches SIM_11 and SIM_13 to Controles. Both controls act
 * only on normal declarations from PHASE1V1 onward whose S21.G00.51 pay period overlaps the
 * declaration period, and both reach the employee and contracts through rubrique.Dsn. SIM_11 warns
 * when a positive type "02" quantity has neither a work stoppage nor a suspension block. SIM_13
 * warns when a type "02" quantity above 31 meets an overlapping contract with measure unit "12" or
 * "20". Value changes are recorded on the S21.G00.53 ancestor.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable()]
    public class S21_G00_53_002 : SxxDonnee
    {
        public S21_G00_53_002(SxxGroupe parent, System.Xml.XmlElement element) :
          base(parent, element)
        {
            Controles.Add(new SIM_11(this));
            Controles.Add(new SIM_13(this));
        }

        /// <summary>
        /// If the sibling type S21.G00.53.001 holds any non-empty value, the amount is forced to
        /// count as non-empty even when it is zero. Otherwise the base rule decides.
        /// </summary>
        internal override bool ForceMontantZeroNonVide(RubriqueBase rubrique, MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            String typeActivite = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.53.001", message,
                rubriquesFiltrees, action);
            if (!String.IsNullOrEmpty(typeActivite))
            {
                return true;
            }
            return base.ForceMontantZeroNonVide(rubrique, message, rubriquesFiltrees, action);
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
        /// Returns false only when all of these hold: a non-empty value, version at least PHASE1V1,
        /// a TDS or Complete message, a normal declaration, a pay period overlapping the
        /// declaration period, a quantity above 31, a type equal to valeurType, an empty
        /// S21.G00.53.003, and an overlapping contract with unit "12" or "20". Any missing
        /// condition returns true. For example, "35" with type "02", an empty 003 and unit "12"
        /// gives false, while "31" gives true because the test is strictly greater.
        /// </summary>
        private static bool _validationSIM456(String valeurRubrique, String valeurType, ref RubriqueErreur rubriqueErreur,
            RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
        {
            int nombreJoursMax = 31;
            if (!String.IsNullOrEmpty(valeurRubrique) && (rubrique.Dsn.VersionDSN >= VersionDSN_Cahier.PHASE1V1))
            {
                if ((message == MessageDADSU_Cahier.TDS) || (message == MessageDADSU_Cahier.Complete))
                {
                    if (rubrique.Dsn.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale)
                    {
                        // The filtered list is built from the element itself and reused for every
                        // lookup that follows.
                        List<RubriqueBase> rubriquesFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                        if (_remunerationDansPeriodeDeclaration(rubrique, message, rubriquesFiltrees, action))
                        {
                            // A quantity with no value fails quantite.HasValue, and the check then
                            // passes.
                            Decimal? quantite = DADSUDecimalHelper.StringToNullableDecimal(valeurRubrique);
                            String typeActivite = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.53.001", message,
                                rubriquesFiltrees, action);
                            String valeur003 = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.53.003", message,
                                rubriquesFiltrees, action);
                            if (quantite.HasValue && (quantite.Value > nombreJoursMax) && (typeActivite == valeurType)
                                && String.IsNullOrEmpty(valeur003))
                            {
                                FDSNSalarie salarie = rubrique.Dsn.FindSalarie(rubrique);
                                if (salarie != null)
                                {
                                    // One overlapping contract with unit "12" or "20" is enough to
                                    // fail. Contracts that do not overlap the pay period are
                                    // ignored.
                                    foreach (FDSNContrat contrat in salarie.Contrats)
                                    {
                                        if (_estDansPeriodeContrat(contrat, rubrique, message, rubriquesFiltrees, action))
                                        {
                                            String uniteMesure = contrat.Groupe.FindValeurDonneeDescendant_AsString("S21.G00.40.011",
                                                message, rubriquesFiltrees, action);
                                            if ((uniteMesure == "12") || (uniteMesure == "20"))
                                            {
                                                return false;
                                            }
                                        }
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
        /// Scans contracts that overlap the declaration period (not the pay period) for any
        /// S21.G00.65 block whose S21.G00.65.001 differs from "998". A block with an empty code
        /// therefore counts as found. Contracts whose Groupe is null are skipped.
        /// </summary>
        private static bool _trouveAutreSuspension(FDSNSalarie salarie, RubriqueBase rubrique, MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            bool trouve = false;
            foreach (FDSNContrat contrat in salarie.Contrats)
            {
                if (_contratDansPeriodeDeclaration(contrat, rubrique.Dsn))
                {
                    RubriqueGroupe groupeContrat = contrat.Groupe;
                    if (groupeContrat != null)
                    {
                        foreach (RubriqueGroupe suspension in groupeContrat.FindGroupesDescendants("S21.G00.65", message,
                            rubriquesFiltrees, action))
                        {
                            if (suspension.FindValeurDonneeDescendant_AsString("S21.G00.65.001", message,
                                rubriquesFiltrees, action) != "998")
                            {
                                trouve = true;
                                break;
                            }
                        }
                    }
                    // The inner break only leaves the suspension loop, so this second break is
                    // needed to stop scanning the remaining contracts.
                    if (trouve)
                    {
                        break;
                    }
                }
            }
            return trouve;
        }

        /// <summary>
        /// Returns true on the first contract that overlaps the pay period and whose first
        /// ArretsTravail entry has a non-empty Motif different from motifExclu. Only index 0 is
        /// examined. With motifExclu null, as SIM_11 passes it, any non-empty motif counts.
        /// </summary>
        private static bool _trouveArretTravail(String motifExclu, FDSNSalarie salarie, RubriqueBase rubrique,
            MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            bool trouve = false;
            foreach (FDSNContrat contrat in salarie.Contrats)
            {
                if (_estDansPeriodeContrat(contrat, rubrique, message, rubriquesFiltrees, action)
                    && (contrat.ArretsTravail.Count > 0)
                    && !String.IsNullOrEmpty(contrat.ArretsTravail[0].Motif)
                    && (motifExclu != contrat.ArretsTravail[0].Motif))
                {
                    trouve = true;
                    break;
                }
            }
            return trouve;
        }

        /// <summary>
        /// Inclusive overlap test: the two ranges share at least one instant when start1 &lt;= end2
        /// and end1 &gt;= start2. For example, days [1,31] and [31,45] overlap on day 31, while
        /// [1,30] and [31,45] do not.
        /// </summary>
        private static bool _estDansPeriode(DateTime dateDebut1, DateTime dateFin1, DateTime dateDebut2, DateTime dateFin2)
        {
            return (dateDebut1.CompareTo(dateFin2) <= 0) && (dateFin1.CompareTo(dateDebut2) >= 0);
        }

        /// <summary>
        /// Compares the contract span with the pay period S21.G00.51.001 to S21.G00.51.002. A
        /// contract without a planned end is treated as running until the declaration's FinPeriode.
        /// An unparsed start, a missing S21.G00.51 ancestor or a missing pay date all give false.
        /// </summary>
        private static bool _estDansPeriodeContrat(FDSNContrat contrat, RubriqueBase rubrique, MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            DateTime? debutContrat = DADSUDateHelper.StringToNullableDateTime(contrat.DateDebut);
            DateTime? finContrat;
            if (String.IsNullOrEmpty(contrat.DateFinPrevisionnelle))
            {
                finContrat = rubrique.Dsn.FinPeriode;
            }
            else
            {
                finContrat = DADSUDateHelper.StringToDateTime(contrat.DateFinPrevisionnelle);
            }
            RubriqueGroupe bloc51 = rubrique.FindAncetre("S21.G00.51");
            if (bloc51 != null)
            {
                DateTime? debutRemuneration = bloc51.FindValeurDonneeDescendant_AsDateTime("S21.G00.51.001", message,
                    rubriquesFiltrees, action);
                DateTime? finRemuneration = bloc51.FindValeurDonneeDescendant_AsDateTime("S21.G00.51.002", message,
                    rubriquesFiltrees, action);
                if (debutRemuneration.HasValue && finRemuneration.HasValue && debutContrat.HasValue && finContrat.HasValue
                    && _estDansPeriode(debutRemuneration.Value, finRemuneration.Value, debutContrat.Value, finContrat.Value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same overlap, but measured against the declaration's DebutPeriode–FinPeriode. An absent
        /// or unparsed planned end is replaced by FinPeriode, so finContrat always has a value at
        /// the overlap call. A null contract or an unparsed start gives false.
        /// </summary>
        private static bool _contratDansPeriodeDeclaration(FDSNContrat contrat, DSNBase dsn)
        {
            DateTime debutPeriode = dsn.DebutPeriode;
            DateTime finPeriode = dsn.FinPeriode;
            if (contrat != null)
            {
                DateTime? debutContrat = DADSUDateHelper.StringToNullableDateTime(contrat.DateDebut);
                DateTime? finContrat = DADSUDateHelper.StringToNullableDateTime(contrat.DateFinPrevisionnelle);
                if (!finContrat.HasValue)
                {
                    finContrat = finPeriode;
                }
                if (debutContrat.HasValue && _estDansPeriode(debutContrat.Value, finContrat.Value, debutPeriode, finPeriode))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when the enclosing S21.G00.51 block has both pay dates and that range overlaps
        /// the declaration period. Both controls use this as their first gate.
        /// </summary>
        private static bool _remunerationDansPeriodeDeclaration(RubriqueBase rubrique, MessageDADSU_Cahier message,
            List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            DateTime debutPeriode = rubrique.Dsn.DebutPeriode;
            DateTime finPeriode = rubrique.Dsn.FinPeriode;
            RubriqueGroupe bloc51 = rubrique.FindAncetre("S21.G00.51");
            if (bloc51 != null)
            {
                DateTime? debutRemuneration = bloc51.FindValeurDonneeDescendant_AsDateTime("S21.G00.51.001", message,
                    rubriquesFiltrees, action);
                DateTime? finRemuneration = bloc51.FindValeurDonneeDescendant_AsDateTime("S21.G00.51.002", message,
                    rubriquesFiltrees, action);
                if (debutRemuneration.HasValue && finRemuneration.HasValue)
                {
                    if (_estDansPeriode(debutRemuneration.Value, finRemuneration.Value, debutPeriode, finPeriode))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Linear search of the employee's contracts for an exact Numero match. The first match
        /// wins, and the result is null when there is no employee or no match.
        /// </summary>
        private FDSNContrat _trouveContrat(String numeroContrat, RubriqueBase rubrique)
        {
            FDSNContrat resultat = null;
            FDSNSalarie salarie = rubrique.Dsn.FindSalarie(rubrique);
            if (salarie != null)
            {
                foreach (FDSNContrat contrat in salarie.Contrats)
                {
                    if (contrat.Numero == numeroContrat)
                    {
                        resultat = contrat;
                        break;
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// SIM-type control reported as an Avertissement, with fixed Gravite 1 and Indice 1.
        /// </summary>
        [Serializable()]
        private class SIM_11 : SxxControleDonnee
        {
            internal SIM_11(SxxDonnee rubrique) : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.SIM; }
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
            /// Runs only for a non-empty value, version at least PHASE1V1, a Complete message (not
            /// TDS), and a normal declaration. The pay period must also fall in the declaration
            /// period, and a contract must be found from the S21.G00.51 block. If no contract is
            /// found, the check passes.
            /// </summary>
            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                if (!String.IsNullOrEmpty(valeur) && (rubrique.Dsn.VersionDSN >= VersionDSN_Cahier.PHASE1V1)
                    && (message == MessageDADSU_Cahier.Complete)
                    && (rubrique.Dsn.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale))
                {
                    List<RubriqueBase> rubriquesFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
                    if (S21_G00_53_002._remunerationDansPeriodeDeclaration(rubrique, message, rubriquesFiltrees, action))
                    {
                        FDSNContrat contrat = rubrique.Dsn.FindContratFromRemunerationEtPrime(rubrique.FindAncetre("S21.G00.51"),
                            message, action, rubriquesFiltrees);
                        if (contrat != null)
                        {
                            int uniteMesure = 0;
                            String uniteQuotite = contrat.UniteMesureQuotiteTravail;
                            // A quotité unit that parses to an integer above 21 exempts the
                            // element at once. For example, "22" passes directly, while "10", a
                            // non-numeric value or null continue to the quantity check.
                            if ((uniteQuotite != null) && int.TryParse(uniteQuotite, out uniteMesure) && (uniteMesure > 21))
                            {
                                return true;
                            }
                            Decimal? quantite = DADSUDecimalHelper.StringToNullableDecimal(valeur);
                            // Only type "02" with a quantity above 0 is examined. The warning
                            // fires when the employee exists but has no work stoppage on a
                            // pay-period contract and no non-"998" suspension on a
                            // declaration-period contract. If no employee is found, the check
                            // passes.
                            if (rubrique.FindValeurDonneeSoeur_AsString("S21.G00.53.001", message, rubriquesFiltrees, action) == "02")
                            {
                                if (quantite.HasValue && (quantite.Value > 0))
                                {
                                    FDSNSalarie salarie = rubrique.Dsn.FindSalarie(rubrique);
                                    if ((salarie != null)
                                        && !S21_G00_53_002._trouveArretTravail(null, salarie, rubrique, message, rubriquesFiltrees, action)
                                        && !S21_G00_53_002._trouveAutreSuspension(salarie, rubrique, message, rubriquesFiltrees, action))
                                    {
                                        rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement,
                                            "Avertissement métier : Pour une durée d’absence non rémunérée déclarée, un bloc Autre suspension de l’exécution du contrat ou un bloc Arrêt de travail doit être présent.");
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// SIM-type control, like SIM_11, with Indice 3. The whole test is delegated to
        /// _validationSIM456 with type "02".
        /// </summary>
        [Serializable()]
        private class SIM_13 : SxxControleDonnee
        {
            internal SIM_13(SxxDonnee rubrique) : base(rubrique)
            {
            }

            internal override ControleGenerique TypeControle
            {
                get { return ControleGenerique.SIM; }
            }

            internal override int Gravite
            {
                get { return 1; }
            }

            protected override int Indice
            {
                get { return 3; }
            }

            protected override bool Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,
                MessageDADSU_Cahier message, Action action, bool pourEclatement)
            {
                // The helper only reports the violation; the error and its message are built here
                // and assigned to rubriqueErreur.
                if (!S21_G00_53_002._validationSIM456(valeur, "02", ref rubriqueErreur, rubrique, message, action, pourEclatement))
                {
                    rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement,
                        "Avertissement métier : Le temps de travail rémunéré doit être inférieur ou égal à 31 jours.");
                    return false;
                }
                return true;
            }
        }
    }
}
