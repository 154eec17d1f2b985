/*
 * Builds the values of the seniority rubrics of the declaration from payroll data for one
 * employee. The constructor maps the rubric number to a payroll field name and, through the
 * shared, lazily built AssociationsRubriqueVariable table, to a salary-variable name. GetFromPaie
 * finds which indexed seniority slot (1 to 8) holds the nature of the parent group. It then routes
 * to _getUnite, _getValeur or _getReferenceContrat, each of which first checks that nature with
 * _estBonType. Values come from the salary variables when they are filled; otherwise seniority is
 * computed from the seniority or first-entry date up to FinPeriode. The ProBTP nature instead
 * reads its own salary variable, and only when the paid-leave fund code allows it.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Declarations;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
    /// <summary>
    /// Cette classe assure la jonction entre les nomenclatures DSN 
    /// et les entités paie.
    /// Elle est spécialisée dans la gestion des données de l'ancienneté salarié.
    /// </summary>
    public class DSNRubriqueDonneeAncienneteSalarie : DSNRubriqueDonneePaie
    {
        #region Champs

        /// <summary>
        /// Payroll field name found for Numero; null when the rubric has no seniority
        /// correspondence, which makes GetFromPaie defer to the base class.
        /// </summary>
        private readonly string _nomDonneePaie;
        /// <summary>
        /// Salary-variable name mapped from _nomDonneePaie; only the final generic read of
        /// GetFromPaie uses it, and it stays null when the table has no entry.
        /// </summary>
        private readonly string _nomDonneeDADSUFixe;

        #endregion

        #region ChampsTechniques

        /// <summary>
        /// The Type, Unite and Valeur field names get a slot index appended to form keys of
        /// AssociationsRubriqueVariable, for example index 3 gives "AncienneteSalarie_Type3";
        /// Parent.CodeNature is compared against the type codes below.
        /// </summary>
        public const string Champ_AncienneteSalarieType = "AncienneteSalarie_Type";
        /// <summary>
        /// The Old and New enterprise codes are accepted for each other in one direction only,
        /// chosen by the DSN version (see _estBonType and
        /// GetIndiceVariablesSalarieAnciennetePourValeurType).
        /// </summary>
        private const string TypeAncienneteEntrepriseOld = "01";
        private const string TypeAncienneteProBTP = "05";
        private const string TypeAncienneteEntrepriseNew = "07";

        public const string Champ_AncienneteSalarieUnite = "AncienneteSalarie_Unite";
        /// <summary>
        /// Unit codes returned by _getUnite; they must describe the same unit as the number that
        /// _getValeur returns for the same rubric group.
        /// </summary>
        private const string UniteAncienneteAnnees = "03";
        private const string UniteAncienneteMois = "02";
        private const string UniteAncienneteJours = "01";

        public const string Champ_AncienneteSalarieValeur = "AncienneteSalarie_Valeur";
        public const string Champ_AncienneteSalarieValeurProBTP = "AncienneteSalarie_ValeurProBTP";
        /// <summary>
        /// Fallback value that _getValeur returns together with the UniteAncienneteMois fallback of
        /// _getUnite, under the same condition.
        /// </summary>
        public const string AncienneteSalarieValeurIndefinie = "1";

        public const string Champ_AncienneteSalarieReferenceContrat = "AncienneteSalarie_ReferenceContrat";

        #endregion
        /// <summary>
        /// Guards the lazy creation of the static table, which every instance shares.
        /// </summary>
        private static readonly UbiLock _valueLock = new UbiLock();
        /// <summary>
        /// Stays null until the first read of AssociationsRubriqueVariable.
        /// </summary>
        private static Dictionary<string, string> _associationsRubriqueVariable = null;
        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// <see cref="DSNRubriqueDonneeAncienneteSalarie" />.
        /// </summary>
        /// <param name="parent">
        /// Parent contenant cette rubrique.
        /// </param>
        /// <param name="rubriqueCahierTechnique">
        /// Rubrique de la nomenclature.
        /// </param>
        /// <param name="_periodeRegularisation">Periode de regularisation</param>
		public DSNRubriqueDonneeAncienneteSalarie(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached, UbiDate _periodeRegularisation, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
            : base(parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
        {
            // TryGetValue leaves the out field null when Numero is absent, and the second lookup
            // is skipped in that case.
            DsnPaie.CorrespondancesAncienneteSalarieDSNPaie.TryGetValue(Numero, out _nomDonneePaie);
            if (_nomDonneePaie != null)
                AssociationsRubriqueVariable.TryGetValue(_nomDonneePaie, out _nomDonneeDADSUFixe);
        }

        #region Accesseurs

        /// <summary>
        /// Obtient l'association entre les variables salarié paie et les 
        /// rubriques de la NODAFR.
        /// </summary>
        /// <value>
        /// Les associations.
        /// </value>
        public static Dictionary<string, string> AssociationsRubriqueVariable
        {
            get
            {
                // Every read takes the lock, so concurrent first reads build the table only once.
                lock (_valueLock.SyncRoot)
                {
                    if (_associationsRubriqueVariable == null)
                    {
                        // The field is assigned before it is filled; other readers cannot see a
                        // half-built table because they wait on the same lock.
                        _associationsRubriqueVariable = new Dictionary<string, string>();
                        AjoutAssociationRubriqueVariablesAnciennete(_associationsRubriqueVariable);

                        // The ProBTP key has no slot suffix and is added after the indexed
                        // entries.
                        _associationsRubriqueVariable.Add(Champ_AncienneteSalarieValeurProBTP, "ANCIENNETE_PROF_BTP");
                    }

                    return _associationsRubriqueVariable;
                }
            }
        }
        #endregion

        #region Methode Privée
        /// <summary>
        /// Reads the configured unit of a slot; index 0 uses the unsuffixed field name, while index
        /// 2 uses "AncienneteSalarie_Unite2". The result stays null when the table has no entry for
        /// that name.
        /// </summary>
        private void _getAncienneteDADSUFixeUnite(out string unite, int numeroIndiceAnciennete)
        {
            unite = null;
            string associationVariableSalarie;

            string nomChamp = numeroIndiceAnciennete > 0 ? Champ_AncienneteSalarieUnite + numeroIndiceAnciennete.ToString() : Champ_AncienneteSalarieUnite;

            if (AssociationsRubriqueVariable.TryGetValue(nomChamp, out associationVariableSalarie))
            {
                unite = DSNRubriqueDonneePaie.GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, associationVariableSalarie);
            }
        }

        /// <summary>
        /// Same lookup as for the unit, but it passes this rubric to the reader overload.
        /// </summary>
        private void _getAncienneteDADSUFixeValeur(out string valeur, int numeroIndiceAnciennete)
        {
            valeur = null;
            string associationVariableSalarie;

            string nomChamp = numeroIndiceAnciennete > 0 ? Champ_AncienneteSalarieValeur + numeroIndiceAnciennete.ToString() : Champ_AncienneteSalarieValeur;

            if (AssociationsRubriqueVariable.TryGetValue(nomChamp, out associationVariableSalarie))
            {
                // DE6621
                valeur = DSNRubriqueDonneePaie.GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, associationVariableSalarie, this);
            }
        }

        /// <summary>
        /// Measures seniority up to FinPeriode. With a null unit it returns the coarsest unit that
        /// gives a positive count: 0 years and 5 months gives 5 Month, and 0 months gives days.
        /// With an explicit unit it returns that unit even when the count is 0. The result is null
        /// when there is no salary post.
        /// </summary>
        private UbiDuration _calculeAnciennete(UbiDuration.UnitEnum? unite)
        {
            var salariePoste = DsnPaie.GetSalariePoste();
            if (salariePoste != null)
            {
                // DateAnciennete takes precedence; otherwise the first-entry date is derived from
                // the current post history.
                UbiDate uneDatePremiereEntree = salariePoste.DateAnciennete != null ? salariePoste.DateAnciennete : DADSUPaieHelper.GetDatePremiereEntree(salariePoste, DsnPaie.HistoriquesSalariePosteEnCours);
                if ((unite == null) || (unite == UbiDuration.UnitEnum.Year))
                {
                    int nbreAnnees = PaieCalendrierHelper.NbAnnees(uneDatePremiereEntree, FinPeriode);
                    // An explicit Year unit returns even 0 years; a null unit falls through to
                    // months when the year count is 0.
                    if ((nbreAnnees > 0) || (unite == UbiDuration.UnitEnum.Year))
                        return new UbiDuration(nbreAnnees, UbiDuration.UnitEnum.Year);
                }

                if ((unite == null) || (unite == UbiDuration.UnitEnum.Month))
                {
                    int nbreMois = PaieCalendrierHelper.NbMois(uneDatePremiereEntree, FinPeriode);
                    if ((nbreMois > 0) || (unite == UbiDuration.UnitEnum.Month))
                        return new UbiDuration(nbreMois, UbiDuration.UnitEnum.Month);
                }
                // Days are the last resort; a zero or negative day count is raised to 1 day, so
                // this path never returns 0.
                int nbreJours = PaieCalendrierHelper.NbJours(uneDatePremiereEntree, FinPeriode);

                if (nbreJours > 0)
                    return new UbiDuration(nbreJours, UbiDuration.UnitEnum.Day);
                else
                    return new UbiDuration(1, UbiDuration.UnitEnum.Day);
            }

            return null;
        }

        /// <summary>
        /// Tells whether the given nature code is the one held by the seniority slot.
        /// </summary>
        private bool _estBonType(string type, int numeroIndiceAnciennete)
        {
            // ProBTP does not use slots; it counts as valid only when GetValeurProBTPAtDate finds
            // a non-empty value.
            if (type == TypeAncienneteProBTP)
            {
                return !string.IsNullOrEmpty(GetValeurProBTPAtDate(DsnPaie, FinPeriode));
            }

            string associationRubriqueVariable = null;

            string nomChamp = Champ_AncienneteSalarieType;
            nomChamp = numeroIndiceAnciennete > 0 ? nomChamp + numeroIndiceAnciennete.ToString() : nomChamp;

            // DE6621
            // La DSN 4 utilise une nature d'ancienneté différente de la DSN 2 mais sa logique est proche de celle
            // de la DADSU. Il faut donc effectuer des traitements spécifiques. Ces rubriques sont mutuellement
            // exclusives.
            if (AssociationsRubriqueVariable.TryGetValue(nomChamp, out associationRubriqueVariable))
            {
                string ancienneteType = DSNRubriqueDonneePaie.GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, associationRubriqueVariable);
                // Exact match first; a null stored type never matches, because
                // string.CompareTo(null) is positive.
                bool isAncienneteValide = type.CompareTo(ancienneteType) == 0;
                if (!isAncienneteValide)
                {
                    // From P03V01 on, a requested New code accepts a stored Old code; before that,
                    // a requested Old code accepts a stored New code.
                    // GetIndiceVariablesSalarieAnciennetePourValeurType applies the same rule.
                    if (this.Dsn.VersionDSN >= AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P03V01)
                    {
                        isAncienneteValide = type == TypeAncienneteEntrepriseNew && ancienneteType == TypeAncienneteEntrepriseOld;
                    }
                    else
                    {
                        isAncienneteValide = type == TypeAncienneteEntrepriseOld && ancienneteType == TypeAncienneteEntrepriseNew;
                    }
                }
                return isAncienneteValide;
            }
            // Without an association for the slot's type name the nature is rejected, and callers
            // go straight to their fallback.
            return false;
        }

        /// <summary>
        /// Détermine s'il existe un paramétrage d'ancienneté.
        /// </summary>
        /// <returns>true ou false</returns>
        private bool ParametrageAnciennete()
        {
            return DsnPaie.AncienneteSalarieExiste;
        }

        #endregion
        #region Accès à l'unité (nombre de mois, matricule, etc)

        /// <summary>
        /// Priority order: the fixed year unit for ProBTP, then the configured unit, then the
        /// computed unit for enterprise natures, then the month fallback.
        /// </summary>
        private string _getUnite(int numeroIndiceAnciennete)
        {
            if (_estBonType(Parent.CodeNature, numeroIndiceAnciennete))
            {
                if (Parent.CodeNature == TypeAncienneteProBTP)
                    return UniteAncienneteAnnees;

                string unite;
                _getAncienneteDADSUFixeUnite(out unite, numeroIndiceAnciennete);

                if (!string.IsNullOrEmpty(unite))
                    return unite;

                if ((Parent.CodeNature == TypeAncienneteEntrepriseOld) || (Parent.CodeNature == TypeAncienneteEntrepriseNew))
                {
                    // _getValeur makes the same call on the same data, so the unit chosen here
                    // agrees with the number it returns.
                    UbiDuration anciennete = _calculeAnciennete(null);
                    if (anciennete != null)
                    {
                        if (anciennete.Unit == UbiDuration.UnitEnum.Year)
                            return UniteAncienneteAnnees;
                        if (anciennete.Unit == UbiDuration.UnitEnum.Month)
                            return UniteAncienneteMois;
                        if (anciennete.Unit == UbiDuration.UnitEnum.Day)
                            return UniteAncienneteJours;
                    }
                }
            }

            // This is also reached when _estBonType rejected the nature, so a New nature with no
            // seniority parameter always gets a unit.
            if ((Parent.CodeNature == TypeAncienneteEntrepriseNew) && !ParametrageAnciennete())
                return UniteAncienneteMois;

            return null;
        }

        #endregion

        #region Accès à la valeur (acces à l'anciennete ou au numéro de matricule)

        /// <summary>
        /// Public and static so that it can be called without an instance; _estBonType and
        /// _getValeur both rely on it.
        /// </summary>
        public static string GetValeurProBTPAtDate(DSNPaie dsnPaie, UbiDate dateReference)
        {
            // Récupération du code "caisse de congés payés" à la fin de la période DSN
            string codeCaisseCongesPayes = DSNRubriqueDonneeContratTravail.GetFinContratCaisseCongesPayesAtDate(dsnPaie, dateReference);
            // On n'envoi pas l'ancienneté ProBTP si la fin de contrat a déjà été signalée
            bool sendAncienneteProBTP = !string.IsNullOrEmpty(codeCaisseCongesPayes) && codeCaisseCongesPayes != "97" && codeCaisseCongesPayes != "98" && codeCaisseCongesPayes != "99";
            // False when the fund code is empty or one of the three excluded codes; the method
            // then returns null.
            if (sendAncienneteProBTP)
            {
                string associationRubriqueVariable;
                if (AssociationsRubriqueVariable.TryGetValue(Champ_AncienneteSalarieValeurProBTP, out associationRubriqueVariable))
                {
                    string numeroMatricule = DSNRubriqueDonneePaie.GetValeurAssociationRubriqueVariableSalarie(dsnPaie, dateReference, associationRubriqueVariable);
                    // An empty string is turned into null so that callers only need to test for
                    // null.
                    if (string.IsNullOrEmpty(numeroMatricule))
                        return null;
                    else
                        return numeroMatricule;
                }
            }

            return null;
        }

        /// <summary>
        /// Same order as _getUnite, returning the number instead of the unit.
        /// </summary>
        private string _getValeur(int numeroIndiceAnciennete)
        {
            if (_estBonType(Parent.CodeNature, numeroIndiceAnciennete))
            {
                if (Parent.CodeNature == TypeAncienneteProBTP)
                {
                    return GetValeurProBTPAtDate(DsnPaie, FinPeriode);
                }

                string valeur;
                _getAncienneteDADSUFixeValeur(out valeur, numeroIndiceAnciennete);

                if (!string.IsNullOrEmpty(valeur))
                    return valeur;

                if ((Parent.CodeNature == TypeAncienneteEntrepriseOld) || (Parent.CodeNature == TypeAncienneteEntrepriseNew))
                {
                    UbiDuration duration = _calculeAnciennete(null);
                    if (duration != null)
                    {
                        // The count is in the unit that _getUnite reports for the same call, for
                        // example 5 for a 5 Month duration.
                        return NullableInt64ToString(duration.Value);
                    }
                }
            }

            // Paired with the month unit that _getUnite returns under the same condition.
            if ((Parent.CodeNature == TypeAncienneteEntrepriseNew) && !ParametrageAnciennete())
                return AncienneteSalarieValeurIndefinie;

            return null;
        }

        /// <summary>
        /// Récupèrer la référence du contrat de l'ancienneté ProBTP.
        /// </summary>
        /// <returns>String.</returns>
        private string _getReferenceContrat(int numeroIndiceAnciennete)
        {
            // A reference is only returned when the nature matches and a unit or value exists;
            // each helper runs _estBonType again.
            if (_estBonType(Parent.CodeNature, numeroIndiceAnciennete) && (!string.IsNullOrEmpty(_getUnite(numeroIndiceAnciennete)) || !string.IsNullOrEmpty(_getValeur(numeroIndiceAnciennete))))
            {
                // Takes the text before the first '|', so "A|B" gives "A"; Split on a non-null
                // string always yields at least one element, so only a null key gives null.
                string[] data = Parent.CleComplementaire?.Split('|');
                if (data != null && data.Length > 0)
                    return data[0];
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Permet d'ajouter les anciennetés venant du tableau VARIABLES SALARIE :
        /// Soit les données 'ANCIENNETE_TYPE','ANCIENNETE_UNITE' et 'ANCIENNETE' chiffrées de 1 à 8.
        /// </summary>
        /// <param name="associationsRubriqueVariable">Table de correspondance entre les variables salariées paie et celles de la DSN</param>
        private static void AjoutAssociationRubriqueVariablesAnciennete(Dictionary<string, string> associationsRubriqueVariable)
        {
            // Covers indices 0 to 8 and adds up to three entries per index (type, unit, value).
            // Only the first pair of each returned dictionary is kept, and keys must be distinct
            // across indices because Add throws on a duplicate.
            for (int i = 0; i < 9; i++)
            {
                var donnees = RubriqueDonneePeriodeActivite.GetCoupleKeyValueAnciennete(Champ_AncienneteSalarieType, "ANCIENNETE_TYPE", i);
                if (donnees != null && donnees.Count > 0)
                {
                    Dictionary<string, string>.Enumerator donnee = donnees.GetEnumerator();
                    // The result of MoveNext is not checked; the Count test above ensures that
                    // Current holds an element.
                    donnee.MoveNext();
                    var ancienneteType = donnee.Current.Key;
                    var valeurType = donnee.Current.Value;

                    if (!string.IsNullOrEmpty(ancienneteType) && !string.IsNullOrEmpty(valeurType))
                    {
                        associationsRubriqueVariable.Add(ancienneteType, valeurType);
                    }
                }

                donnees = RubriqueDonneePeriodeActivite.GetCoupleKeyValueAnciennete(Champ_AncienneteSalarieUnite, "ANCIENNETE_UNITE", i);
                if (donnees != null && donnees.Count > 0)
                {
                    Dictionary<string, string>.Enumerator donnee = donnees.GetEnumerator();
                    donnee.MoveNext();
                    var ancienneteType = donnee.Current.Key;
                    var valeurType = donnee.Current.Value;

                    if (!string.IsNullOrEmpty(ancienneteType) && !string.IsNullOrEmpty(valeurType))
                    {
                        associationsRubriqueVariable.Add(ancienneteType, valeurType);
                    }
                }

                donnees = RubriqueDonneePeriodeActivite.GetCoupleKeyValueAnciennete(Champ_AncienneteSalarieValeur, "ANCIENNETE", i);
                if (donnees != null && donnees.Count > 0)
                {
                    Dictionary<string, string>.Enumerator donnee = donnees.GetEnumerator();
                    donnee.MoveNext();
                    var ancienneteType = donnee.Current.Key;
                    var valeurType = donnee.Current.Value;

                    if (!string.IsNullOrEmpty(ancienneteType) && !string.IsNullOrEmpty(valeurType))
                    {
                        associationsRubriqueVariable.Add(ancienneteType, valeurType);
                    }
                }
            }
        }
        

        /// <summary>
        /// Scans slots 1 to 8 in order and returns the first whose stored type fits valeurType. It
        /// returns 0 when none fits, which makes the helpers use the unsuffixed field names.
        /// </summary>
        private int GetIndiceVariablesSalarieAnciennetePourValeurType(string valeurType)
        {
            var numeroIndiceAnciennete = 0;
            var ntl = string.Empty;
            var salarie = this.DsnPaie.GetSalarie();
            for (int i = 1; i < 9; i++)
            {
                ntl = this.GetFromDonneeDADSUFixe(salarie, "ANCIENNETE_TYPE" + i, false);
                bool isValeurTypeOk = false;
                // Version rule mirrored from _estBonType: before P03V01 a requested Old code
                // accepts a stored New code, and from P03V01 on a requested New code accepts a
                // stored Old code.
                if (this.Dsn.VersionDSN < AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier.P03V01)
                {
                    if (valeurType == TypeAncienneteEntrepriseOld)
                        isValeurTypeOk = !string.IsNullOrEmpty(ntl) && ntl == TypeAncienneteEntrepriseNew;
                }
                else
                {
                    if (valeurType == TypeAncienneteEntrepriseNew)
                        isValeurTypeOk = !string.IsNullOrEmpty(ntl) && ntl == TypeAncienneteEntrepriseOld;
                }

                // Either an exact match or the version equivalence selects the slot; the lowest
                // index wins.
                if (isValeurTypeOk || (!string.IsNullOrEmpty(ntl) && ntl == valeurType))
                {
                    numeroIndiceAnciennete = i;
                    break;
                }
            }
            return numeroIndiceAnciennete;
        }

        /// <summary>
        /// Obtient la valeur depuis Paie.
        /// </summary>
        /// <param name="objetPaie">
        /// Objet Paie.
        /// </param>
        /// <param name="valeurFinale">
        /// Indique si la valeur est finale.
        /// </param>
        /// <returns>
        /// La valeur ou null.
        /// </returns>
        protected override string GetFromPaie(AlteTra.Model.Main.IPaieTransactable objetPaie, out bool valeurFinale)
        {
            // Rubrics with no seniority correspondence are handled entirely by the base class.
            if(_nomDonneePaie == null)
                return base.GetFromPaie(objetPaie, out valeurFinale);

            valeurFinale = false;
            // The slot is found from the parent group's nature, so all three fields of one group
            // read the same slot.
            int numeroIndiceAnciennete = GetIndiceVariablesSalarieAnciennetePourValeurType(this.Parent.CodeNature);
            if(_nomDonneePaie == Champ_AncienneteSalarieUnite)
                return _getUnite(numeroIndiceAnciennete);
            if(_nomDonneePaie == Champ_AncienneteSalarieValeur)
                return _getValeur(numeroIndiceAnciennete);
            if(_nomDonneePaie == Champ_AncienneteSalarieReferenceContrat)
                return _getReferenceContrat(numeroIndiceAnciennete);

            // Any other mapped field is read generically through its salary-variable name.
            return DSNRubriqueDonneePaie.GetValeurAssociationRubriqueVariableSalarie(DsnPaie, FinPeriode, _nomDonneeDADSUFixe, this);
        }
    }
}
