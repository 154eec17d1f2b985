/*
 * Class-side object for Compte accounts: it builds Compte instances, either bare with code, label
 * and plan or as a copy of another account, and it describes the script variables an account
 * exposes. _ClassePourNomClasseLigne_ looks up the class group registered on the site under the
 * name "Compte" and picks the subgroup whose name suffix best matches the suffix of a line-class
 * name. Two static collections hold shared state: one caches the specific-variable drawer built on
 * first use, and the other holds blank copy buffers plus a scratch list that each suffix lookup
 * reuses and clears. _ToutesVariables and _Variables put the cached drawer first, then add the
 * site group's variables or the base class's.
 */
namespace CalneLia.Kernel.Model.Accounting {
    using CalneLia.Kernel.Core.CoalaType;
    using CalneLia.Kernel.CoalaScript;
    using CalneLia.Kernel.CoalaScript.Type;
    using CalneLia.Kernel.Model.Site;

    public class CompteClass : ObjetALignesComptablesClass {
        /// <summary>
        /// Slot 1 starts null and is lazily given the scratch list of subgroups; the remaining
        /// slots hold blank strings that serve as copy buffers for short suffixes.
        /// </summary>
        private static readonly CoalaCollection Litteral__ClassePourNomClasseLigne__1 =
            new CoalaCollection() {
                null, " ", "  ", "   ", "    ", "     ", "      "
            };

        /// <summary>
        /// Slot 1 caches the drawer built by _VariablesSpecifiques on its first call, so every
        /// later call returns that same instance.
        /// </summary>
        private static readonly CoalaCollection Litteral__VariablesSpecifiques_1 =
            new CoalaCollection() { null };

        /// <summary>
        /// Fields not listed here are not carried over. The values collection is duplicated through
        /// Copie only when the source has one; otherwise the new account keeps whatever _NewWith_
        /// gave it.
        /// </summary>
        public virtual Compte _CreerAPartirDe_(Compte unCompte) {
            Compte compte = (Compte)this._NewWith_(null);
            compte.Code = unCompte.Code;
            compte.Libelle = unCompte.Libelle;
            compte.TotalDebit = unCompte.TotalDebit;
            compte.TotalCredit = unCompte.TotalCredit;
            compte.Plan = unCompte.Plan;
            compte.Collectif = unCompte.Collectif;
            if (unCompte.Valeurs != null) {
                compte.Valeurs = unCompte.Valeurs.Copie(null);
            }
            return compte;
        }

        /// <summary>
        /// Only code, label and plan are set; totals and values stay as _NewWith_ leaves them.
        /// </summary>
        public Compte _NouveauCompteCode_libelle_plan_(
            string co, string lib, PlanComptable pl) {
            Compte compte = (Compte)this._NewWith_(null);
            compte.Code = co;
            compte.Libelle = lib;
            compte.Plan = pl;
            return compte;
        }

