/*
 * Defines the DSN field S21.G00.51.011, the remuneration type, together with the checks that can
 * be attached to it. The constructor puts the nested controls SIM_12 and SIM_13 into Controles.
 * Each nested control subclasses SxxControleDonnee, and its Validation either returns true to pass
 * or sets rubriqueErreur and returns false. The controls find related fields by DSN number:
 * sibling fields in the same S21.G00.51 group, descendants of the S21.G00.30 or S21.G00.50
 * ancestor, and the contract returned by rubrique.Dsn.FindContratFromRemunerationEtPrime. Before
 * those lookups they build a list with InitRubriquesFiltrees and pass it, with message and action,
 * to every Find call.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Cahier technique DSN : 21.G00.51.011 - Type de la rémunération ou revenu.<br />
    /// Nature : DED
    /// </summary>
    [System.SerializableAttribute]
    public class S21_G00_51_011 : SxxDonnee
    {
        #region Constructeur(s)
        /// <summary>
        /// Only SIM_12 and SIM_13 are registered here; the other nested control classes in this
        /// file have no effect on the field unless they are added to Controles too.
        /// </summary>
        public S21_G00_51_011(SxxGroupe parent, System.Xml.XmlElement element)
          : base(parent, element)
        {
            // Contrôles génériques
            Controles.Add(new SIM_12(this));
            Controles.Add(new SIM_13(this));
        }
        #endregion

        #region Méthode(s) publique(s)
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Each change of the type is recorded on the enclosing S21.G00.51 group; when the
            // field has no such ancestor, the change is not recorded anywhere.
            var g = rubrique.FindAncetre("S21.G00.51");
            if (g != null)
            {
                g.MemoriseValeur(rubrique);
            }
        }
        #endregion

        #region Méthode(s) protégée(s)
        protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
        {
            // The exact value "026A" is written to the file as "026"; every other value, including
            // null, is returned unchanged.
            if (valeur == "026A") return "026";
            return valeur;
        }
        #endregion

        #region Classe(s) interne(s)
        /// <summary>
        /// Across the whole S21.G00.30 group, checks which remuneration types the S21.G00.51
        /// occurrences include, and the rule depends on the nature of the declaration.
        /// </summary>
        [System.SerializableAttribute]
        private class CCH11 : SxxControleDonnee
        {
            #region Constructeur(s)
            internal CCH11(SxxDonnee rubrique)
              : base(rubrique)
            {
            }
            #endregion

            #region Propriété(s) substituée(s)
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

            #region Méthode(s) protégée(s) substituée(s)
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // With no S21.G00.30 ancestor the control has nothing to compare and passes.
                var groupe = rubrique.FindAncetre("S21.G00.30");
                if (groupe != null)
                {
                    List<RubriqueBase> rubriques = InitRubriquesFiltrees(rubrique);

                    // The message value is cast to the DSN nature enum, so the branches below
                    // choose their rules by declaration nature; any other nature falls through to
                    // true.
                    var grDSN = (NatureDSN_Cahier) message;

                    if (grDSN == NatureDSN_Cahier.DSNMensuelle || grDSN == NatureDSN_Cahier.RepriseHistorique)
                    {
                        // Il doit exister 001, 002, 003, 010
                        var remunerationsMensuelles = groupe.FindGroupesDescendantsContenantValeurs(rubrique.Parent.Numero, rubrique.Numero, new[] { "001" }, message, rubriques, action);
                        var remunerationsEquivalenceTemps = groupe.FindGroupesDescendantsContenantValeurs(rubrique.Parent.Numero, rubrique.Numero, new[] { "002" }, message, rubriques, action);
                        var remunerationsAnnuelles = groupe.FindGroupesDescendantsContenantValeurs(rubrique.Parent.Numero, rubrique.Numero, new[] { "003" }, message, rubriques, action);
                        var remunerationsFinPeriode = groupe.FindGroupesDescendantsContenantValeurs(rubrique.Parent.Numero, rubrique.Numero, new[] { "010" }, message, rubriques, action);

                        // The check fails if any one of the four types is missing. For example,
                        // occurrences of 001, 002 and 003 without any 010 produce an error.
                        if (remunerationsMensuelles.Count == 0 || remunerationsEquivalenceTemps.Count == 0 || remunerationsAnnuelles.Count == 0 || remunerationsFinPeriode.Count == 0)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }

                    if (grDSN == NatureDSN_Cahier.FinContrat)
                    {
                        var remunerationsMensuelles = groupe.FindGroupesDescendantsContenantValeurs(rubrique.Parent.Numero, rubrique.Numero, new[] { "001" }, message, rubriques, action);
                        var remunerationsEquivalenceTemps = groupe.FindGroupesDescendantsContenantValeurs(rubrique.Parent.Numero, rubrique.Numero, new[] { "002" }, message, rubriques, action);
                        // Counts all descendant groups with the same number as this field's
                        // parent, whatever their type, so that the test below can find types other
                        // than 001 and 002.
                        var totalRemunerations = groupe.FindGroupesDescendants(rubrique.Parent.Numero, message, rubriques, action);
                        // For an end of contract, 001 and 002 must both be present and no other
                        // type may appear. For example, three occurrences typed 001, 002 and 003
                        // give 1 + 1 != 3, which is an error.
                        if (remunerationsMensuelles.Count == 0 || remunerationsEquivalenceTemps.Count == 0 ||
                            remunerationsMensuelles.Count + remunerationsEquivalenceTemps.Count != totalRemunerations.Count)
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
        /// Compares the amount of the 002 occurrence with the amount of the 001 occurrence that has
        /// the same keys in the same S21.G00.50 group.
        /// </summary>
        [System.SerializableAttribute]
        private class SIM_11 : SxxControleDonnee
        {
            #region Constructeur(s)
            internal SIM_11(SxxDonnee rubrique)
              : base(rubrique)
            {
            }
            #endregion

            #region Propriété(s) substituée(s)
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
            #endregion

            #region Méthode(s) privée(s)
            /// <summary>
            /// Looks for the S21.G00.51 occurrence under the S21.G00.50 ancestor whose 011 value
            /// equals valEnumere, and returns that occurrence's 013 amount.
            /// </summary>
            private decimal? _trouveEnumere51(string valEnumere, RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, RubriqueGroupe groupeFiltre)
            {
                // The result starts at 0, not null, so when no occurrence matches the caller
                // receives 0.
                decimal? valTrouve = 0;
                var groupe = rubrique.FindAncetre("S21.G00.50");
                if (groupe != null)
                {
                    // Only groups listed in GroupesEnfantsDuplicationOuSauvegarde are searched.
                    var lstGrp51 = groupe.GroupesEnfantsDuplicationOuSauvegarde.FindAll(item => item.Numero == "S21.G00.51");
                    if (lstGrp51.Count > 0)
                    {
                        foreach (RubriqueGroupe grp51 in lstGrp51)
                        {
                            var rub011 = grp51.DonneesEnfantsDuplicationOuSauvegarde.Find(item => item.Numero == "S21.G00.51.011");

                            // The period test looks at the field being checked, not at grp51, so
                            // it gives the same answer on every pass. Matching also requires that
                            // groupeFiltre.ClesEtLibelles and grp51.ClesEtLibelles compare equal
                            // with ==.
                            if (S21_G00_51_Helper.EstDansPeriodeDeclaration(rubrique, message, rubriquesFiltrees, action) && rub011 != null && rub011.Valeur == valEnumere && groupeFiltre.ClesEtLibelles == grp51.ClesEtLibelles)
                            {
                                // Only the first matching occurrence is used; the break skips any
                                // later duplicates.
                                valTrouve = rub011.FindValeurDonneeSoeur_AsDecimal("S21.G00.51.013", message, rubriquesFiltrees, action);
                                break;
                            }
                        }
                    }
                }
                return valTrouve;
            }

            /// <summary>
            /// The test runs only for a non-empty value, DSN version v01_20 or later, TDS or
            /// Complete messages, and a Normale declaration. In every other case it passes.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur))
                {
                    if (rubrique.Dsn.VersionDSN >= DSNGlobals.eVersionDSN.v01_20)
                    {
                        if (message == MessageDADSU_Cahier.TDS || message == MessageDADSU_Cahier.Complete)
                        {
                            // Le contrôle n’est pas applicable si TypeDeclaration égal à "Annule et remplace".
                            if (rubrique.Dsn.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale)
                            {
                                List<RubriqueBase> rubriques = InitRubriquesFiltrees(rubrique);

                                // The contract is looked up from the enclosing S21.G00.51 group.
                                // Without a contract, the comparison is skipped and the control
                                // passes.
                                var c = rubrique.Dsn.FindContratFromRemunerationEtPrime(rubrique.FindAncetre("S21.G00.51"), message, action, rubriques);
                                if (c != null)
                                {
                                    int quotite;
                                    if (c.UniteMesureQuotiteTravail != null && int.TryParse(c.UniteMesureQuotiteTravail, out quotite) && quotite > 21)
                                    {
                                        // Si le contrat n'est pas temps complet on n'applique pas ce controle
                                        return false;
                                    }

                                    // Type de la rémunération ou revenu [S21.G00.51.011] (issu de l’énumération 51) = "002" Mensuelle, versée en équivalent temps plein
                                    if (S21_G00_51_Helper.EstDansPeriodeDeclaration(rubrique, message, rubriques, action) && string.Compare(rubrique.FindValeurDonneeSoeur_AsString("S21.G00.51.011", message, rubriques, action), "002") == 0)
                                    {
                                        // Montant [S21.G00.51.013] en équivalence temps plein renseigné
                                        var montant002 = rubrique.FindValeurDonneeSoeur_AsDecimal("S21.G00.51.013", message, rubriques, action);
                                        // If the 002 occurrence has no 013 amount, there is
                                        // nothing to compare and the control passes.
                                        if (montant002.HasValue)
                                        {
                                            // Il existe une occurrence de l’énumération 51 avec Type de la rémunération ou revenu [S21.G00.51.011]  = "001" (Mensuelle, versée en mois plein)
                                            RubriqueGroupe groupeFiltre = rubrique.FindAncetre("S21.G00.51");
                                            // groupeFiltre limits the search to the 001 occurrence
                                            // whose ClesEtLibelles equal those of this field's own
                                            // group.
                                            var montant001 = _trouveEnumere51("001", rubrique, message, rubriques, action, groupeFiltre);
                                            // Example: a 002 amount of 2500 against a 001 amount
                                            // of 2400 triggers the warning below. A 002 amount of
                                            // 2400 against 2400 passes.
                                            if (montant001.HasValue)
                                            {
                                                // Montant de nature « 002 » < = montant de nature « 001 ».
                                                if (montant002 > montant001)
                                                {
                                                    rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : Le montant du salaire brut soumis à contributions d'Assurance chômage doit être inférieur ou égal au montant de la rémunération brute non plafonnée.");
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
            #endregion
        }

        /// <summary>
        /// Warns when a 002 remuneration comes with S21.G00.53 durations that are all missing or
        /// zero. Applies only to full-time contracts inside the declaration period.
        /// </summary>
        [System.SerializableAttribute]
        private class SIM_12 : SxxControleDonnee
        {
            #region Constructeur(s)
            internal SIM_12(SxxDonnee rubrique)
              : base(rubrique)
            {
            }
            #endregion

            #region Propriété(s) substituée(s)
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
                get { return 2; }
            }
            #endregion

            #region Méthode(s) privée(s)

            /// <summary>
            /// Returns false only when both dates are present and the occurrence lies wholly
            /// outside the declaration's DebutPeriode to FinPeriode. If either date is missing, the
            /// occurrence counts as inside the period.
            /// </summary>
            private bool _estDansPeriodeDeclaration(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
            {
                var beginPeriod = rubrique.Dsn.DebutPeriode;
                var endPeriod = rubrique.Dsn.FinPeriode;

                var debutPeriode = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.51.001", message, rubriquesFiltrees, action);
                var finPeriode = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.51.002", message, rubriquesFiltrees, action);

                if (debutPeriode.HasValue && finPeriode.HasValue)
                {
                    // Example: with a declaration running from 1 to 31 March, an occurrence from 1
                    // to 28 February has df before beginPeriod, so the method returns false. An
                    // occurrence from 15 February to 10 March overlaps and returns true.
                    var dd = debutPeriode.Value;
                    var df = finPeriode.Value;

                    // On teste si les deux périodes ne se chevauchent pas
                    if (dd.CompareTo(endPeriod) > 0 || df.CompareTo(beginPeriod) < 0)
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// Returns true as soon as one S21.G00.51 descendant of groupeRemuneration is typed 001
            /// with a 013 amount strictly above 0. A null list, an empty list, or amounts that are
            /// zero or missing give false.
            /// </summary>
            private bool _remuneration001MontantPositif(RubriqueGroupe groupeRemuneration, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
            {
                var montantPositifOuNul = false;

                var remInd = groupeRemuneration.FindGroupesDescendants("S21.G00.51", message, rubriquesFiltrees, action);
                if (remInd != null && remInd.Count > 0)
                {
                    foreach (var remIndItem in remInd)
                    {
                        var typeRemuneration = remIndItem.FindValeurDonneeDescendant_AsString("S21.G00.51.011", message, rubriquesFiltrees, action);
                        if (typeRemuneration == "001")
                        {
                            var montantEqTP = remIndItem.FindValeurDonneeDescendant_AsDecimal("S21.G00.51.013", message, rubriquesFiltrees, action);
                            // An amount of exactly 0 does not set the flag.
                            if (montantEqTP.HasValue && montantEqTP.Value > 0) {
                                montantPositifOuNul = true;
                                break;
                            }
                        }
                    }
                }

                return montantPositifOuNul;
            }

            /// <summary>
            /// Has the same preconditions as the 002/001 amount comparison: a non-empty value,
            /// version v01_20 or later, TDS or Complete, a Normale declaration and a contract
            /// found. Without a contract the control passes.
            /// </summary>
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                if (!string.IsNullOrEmpty(valeur))
                {
                    if (rubrique.Dsn.VersionDSN >= DSNGlobals.eVersionDSN.v01_20)
                    {
                        if (message == MessageDADSU_Cahier.TDS || message == MessageDADSU_Cahier.Complete)
                        {
                            // Le contrôle n’est pas applicable si TypeDeclaration égal à "Annule et remplace".
                            if (rubrique.Dsn.TypeDeclaration == TypeDeclarationDADSU_Cahier.Normale)
                            {
                                List<RubriqueBase> rubriques = InitRubriquesFiltrees(rubrique);

                                var c = rubrique.Dsn.FindContratFromRemunerationEtPrime(rubrique.FindAncetre("S21.G00.51"), message, action, rubriques);
                                if (c != null)
                                {
                                    int quotite;
                                    // A null or non-numeric UniteMesureQuotiteTravail does not
                                    // skip the test. Only a value that parses as an integer above
                                    // 21 makes the control pass straight away.
                                    if (c.UniteMesureQuotiteTravail != null && int.TryParse(c.UniteMesureQuotiteTravail, out quotite) && quotite > 21)
                                    {
                                        // Si le contrat n'est pas temps complet on n'applique pas ce controle
                                        return true;
                                    }

                                    // Occurrences lying wholly outside the declaration period are
                                    // not checked.
                                    if (_estDansPeriodeDeclaration(rubrique, message, rubriques, action))
                                    {
                                        if (valeur == "002")
                                        {
                                            var grp51 = rubrique.FindAncetre("S21.G00.51");
                                            var remuEquivTempsPositif = _remuneration001MontantPositif(grp51, message, rubriques, action);

                                            var recupBulletins = grp51.FindGroupesDescendants("S21.G00.53", message, rubriques, action);
                                            // A null list from FindGroupesDescendants makes the
                                            // control pass. An empty list is handled further down
                                            // and leads to the warning.
                                            if (recupBulletins != null)
                                            {
                                                bool horairesDeclares = false;
                                                if (recupBulletins.Count > 0)
                                                {
                                                    // Durée du travail rémunéré + Durée des absences non rémunérées != 0
                                                    bool? dureeTravailRemunZeroNull = null;
                                                    bool? dureeAbsencesNonRemunZeroNull = null;
                                                    // Each flag is true when the 002 duration of a type
                                                    // 01 or type 02 occurrence is missing or 0. A later
                                                    // occurrence of the same type overwrites an earlier
                                                    // one.
                                                    foreach (var recupBulletinItem in recupBulletins)
                                                    {
                                                        var typeHeure = recupBulletinItem.FindValeurDonneeDescendant_AsString("S21.G00.53.001", message, rubriques, action);
                                                        if (typeHeure == "01")
                                                        {
                                                            // Durée du travail rémunéré
                                                            var heuresEqTP = recupBulletinItem.FindValeurDonneeDescendant_AsDecimal("S21.G00.53.002", message, rubriques, action);
                                                            dureeTravailRemunZeroNull = !heuresEqTP.HasValue || heuresEqTP.Value == 0;
                                                        }

                                                        if (typeHeure == "02")
                                                        {
                                                            // Durée des absences non rémunérées
                                                            var heuresEqTP = recupBulletinItem.FindValeurDonneeDescendant_AsDecimal("S21.G00.53.002", message, rubriques, action);
                                                            dureeAbsencesNonRemunZeroNull = !heuresEqTP.HasValue || heuresEqTP.Value == 0;
                                                        }

                                                        // The loop stops once both flags are true, which
                                                        // fixes the result at a warning. Later occurrences
                                                        // are not read, so a non-zero duration that comes
                                                        // after them is ignored.
                                                        if (dureeTravailRemunZeroNull.HasValue && dureeTravailRemunZeroNull.Value && dureeAbsencesNonRemunZeroNull.HasValue && dureeAbsencesNonRemunZeroNull.Value) break;
                                                    }
                                                    // A type that never appears counts as zero. Example:
                                                    // one 01 occurrence of 151.67 and no 02 gives false,
                                                    // so the control passes. One 01 occurrence of 0 and
                                                    // no 02 gives true, so the warning is raised.
                                                    horairesDeclares = (!dureeTravailRemunZeroNull.HasValue || dureeTravailRemunZeroNull.Value) && (!dureeAbsencesNonRemunZeroNull.HasValue || dureeAbsencesNonRemunZeroNull.Value);
                                                }
                                                else
                                                {
                                                    // Il n'y a pas de durées déclarées
                                                    horairesDeclares = true;
                                                }

                                                // Here horairesDeclares means that no non-zero
                                                // duration was found.
                                                if (horairesDeclares)
                                                {
                                                    var msg = "Avertissement métier : La durée de Travail rémunéré et la Durée d’absence non rémunérée ne peuvent pas être toutes deux à zéro.";
                                                    rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, msg);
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
            #endregion
        }
        /// <summary>
        /// Warns when equivalence hours (type 012) are declared on a contract whose weekly quotity
        /// is not above the company reference quotity.
        /// </summary>
        [System.SerializableAttribute]
        private class SIM_13 : SxxControleDonnee
        {
            #region Constructeur(s)
            internal SIM_13(SxxDonnee rubrique)
              : base(rubrique)
            {
            }
            #endregion

            #region Propriété(s) substituée(s)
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
            #endregion

            #region Méthode(s) protégée(s) substituée(s)
            protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // Applies only to Complete, MSA and AttestationEmployeur messages, only outside
                // PASRAU, and only for the value 012.
                if (message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.MSA || message == MessageDADSU_Cahier.AttestationEmployeur)
                {
                    if (rubrique.Dsn.EstPASRAU == false)
                    {
                        if (!string.IsNullOrEmpty(valeur))
                        {
                            if (valeur == "012")
                            {
                                List<RubriqueBase> rubriques = InitRubriquesFiltrees(rubrique);
                                // For an employer attestation, an S20.G00.05 ancestor whose 011
                                // value is "07" makes the control pass before any contract lookup.
                                if (message == MessageDADSU_Cahier.AttestationEmployeur)
                                {
                                    var grdevesc = rubrique.FindAncetre("S20.G00.05");
                                    if (grdevesc != null)
                                    {
                                        var typechamp = grdevesc.FindValeurDonneeDescendant_AsString("S20.G00.05.011", message, rubriques, action);
                                        if (typechamp == "07")
                                        {
                                            return true;
                                        }
                                    }
                                }

                                var c = rubrique.Dsn.FindContratFromRemunerationEtPrime(rubrique.FindAncetre("S21.G00.51"), message, action, rubriques);
                                if (c != null)
                                {
                                    // Both quotities are read from the contract's own S21.G00.40
                                    // group as strings and then converted to nullable decimals.
                                    var compHE = c.Groupe.FindValeurDonneeDescendant_AsString("S21.G00.40.013" /*"Quotité de travail préconisée (équivalent temps plein en heures hebdomadaires)"*/, message, rubriques, action);
                                    var heRef = DADSUDecimalHelper.StringToNullableDecimal(c.Groupe.FindValeurDonneeDescendant_AsString("S21.G00.40.012" /*"Quotité de travail de référence"*/, message, rubriques, action));

                                    var compHEValue = DADSUDecimalHelper.StringToNullableDecimal(compHE);

                                    // The lifted <= gives false when either value is null, so a
                                    // missing quotity passes. Example: 35 <= 35 raises the
                                    // warning, and 39 against 35 passes.
                                    if (compHEValue <= heRef)
                                    {
                                        var diag = "Vous avez déclaré des heures d'équivalence, la quotité de travail du contrat doit être supérieure à la quotité de travail de référence de l’entreprise pour la catégorie de salarié.";
                                        rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : " + diag);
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
        #endregion
    }
}
