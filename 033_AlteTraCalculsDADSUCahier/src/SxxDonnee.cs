/*
 * Defines a data item of the technical specification, normalizes a raw input into the value
 * written to the file, and validates it. Validation first normalizes the value through
 * ValeurPourFichier, which trims, collapses spaces, blanks numeric zeros, replaces disallowed
 * characters and caches the result per rubrique in its Dadsu object. It then runs the mandatory,
 * nature, length, date, table, regular-expression and item-specific checks in a fixed order,
 * stopping at the first failure and leaving its error in rubriqueErreur. Virtual hooks let
 * subclasses such as the address items change the character list, filtering and checks. The
 * associated table is either shared with a master table or derived from it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System.Text.RegularExpressions ;
using System.Globalization;
using System.Linq;

namespace AlteTra.CalculsDADSU.Cahier
{
    //------------------------------------------------------------------------------------
    /// <summary>
    /// Définition d'une rubrique donnée dans le cahier technique de la DADS-U
    /// </summary>
    [Serializable]
    public class SxxDonnee : SxxBase
    {
        //Liste des controles de cette donnée
        internal List<SxxControleDonnee> Controles = new List<SxxControleDonnee>();
        
        //Table  associée à la rubrique 
        SxxTable _tableAssociee ;
        /// <summary>
        /// _tableAssocieeMaitre holds the table exactly as it was assigned; _tableAssociee is the
        /// table the checks use, which is either that same object or a per-rubrique table built
        /// from it.
        /// </summary>
        SxxTable _tableAssocieeMaitre ;
        
        //------------------------------------------------------------------------------------
        /// <summary>
        /// Constructeur
        /// </summary>
        public SxxDonnee()            
        {
            // Only the parameterless constructor sets the profile in this class; the Xml
            // constructor does not set it here.
            ProfilRubrique = TypeProfilRubrique.Donnee ;
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Parent de la rubrique donnée</param>
        /// <param name="element">Source au format Xml de la rubrique donnée</param>
        public SxxDonnee(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Accès à la source de la cahier technique
        /// </summary>
        public override SourceDADSU_Cahier Source
        {
            // The item has no source of its own and reads it through its parent group, so it needs
            // a Parent before Source is read.
            get { return Parent.Source ; }
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Indique si une chaine est vide ou pas
        /// </summary>
        /// <param name="valeur">Chaine concernée</param>
        /// <returns>Booléen indiquant si la chaine est vide ou pas</returns>
        bool _estVide(string valeur)
        {
            // A value made only of whitespace counts as empty here, so "   " fails a mandatory
            // check just as null does.
            return (valeur == null) || (valeur.Trim() == String.Empty) ;
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Indique si une chaine est vide ou pas
        /// </summary>
        /// <param name="valeur">Chaine concernée</param>
        /// <returns>Booléen indiquant si la chaine est vide ou pas</returns>
        internal bool EstVideDonnee(string valeur)
        {
            // Internal entry point to the same emptiness rule, so subclasses and controls test
            // emptiness the way the mandatory check does.
            return _estVide(valeur) ;
        }

        /// <summary>
        /// Returns true only when the rubrique is a RubriqueDonnee whose own
        /// ForceMontantZeroNonVide flag is set; the message, filter list and action are not used
        /// here and are available to overrides.
        /// </summary>
        internal virtual bool ForceMontantZeroNonVide(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
        {
            // Exception officielle : la rubrique peut indiquer qu'elle ne nulifie pas ses valuers
            RubriqueDonnee rubriqueDonnee = rubrique as RubriqueDonnee ;
            if (rubriqueDonnee != null && rubriqueDonnee.ForceMontantZeroNonVide)
            {
                return true ;
            }
            return false;
        }
        //------------------------------------------------------------------------------------
        /// <summary>
        /// Accès à la table associée à la rubrique
        /// </summary>
        public SxxTable TableAssociee
        {
            get { return _tableAssociee ; }
            set
            {
                // When a different master table is assigned, this rubrique's number is removed
                // from the previous master's list, so a number is registered in one master at a
                // time; reassigning the same table skips the removal.
                if ( (_tableAssocieeMaitre != null) && 
                     (_tableAssocieeMaitre != value) )
                {
                    _tableAssocieeMaitre.NumerosRubrique.Remove(Numero) ;
                }
                _tableAssocieeMaitre = value ;
                // The number is added again on every set, including when the same table is
                // assigned again.
                _tableAssocieeMaitre.NumerosRubrique.Add(Numero) ;
                //
                if ( _tableAssocieeMaitre.Valeurs.PresenceRubriqueExclue(Numero) ||
                     _tableAssocieeMaitre.Valeurs.PresenceRubriquesInclues()     )
                {
                    // If the master's values exclude this rubrique or carry inclusion rules, a
                    // separate table is built from the master and the rubrique number, so the
                    // check uses a view specific to this item; otherwise the master is shared as
                    // is.
                    _tableAssociee = new SxxTable(_tableAssocieeMaitre, Numero) ;
                }
                else
                {
                    _tableAssociee = _tableAssocieeMaitre ;
                }
            }
        }

        public override void OnFinishReadPresentation()
        {
            // Gestion des codes limites si nécessaire
            if (TableAssociee != null)
            {
                // When a start or end code limit is defined, every code of the associated table is
                // rewritten through ExtractSubValue; if that table is the shared master, the
                // master's items themselves are rewritten.
                if (LimiteCodeDebut != null || LimiteCodeFin != null)
                    foreach (var item in _tableAssociee?.Valeurs)
                        item.Code = ExtractSubValue(item.Code, this);
            }

        }
        //------------------------------------------------------------------------------------
        /// <summary>
        /// Permet de verifier l'obligation de saisie de la rubrique
        /// </summary>
        /// <param name="valeur">Valeur à controler</param>
        /// <param name="rubriqueErreur">Rubrique d'erreur</param>        
        /// <returns>Validation de la rubrique</returns>
        bool _valideObligatoire(string valeur, 
                                ref Donnees.RubriqueErreur rubriqueErreur,
                                RubriqueBase rubrique,
                                MessageDADSU_Cahier message)
        {
            // The value tested is the file value, so a numeric zero that normalization turned into
            // null counts as missing: "0" on a mandatory numeric item without GarderValeurZero
            // fails here.
            if (EstObligatoire(rubrique, message, null, Action.Controle) && EstVideDonnee(valeur)) // Controle obligatoire
            {
                // With a control number configured, the error code becomes the rubrique number
                // joined to it by a dot, for example rubrique "R.01" with control "02" gives
                // "R.01.02"; otherwise the generic mandatory-value code is used.
                string numeroControle = rubrique.RubriqueCahierTechnique.NumeroControlePourErreur_RubriqueObligatoire ;
                if (string.IsNullOrEmpty(numeroControle))
                    rubriqueErreur = new RubriqueErreur(rubrique, null, DADSUMessages.CodeErreurValeurObligatoire, DADSUMessages.ValeurObligatoire);
                else
                    rubriqueErreur = new RubriqueErreur(rubrique, null, String.Format("{0}.{1}", rubrique.Numero, numeroControle), DADSUMessages.ValeurObligatoire);
                //
                return false ;
            }
            return true ;
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Méthde permettant la validation de la nature d'une rubrique
        /// </summary>
        /// <param name="valeur">Valeur de la rubrique</param>
        /// <param name="rubriqueErreur">Rubrique d'erreur</param>
        /// <returns>Booléen indiquant si la rubrique est valide</returns>
        bool _valideNature(string valeur,
                           ref Donnees.RubriqueErreur rubriqueErreur, 
                           RubriqueBase rubrique,
                           MessageDADSU_Cahier message)
        {
            // Dispatches on the item's nature; any nature other than string, date or numeric
            // passes without a check.
            switch (Nature)
            {
                case TypeNature.Chaine:
                    return _valideChaine(valeur, ref rubriqueErreur, rubrique, message);
                case TypeNature.Date:
                    return _valideDate(valeur, ref rubriqueErreur, rubrique, message);
                case TypeNature.Numerique:
                    return _valideNumerique(valeur, ref rubriqueErreur, rubrique, message);
            }
            return true;
        }
        protected virtual List<char> GetListeCaracteresAutorises()
        {
            // Base list of allowed characters; overrides supply another list, which the character
            // check and the character filter both use.
            return CaracteresAutorises.Instance ;
        }

        /// <summary>
        /// Removes one leading occurrence of the given text; null or empty input is returned
        /// unchanged.
        /// </summary>
        public static string FiltrePremierCaractere(string valeur, string caractere)
        {
            if (!string.IsNullOrEmpty(valeur))
            {
                if (valeur.StartsWith(caractere))
                {
                    return valeur.Remove(0, caractere.Length);
                }
            }
            return valeur;
        }
        public static string RemplaceCaracteres(string valeur, string caracteresInitiaux, string caracteresRemplacement)
        {
            // Replaces repeatedly until no occurrence is left, so runs collapse fully: replacing "
            // " by " " turns "a    b" into "a b".
            while (valeur.Contains(caracteresInitiaux))
            {
                valeur = valeur.Replace(caracteresInitiaux, caracteresRemplacement);
            }
            return valeur;
        }
        /// <summary>
        /// Removes the last character when the value ends with the given text, which matches the
        /// single-character strings it is called with.
        /// </summary>
        public static string FiltreDernierCaractere(string valeur, string caractere)
        {
            if (!string.IsNullOrEmpty(valeur))
            {
                if (valeur.EndsWith(caractere))
                {
                    return valeur.Remove(valeur.Length - 1, caractere.Length);
                }
            }
            return valeur;
        }
        public static string FiltreCaracteresInterdits(string valeur, List<char> caracteresAutorises)
        {
            // Empty input gives null rather than an empty string.
            if (string.IsNullOrEmpty(valeur))
            {
                return null;
            }
            string valeur_propre_car_a_car = null;

            char[] tab = valeur.ToCharArray();
            // Each disallowed character is replaced by a space rather than dropped, so the length
            // is kept: if '#' is not allowed, "A#B" becomes "A B".
            foreach (char car in tab)
            {
                if (caracteresAutorises.Exists((item) => item == car))
                {
                    valeur_propre_car_a_car += car;
                }
                else
                {
                    valeur_propre_car_a_car += " ";
                }
            }
            return valeur_propre_car_a_car;
        }
        /// <summary>
        /// Hook run after the character replacement; the base keeps the value unchanged.
        /// </summary>
        protected virtual string FiltreCaracteresInterditsSpecifique(string valeur)
        {
            return valeur;
        }
        protected string FiltreCaracteresInterdits(string valeur, bool cleanSpaceChar)
        {
            if (string.IsNullOrEmpty(valeur))
            {
                return null;
            }
            string valeur_propre_car_a_car = null;

            // The list comes from the virtual hook, so address items filter with their own list.
            List<char> caracteresAutorises = GetListeCaracteresAutorises();

            valeur_propre_car_a_car = FiltreCaracteresInterdits(valeur, caracteresAutorises);
            valeur_propre_car_a_car = FiltreCaracteresInterditsSpecifique(valeur_propre_car_a_car);
            // Double spaces, including those created by replaced characters, are collapsed only
            // when the caller asks for it: "A##B" with '#' disallowed gives "A  B", then "A B".
            if (cleanSpaceChar)
            {
                while (valeur_propre_car_a_car.Contains("  "))
                {
                    valeur_propre_car_a_car = valeur_propre_car_a_car.Replace("  ", " ");
                }
            }
            return valeur_propre_car_a_car;
        }
        //------------------------------------------------------------------------------------
        /// <summary>
        /// Méthode permettant de vérifier l'utilisation de caractères spéciaux dans la rubrique
        /// </summary>
        /// <param name="valeur">Valeur de la rubrique</param>
        /// <param name="rubriqueErreur">Rubrique d'erreur</param>
        /// <returns>Booléen indiquant si la rubrique est valide</returns>
        bool _valideCaracteres(string valeur,
                               ref Donnees.RubriqueErreur rubriqueErreur,
                               RubriqueBase rubrique)
        {
            List<char> caracteresAutorises = new List<char>();
            List<char> caracteresNonAutorises = new List<char>();

            caracteresAutorises = GetListeCaracteresAutorises();

            // Every disallowed character is collected, in order and with duplicates, and passed as
            // the argument of a single error.
            char[] tab = valeur.ToCharArray();
            foreach (char car in tab)
            {
                if (!caracteresAutorises.Exists((item) => item == car))
                {
                    caracteresNonAutorises.Add(car);
                }
            }
            if (caracteresNonAutorises.Count == 0)
            {
                return true;
            }
            rubriqueErreur = new RubriqueErreur(rubrique, 
                                                null, 
                                                DADSUMessages.CodeErreurChaineInvalide, 
                                                DADSUMessages.ChaineInvalide,
                                                new string(caracteresNonAutorises.ToArray()));
            return false;

        }

        /// <summary>
        /// Hook for extra string rules run after the character check; the base accepts everything.
        /// </summary>
        protected virtual bool ValideChaineSpecifique(string valeur, 
                                                      ref Donnees.RubriqueErreur rubriqueErreur,
                                                      RubriqueBase rubrique,
                                                      MessageDADSU_Cahier message)
        {
            return true;
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Méthode permettant de valider une chaine de la rubrique
        /// </summary>
        /// <param name="valeur">Valeur de la rubrique</param>
        /// <param name="rubriqueErreur">Rubrique d'erreur</param>
        /// <returns>Booléen indiquant si la rubrique est valide</returns>
        bool _valideChaine(string valeur, 
                           ref Donnees.RubriqueErreur rubriqueErreur,
                           RubriqueBase rubrique,
                           MessageDADSU_Cahier message)
        {
            // Guard so the method can be called whatever the nature and only acts on strings.
            if (Nature != TypeNature.Chaine)
            {
                return true;
            }

            if (string.IsNullOrEmpty(valeur))
            {
                return true;
            }

            // The character check runs before the specific rules, so a value with a disallowed
            // character reports that error and never reaches the specific rules.
            if (!_valideCaracteres(valeur, ref rubriqueErreur, rubrique))
            {
                return false;
            }

            if (!ValideChaineSpecifique(valeur, ref rubriqueErreur, rubrique, message))
            {
                return false;
            }
            return true;
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Méthode permettant de valider une date de la rubrique
        /// </summary>
        /// <param name="valeur">Valeur de la rubrique</param>
        /// <param name="rubriqueErreur">Rubrique d'erreur</param>
        /// <returns>Booléen indiquant si la rubrique est valide</returns>
        bool _valideDate(string valeur, 
                         ref Donnees.RubriqueErreur rubriqueErreur,
                         RubriqueBase rubrique,
                         MessageDADSU_Cahier message)
        {
            if (Nature != TypeNature.Date)
            {
                return true;
            }

            // An empty date passes here; whether it may be empty is decided by the mandatory
            // check.
            if (String.IsNullOrEmpty(valeur))
            {
                return true;
            }

            if (!DADSUDateHelper.IsDateStringValid(valeur))
            {
                rubriqueErreur = new RubriqueErreur(rubrique, 
                                                    null, 
                                                    DADSUMessages.CodeErreurDateInvalide, 
                                                    DADSUMessages.DateInvalide, 
                                                    valeur);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hook for extra numeric rules, called only after the value parsed as a decimal.
        /// </summary>
        protected virtual bool ValideNumeriqueSpecifique(string valeur,
                                                      ref Donnees.RubriqueErreur rubriqueErreur,
                                                      RubriqueBase rubrique,
                                                      MessageDADSU_Cahier message)
        {
            return true;
        }


        //------------------------------------------------------------------------------------
        /// <summary>
        /// Méthode permettant de valider une rubrique numérique
        /// </summary>
        /// <param name="valeur">Valeur de la rubrique</param>
        /// <param name="rubriqueErreur">Rubrique d'erreur</param>
        /// <returns>Booléen indiquant si la rubrique est valide</returns>
        bool _valideNumerique(string valeur, 
                              ref Donnees.RubriqueErreur rubriqueErreur,
                              RubriqueBase rubrique,
                              MessageDADSU_Cahier message)
        {
            if (Nature != TypeNature.Numerique)
            {
                return true;
            }
            if (String.IsNullOrEmpty(valeur))
            {
                return true;
            }
            try
            {
                decimal val;
                // NumberStyles.Number accepts a sign, surrounding spaces, group separators and a
                // decimal point as defined by the DADS-U culture.
                if (!Decimal.TryParse(valeur, NumberStyles.Number, CultureInfoHelper.DadsuCultureInfo, out val))
                {
                    rubriqueErreur = new RubriqueErreur(rubrique, 
                                                        null, 
                                                        DADSUMessages.CodeErreurNumeriqueInvalide, 
                                                        DADSUMessages.NumeriqueInvalide); 
                    return false;
                }
                if (!ValideNumeriqueSpecifique(valeur, ref rubriqueErreur, rubrique, message))
                {
                    return false;
                }
                return true;
            }
            catch
            {
                // Any exception from parsing or from the specific hook is turned into the same
                // invalid-number error.
                rubriqueErreur = new RubriqueErreur(rubrique, 
                                                    null, 
                                                    DADSUMessages.CodeErreurNumeriqueInvalide, 
                                                    DADSUMessages.NumeriqueInvalide);
                return false;
            }
        }


        //------------------------------------------------------------------------------------
        /// <summary>
        /// Méthode permettant de vérifier la longueur de la valeur de la rubrique
        /// </summary>
        /// <param name="valeur">Valeur de la rubrique</param>
        /// <param name="rubriqueErreur">Rubrique d'erreur</param>
        /// <returns>Booléen indiquant si la rubrique est valide</returns>
        bool _valideLongueur(string valeur,
                             ref Donnees.RubriqueErreur rubriqueErreur,
                             RubriqueBase rubrique,
                             MessageDADSU_Cahier message)
        {
            // Empty values are not measured, so an empty value never fails the length check.
            if (string.IsNullOrEmpty(valeur))
            {
                return true;
            }

            int longueur = valeur == null ? 0 : valeur.Length;

            // Equal minimum and maximum mean a fixed length: with both set to 5, "1234" fails with
            // the fixed-length error.
            if (LongueurMin == LongueurMax)
            {
                if (longueur != LongueurMin)
                {
                    rubriqueErreur = new RubriqueErreur(rubrique, 
                                                        null, 
                                                        DADSUMessages.CodeErreurLongueurFixeInvalide, 
                                                        DADSUMessages.LongueurFixeInvalide, 
                                                        LongueurMin); 
                    return false;
                }
            }
            else if (longueur > LongueurMax)
            {
                rubriqueErreur = new RubriqueErreur(rubrique, 
                                                    null, 
                                                    DADSUMessages.CodeErreurLongueurMaxInvalide, 
                                                    DADSUMessages.LongueurMaxInvalide, 
                                                    LongueurMax);
                return false;
            }
            else if (longueur < LongueurMin)
            {
                rubriqueErreur = new RubriqueErreur(rubrique, 
                                                    null, 
                                                    DADSUMessages.CodeErreurLongueurMinInvalide, 
                                                    DADSUMessages.LongueurMinInvalide, 
                                                    LongueurMin);
                return false;
            }
            return true;
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Méthode permettant la verification de l'appartenance de la valeur aux valeurs de la table associée
        /// </summary>
        /// <param name="valeur">Valeur de la rubrique</param>
        /// <param name="rubriqueErreur">Rubrique d'erreur</param>
        /// <returns>Booléen indiquant si la rubrique est valide</returns>
        protected virtual bool _valideListe(string valeur, 
                                             ref Donnees.RubriqueErreur rubriqueErreur,
                                             RubriqueBase rubrique,
                                             MessageDADSU_Cahier message)
        {
            // Without a table, or with a table that has no values, any value is accepted.
            if (TableAssociee == null || TableAssociee.Valeurs.Count == 0)
            {
                return true;
            }
            if (String.IsNullOrEmpty(valeur))
            {
                return true;
            }
            // The error carries the table name as argument so the message can show which list was
            // expected.
            if (!TableAssociee.ValideCode(valeur))
            {
                rubriqueErreur = new RubriqueErreur(rubrique, 
                                                    null, 
                                                    DADSUMessages.CodeErreurContenuInvalide, 
                                                    DADSUMessages.ContenuInvalide, 
                                                    TableAssociee.Nom) ;
                return false;
            }

            return true;
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Méthode permettant de valider la valeur à l'aide d'une expression
        /// </summary>
        /// <param name="valeur">Valeur de la rubrique</param>
        /// <param name="rubriqueErreur">Rubrique d'erreur</param>
        /// <returns>Booléen indiquant si la rubrique est valide</returns>
        bool _valideExpressionReguliere(string valeur,
                                        ref Donnees.RubriqueErreur rubriqueErreur,
                                        RubriqueBase rubrique,
                                        MessageDADSU_Cahier message)
        {
            // The pattern comes from the rubrique, not from this definition, and the check is
            // skipped when either the value or the pattern is empty.
            if (String.IsNullOrEmpty(valeur) || 
                String.IsNullOrEmpty(rubrique.ExpressionReguliere))
            {
                return true;
            }

            // Regex.Match succeeds when any part of the value matches, unless the pattern itself
            // is anchored.
            Match match = Regex.Match(valeur, rubrique.ExpressionReguliere);
            if (!match.Success)
            {
                rubriqueErreur = new RubriqueErreur(rubrique,
                                                     null, 
                                                     null, 
                                                     DADSUMessages.ErreurExpressionReguliere); 
                return false;
            }
            return true;
        }

        bool _valideControlesSpecifiques(string valeur,
                                         ref RubriqueErreur rubriqueErreur,
                                         List<ControleGenerique> controlesGeneriques,
                                         List<int> gravites,
                                         RubriqueBase rubrique,
                                         MessageDADSU_Cahier message)
        {
            // The controls are sorted in place on each call, so the shared list keeps that order
            // and controls run by it.
            if (Controles.Count != 0)
            {
                Controles.Sort();
                List<SxxControleDonnee> controlesFinaux;

                // With no type list and no severity list given, or both empty, all controls run.
                if ((controlesGeneriques == null || controlesGeneriques.Count == 0) && (gravites == null || gravites.Count == 0))
                {
                    controlesFinaux = Controles;
                }
                else
                {
                    // Otherwise a control is kept if its type is in the type list (any type when
                    // that list is null) and its severity is in the severity list (any severity
                    // when that list is null); a non-null empty list keeps no control.
                    controlesFinaux = Controles.FindAll((SxxControleDonnee item) =>
                                     {
                                         bool found = false;
                                         if (controlesGeneriques != null)
                                         {
                                             foreach (ControleGenerique cg in controlesGeneriques)
                                             {
                                                 if (item.TypeControle == cg)
                                                 {
                                                     found = true;
                                                     break;
                                                 }
                                             }
                                         }
                                         else
                                         {
                                             found = true;
                                         }
                                         if (found && gravites != null)
                                         {
                                             found = false;
                                             foreach (int gravite in gravites)
                                             {
                                                 if (item.Gravite == gravite)
                                                 {
                                                     found = true;
                                                     break;
                                                 }
                                             }
                                         }
                                         return found;
                                     });
                }
                // The first failing control stops the loop and its error stays in rubriqueErreur;
                // later controls do not run.
                foreach (SxxControleDonnee controle in controlesFinaux)
                {
                    if (!controle.Valide(valeur,
                                         ref rubriqueErreur,
                                         rubrique,
                                         message))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Méthode permettant de valider la valeur de la rubrique
        /// </summary>
        /// <param name="valeur">Valeur de la rubrique</param>
        /// <param name="rubriqueErreur">Rubrique d'erreur</param>
        /// <returns>Booléen indiquant si la rubrique est valide</returns>
        internal override bool Validation(string valeur,
                                          ref RubriqueErreur rubriqueErreur,
                                          List<ControleGenerique> controlesGeneriques,
                                          List<int> gravites,
                                          RubriqueBase rubrique,
                                          MessageDADSU_Cahier message)
        {
            // The raw value is kept because the table check below compares the input as given, not
            // its normalized file form.
            string valeurOrigine = valeur;

            // Reset so a true result always comes with a null error.
            rubriqueErreur = null;
            
            //
            //-------------------------------------------------------
            // 1) Controle obligatoire ?
            //
            valeur = ValeurPourFichier(valeur, rubrique as RubriqueDonnee, message);
            if (!_valideObligatoire(valeur, ref rubriqueErreur, rubrique, message))
            {
                return false;
            }
            //
            //-------------------------------------------------------
            // 2) Controle de la nature
            //
            if (!_valideNature(valeur, ref rubriqueErreur, rubrique, message))
            {
                return false;
            }
            //
            //-------------------------------------------------------
            // 3) Controle de la longueur
            //
            if (!_valideLongueur(valeur, ref rubriqueErreur, rubrique, message))
            {
                return false;
            }
            //
            //-------------------------------------------------------
            // 4) Controle de la valeur du type Date
            //
            if (!_valideDate(valeur, ref rubriqueErreur, rubrique, message))
            {
                return false;
            }
            //
            //-------------------------------------------------------
            // 5) Controle de l'appartenance à la liste des valeurs potentielles
            //
            if (!_valideListe(valeurOrigine, ref rubriqueErreur, rubrique, message))
            {
                return false;
            }
            //
            //-------------------------------------------------------
            // 6) Controle de l'expression régulière
            //
            if (!_valideExpressionReguliere(valeur, ref rubriqueErreur, rubrique, message))
            {
                return false;
            }
            //
            //-------------------------------------------------------
            // 7) Controles spécifiques à la rubrique
            //
            if (!_valideControlesSpecifiques(valeur, ref rubriqueErreur, controlesGeneriques, gravites, rubrique, message))
            {
                return false;
            }
            return true;
        }

        //------------------------------------------------------------------------------------
        public virtual string ValeurCahierTechnique()
        {
            return null;
        }

        /// <summary>
        /// Hook returning a value computed for the given rubrique; the base returns null.
        /// </summary>
        public virtual string ValeurCalculee(RubriqueBase rubrique)
        {
            return null;
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Méthode filtrant la valeur de la rubrique
        /// </summary>
        /// <param name="valeur">Valeur à filtrer</param>
        /// <returns>Valeur filtrée</returns>
        string _valeurPourFichierSelonNature(string valeur, RubriqueDonnee rubrique)
        {
            // Null and empty pass through, so the zero rule below only applies to actual input.
            if (String.IsNullOrEmpty(valeur)) 
                return valeur ;

            if (Nature == TypeNature.Numerique)
            {
                // En CG, le séparateur décimal est le point décimal...
                valeur = valeur.Replace(",", ".");
                //
                bool valeurZeroSignificative = false ;
                if (rubrique != null)
                {
                    // A rubrique flagged as holding a significant zero keeps its zero, as does any
                    // item whose definition has GarderValeurZero.
                    valeurZeroSignificative = rubrique.ValeurSaisieZeroSignificative ;
                }

                decimal valeurDecimal;
                if (!GarderValeurZero && !valeurZeroSignificative && Decimal.TryParse(valeur, NumberStyles.Number, CultureInfoHelper.DadsuCultureInfo, out valeurDecimal) && valeurDecimal == System.Decimal.Zero)
                {
                    return null ;
                }
            }

            return valeur;
        }

        /// <summary>
        /// Hook applied after the nature rule and before the character filter; the base returns the
        /// value unchanged.
        /// </summary>
        protected virtual string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
        {
            return valeur ;
        }

        public string ValeurPourFichier(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
        {
            string valeurFichier = null ;
            // A value already cached for this rubrique is returned as is, without normalizing the
            // input again.
            if (rubrique.Dadsu.GetValeurFichier(rubrique, out valeurFichier))
                return valeurFichier ;

            valeurFichier = valeur ;
            // When the message is built for splitting, the raw value is cached untouched and
            // normalized later.
            if (!rubrique.Dadsu.PourEclatement(message)) // Si pourEclatement, les valeurs seront gérées plus tard
            {
                bool suppressBlankGeneration = true ;
                if (valeurFichier != null)
                {
                    valeurFichier = valeurFichier.Trim() ;
                    // Without a Dsn object spaces are always collapsed; otherwise the Dsn decides
                    // per rubrique number, and the same choice drives the space collapse in the
                    // character filter.
                    suppressBlankGeneration = (rubrique.Dsn == null) ? true : rubrique.Dsn.SuppressionBlancGeneration(Numero) ;
                    if (suppressBlankGeneration)
                    {
                        while (valeurFichier.Contains("  "))
                        {
                            valeurFichier = valeurFichier.Replace("  ", " ");
                        }
                    }
                }

                // Order matters: the zero rule runs on trimmed text, the specific hook sees the
                // result, and disallowed characters are replaced last so later steps never add
                // them back; "  12  rue   X " ends as "12 rue X".
                valeurFichier = _valeurPourFichierSelonNature(valeurFichier, rubrique);
                valeurFichier = ValeurPourFichierSpecifique(valeurFichier, rubrique, message);
                valeurFichier = FiltreCaracteresInterdits(valeurFichier, suppressBlankGeneration);
            
                if (valeurFichier != null)
                {
                    // A final trim removes spaces left at either end by character replacement or
                    // by the specific filter.
                    valeurFichier = valeurFichier.Trim() ;
                }
            }

            // The result, null included, is cached so later calls for the same rubrique return it
            // directly.
            rubrique.Dadsu.SetValeurFichier(rubrique, valeurFichier) ;            

            return valeurFichier ;
        }

        //------------------------------------------------------------------------------------
        /// <summary>
        /// Méthode filtrant la valeur de la rubrique
        /// </summary>
        /// <param name="valeur">Valeur à filtrer</param>
        /// <returns>Valeur filtrée</returns>
        public virtual string ValeurPourMessage(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message, bool pourEclatement)
        {
            // Hook for the value shown in messages; the base returns the value unchanged whatever
            // the splitting flag.
            return valeur ;
        }

        /// <summary>
        /// Change notification hook; the base does nothing.
        /// </summary>
        public virtual void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
        }
    }
}