        /// <summary>
        /// Returns the subgroup with the longest name suffix (text after its last underscore) that
        /// is a prefix of the text after the line name's underscore. If several have equal length,
        /// the first one listed wins. For "Ligne_VTA", the subgroups "Compte_V" and "Compte_VT"
        /// both match, and "Compte_VT" is returned.
        /// </summary>
        public GroupeDeClasses _ClassePourNomClasseLigne_(string unNomClasseLigne) {
            int underscorePos = CoalaString.IndexOf(unNomClasseLigne, '_');
            // When IndexOf yields 0 or the full length, there is no suffix to compare, so the
            // plain class is returned without consulting the site.
            if (underscorePos == 0 || underscorePos == unNomClasseLigne.Length) {
                return this._Classe();
            }
            string lineSuffix = CoalaString.CopyFromTo(
                unNomClasseLigne, underscorePos + 1, unNomClasseLigne.Length);

            CoalaCollection literal =
                CompteClass.Litteral__ClassePourNomClasseLigne__1;
            // The scratch list is created once and shared by all calls through the static literal.
            if (literal.At_(1) == null) {
                literal.At_put_(1, new CoalaCollection());
            }
            CoalaCollection subGroups = (CoalaCollection)literal.At_(1);
            GroupeDeClasses groupeDeClasses =
                SiteCoala.siteCoalaClass._LeSite().ClasseDeNom_(
                    this._NomClasseCoala());
            groupeDeClasses.TousSousGroupesDans_(subGroups);
            // Only a strictly longer suffix can replace the current best, which is why ties keep
            // the earlier subgroup.
            int bestSuffixLength = 0;
            GroupeDeClasses bestGroup = null;
            int count = subGroups.Count;
            for (int i = 0; i < count; i++) {
                GroupeDeClasses subGroup =
                    subGroups[i] as GroupeDeClasses;
                string nom = subGroup.Nom;
                int length = nom.Length;
                // Walks back from the end to the last underscore, leaving length as the count of
                // characters up to and including it.
                while (length > 0 && nom[length - 1] != '_') {
                    length--;
                }
                // Names without an underscore end at length 0 and are skipped. A name ending in an
                // underscore gives suffixLength 0, so it never beats the initial best.
                if (length != 0) {
                    int suffixLength = nom.Length - length;
                    if (suffixLength > bestSuffixLength) {
                        // Suffixes of up to 6 characters get a blank buffer from slot suffixLength + 1 of
                        // the literal collection, so slot 4 holds 3 spaces for a 3-character
                        // suffix; longer suffixes get a new blank buffer of suffixLength characters.
                        string suffix = (suffixLength <= 6)
                            ? (string)literal.At_(suffixLength + 1)
                            : new string(' ', suffixLength);
                        // ToCharArray returns a new array, so writing into it leaves the shared
                        // blank strings untouched.
                        char[] array = suffix.ToCharArray();
                        // Copies the characters after the underscore into the buffer. For
                        // "Compte_VT", length is 7, suffixLength is 2, and the buffer becomes "VT".
                        for (int j = length + 1; j <= nom.Length; j++) {
                            array[j - length - 1] = nom[j - 1];
                        }
                        suffix = new string(array);
                        bool matches = true;
                        // Checks that the subgroup suffix is a prefix of the line suffix. "VT"
                        // matches "VTA", but "VTAB" is rejected by the length test.
                        if (suffix.Length > lineSuffix.Length) {
                            matches = false;
                        } else {
                            for (int l = 1; l <= suffix.Length; l++) {
                                if (lineSuffix[l - 1] !=
                                    suffix[l - 1]) {
                                    matches = false;
                                }
                            }
                        }
                        if (matches) {
                            bestSuffixLength = suffixLength;
                            bestGroup = subGroup;
                        }
                    }
                }
            }
            // The scratch list is static, so it must be emptied before returning; otherwise the
            // next lookup would see stale subgroups.
            subGroups.Clear();
            // If no subgroup suffix matches, the group registered as "Compte" itself is returned.
            if (bestGroup == null) {
                return groupeDeClasses;
            }
            return bestGroup;
        }

        /// <summary>
        /// This name is the key used to find the site's class group in both the suffix lookup and
        /// _ToutesVariables.
        /// </summary>
        public override string _NomClasseCoala() {
            return "Compte";
        }

        public override string _NomContexte() {
            return "compte";
        }

        /// <summary>
        /// Collects the specific variables, then the site group's variables, then those of each
        /// subgroup in the order TousSousGroupesDans_ lists them.
        /// </summary>
        public override Tiroir _ToutesVariables() {
            Tiroir tiroir = this._VariablesSpecifiques();
            tiroir = tiroir.ConcatenerAvec_(null);
            GroupeDeClasses groupeDeClasses =
                SiteCoala.siteCoalaClass._LeSite().ClasseDeNom_(
                    this._NomClasseCoala());
            // With no group registered under this class name, only the specific variables are
            // returned.
            if (groupeDeClasses == null) {
                return tiroir;
            }
            tiroir = tiroir.ConcatenerAvec_(groupeDeClasses.Variables);
            // A fresh local list is used here rather than the shared scratch list, so this method
            // does not disturb the suffix lookup's buffer.
            CoalaCollection coalaCollection = new CoalaCollection();
            groupeDeClasses.TousSousGroupesDans_(coalaCollection);
            int count = coalaCollection.Count;
            for (int i = 0; i < count; i++) {
                GroupeDeClasses groupeDeClasses2 =
                    coalaCollection[i] as GroupeDeClasses;
                tiroir = tiroir.ConcatenerAvec_(
                    groupeDeClasses2.Variables);
            }
            return tiroir;
        }

        /// <summary>
        /// Specific variables come first, followed by those declared by the base class.
        /// </summary>
        public override Tiroir _Variables() {
            return this._VariablesSpecifiques().ConcatenerAvec_(
                base._Variables());
        }

        public override Tiroir _VariablesSpecifiques() {
            CoalaCollection coalaCollection =
                CompteClass.Litteral__VariablesSpecifiques_1;
            // The drawer and its variables are built only on the first call.
            if (coalaCollection.At_(1) == null) {
                Tiroir tiroir = Tiroir.tiroirClass._Nom_dans_(
                    "compte", null);
                // The drawer is cached before any variables are added. Each _Nom_dans_ call below
                // then declares its variable in this same drawer.
                coalaCollection.At_put_(1, tiroir);
                VariableChaine.variableChaineClass._Nom_dans_(
                    "libelle", tiroir);
                VariableChaine.variableChaineClass._Nom_dans_(
                    "numero", tiroir);
                VariableEntiere.variableEntiereClass._Nom_dans_(
                    "nbLignes", tiroir);
                VariableBooleenne.variableBooleenneClass._Nom_dans_(
                    "estCollectif", tiroir);
                VariableBooleenne.variableBooleenneClass._Nom_dans_(
                    "devientNonCollectif", tiroir);
                VariableBooleenne.variableBooleenneClass._Nom_dans_(
                    "estAuxiliaire", tiroir);
                VariableChaine.variableChaineClass._Nom_dans_(
                    "collectif", tiroir);
                VariableListe.variableListeClass._Nom_intitule_dans_(
                    "auxiliaires", "Comptes auxiliaires", tiroir);
                VariableChaine.variableChaineClass._Nom_dans_(
                    "compteDebut", tiroir);
                VariableChaine.variableChaineClass._Nom_dans_(
                    "compteFin", tiroir);
                VariableChaine.variableChaineClass._Nom_dans_(
                    "mnemonique", tiroir);
                VariableChaine.variableChaineClass._Nom_dans_(
                    "cpt1", tiroir);
                VariableChaine.variableChaineClass._Nom_dans_(
                    "cpt2", tiroir);
                VariableBooleenne.variableBooleenneClass._Nom_dans_(
                    "estLettrable", tiroir);
                VariableBooleenne.variableBooleenneClass._Nom_dans_(
                    "lettrageEquilibre", tiroir);
                VariableChaine.variableChaineClass._Nom_dans_(
                    "derniereLettre", tiroir);
                VariableChaine.variableChaineClass._Nom_dans_(
                    "lettreSuivante", tiroir);
                VariableBooleenne.variableBooleenneClass._Nom_dans_(
                    "estCentralisable", tiroir);
                VariableListe.variableListeClass._Nom_intitule_dans_(
                    "lignes", "Lignes", tiroir);
                VariableBooleenne.variableBooleenneClass._Nom_dans_(
                    "lettrer", tiroir);
                VariableChaine.variableChaineClass._Nom_dans_(
                    "menuTraitement", tiroir);
                VariableObjet.variableObjetClass._Nom_intitule_dans_(
                    "exercice", "Exercice", tiroir);
                VariableObjet.variableObjetClass._Nom_intitule_dans_(
                    "plan", "Plan comptable", tiroir);
                // Keep the declaration order: estMarque and the money variables are added only
                // after DevientNonHistorique has been called on the drawer, while everything above
                // is added before it.
                tiroir.DevientNonHistorique();
                VariableBooleenne.variableBooleenneClass._Nom_dans_(
                    "estMarque", tiroir);
                VariableMoney.variableMoneyClass._Nom_dans_("debit", tiroir);
                VariableMoney.variableMoneyClass._Nom_dans_("credit", tiroir);
                VariableMoney.variableMoneyClass._Nom_dans_(
                    "SoldeDebit", tiroir);
                VariableMoney.variableMoneyClass._Nom_dans_(
                    "SoldeCredit", tiroir);
                VariableMoney.variableMoneyClass._Nom_dans_(
                    "masseDebit", tiroir);
                VariableMoney.variableMoneyClass._Nom_dans_(
                    "masseCredit", tiroir);
                VariableObjet.variableObjetClass._Nom_dans_(
                    "clone", tiroir);
                VariableBooleenne.variableBooleenneClass._Nom_dans_(
                    "equilibrer", tiroir);
            }
            return (Tiroir)coalaCollection.At_(1);
        }

        /// <summary>
        /// Creates the bare Compte object for this class.
        /// </summary>
        public override object NewInstance() {
            return new Compte();
        }
    }
}
