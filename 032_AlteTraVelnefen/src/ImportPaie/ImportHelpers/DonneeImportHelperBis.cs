using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.ImportPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using UbiString = Valdera.Kernel.Core.Helper.UbiString;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers {
    internal abstract partial class DonneeImportHelperBis : IDisposable {

        #region Init
        protected abstract bool VerifiePrimaryKey();
        protected abstract IPaieTransactable CreatePaieObject(IPaieTransactable parent);
        protected abstract IPaieTransactable TrouvePaieObject(IPaieTransactable parent);
        protected abstract void RemplitPaieObject();
        #endregion

        #region Outils

        /// <summary>
        /// Action sur l'objet paie.
        /// Automatique : crée s'il n'existe pas, ou modifie s'il existe.
        /// Ajout : crée s'il n'existe pas, sinon ne fait rien.
        /// Modification : modifie s'il existe, sinon ne fait rien (ne crée pas).
        /// Suite : modifie s'il existe, sinon ne fait rien (ne crée pas).
        /// Suppression : supprime s'il existe, sinon ne fait rien.
        /// </summary>
        protected ActionImportEnum Action {
            get;
        }

        /// <summary>
        /// Valeurs des champs :
        /// Clef : nom colonne en majuscules (ex: CODE)
        /// Valeur : valeur du champ.Null si pas de données, "" si données vides.
        /// </summary>
        protected Dictionary<string, string> Valeurs {
            get;
        }

        /// <summary>
        /// Elements en sous niveau.
        /// </summary>
        protected List<ElementsImport> Elements {
            get;
        }

        /// <summary>
        /// Retourne la valeur d'un champ texte.
        /// </summary>
        /// <param name="key"> Nom du champ (la clef du dictionnaire).</param>
        /// <returns> Valeur du champ : Null si pas de données.</returns>
        private string GetValue(string key) {
            return GetValue(Valeurs, key);
        }

        /// <summary>
        /// Retourne la valeur d'un champ texte.
        /// </summary>
        /// <param name="valeurs">Dictionnaire clef/valeur.</param>
        /// <param name="key"> Nom du champ (la clef du dictionnaire).</param>
        /// <returns> Valeur du champ : Null si pas de données.</returns>
        private static string GetValue(Dictionary<string, string> valeurs, string key) {
            string result;
            // Keys are upper-cased before lookup, so Valeurs is expected to hold upper-case column
            // names; a lower-case key in the dictionary would never match.
            if (valeurs.TryGetValue(key.ToUpperInvariant(), out result)) {
                // The marker "[!VIDE]", in any letter case, stands for an explicitly empty field:
                // it becomes "" so callers can tell "clear this field" (empty) from "field absent"
                // (null).
                if (result !=null && result.ToUpperInvariant() == "[!VIDE]") {
                    return string.Empty;
                }
                return result;
            }
            return null;
        }

        /// <summary>
        /// Vérifie si une valeur est renseignée (ni null ni vide).
        /// </summary>
        /// <param name="key">Nom du champ dont on veut savoir s'il est renseigné.</param>
        /// <returns>True si le champ n'est pas null/empty, False sinon.</returns>
        private bool ExistValue(string key) {
            string value = GetValue(key);
            return !string.IsNullOrEmpty(value);
        }
        /// <summary>
        /// Converti la périodicité d'un plan de paie en périodicité DADSU
        /// </summary>
        /// <param name="periodicite">Périodicité d'un plan de paie</param>
        /// <returns>Périodicité DADSU</returns>
        protected PeriodiciteDADSU? PeriodiciteEnumToDADSUEnum(PeriodiciteEnum periodicite) {
            // PeriodiciteEnum values with no case here return null.
            PeriodiciteDADSU? dadsuPeriodicite = null;
            // Convertit la périodicité en périodicité DADSU
            switch (periodicite) {
                case PeriodiciteEnum.Quinzaine:
                    dadsuPeriodicite = PeriodiciteDADSU.Quinzaine;
                    break;
                case PeriodiciteEnum.Trimestriel:
                    dadsuPeriodicite = PeriodiciteDADSU.TrimestrielLObs;
                    break;
                case PeriodiciteEnum.MensuelReparti:
                    dadsuPeriodicite = PeriodiciteDADSU.MensuelReparti100H;
                    break;
                case PeriodiciteEnum.Mensuel:
                    dadsuPeriodicite = PeriodiciteDADSU.MensuelDUCS;
                    break;
            }
            return dadsuPeriodicite;
        }

        /// <summary>
        /// Converti la DADSU périodicité en périodicité d'un plan de paie 
        /// </summary>
        /// <param name="periodicite">Périodicité DADSU</param>
        /// <returns>Périodicité d'un plan de paie</returns>
        protected PeriodiciteEnum? DADSUEnumToPeriodiciteEnum(PeriodiciteDADSU periodicite) {
            // PeriodiciteDADSU values with no case here return null; the four pairs mirror
            // PeriodiciteEnumToDADSUEnum.
            PeriodiciteEnum? conventionPeriodicite = null;
            // Convertit la périodicité DADSU en périodicité
            switch (periodicite) {
                case PeriodiciteDADSU.Quinzaine:
                    conventionPeriodicite = PeriodiciteEnum.Quinzaine;
                    break;
                case PeriodiciteDADSU.TrimestrielLObs:
                    conventionPeriodicite = PeriodiciteEnum.Trimestriel;
                    break;
                case PeriodiciteDADSU.MensuelReparti100H:
                    conventionPeriodicite = PeriodiciteEnum.MensuelReparti;
                    break;
                case PeriodiciteDADSU.MensuelDUCS:
                    conventionPeriodicite = PeriodiciteEnum.Mensuel;
                    break;
            }
            return conventionPeriodicite;
        }

        /// <summary>
        /// Retourne la von du champ si celle ci existe, null sinon.
        /// </summary>
        /// <param name="key">Nom de la clef.</param>
        /// <param name="result">Valeur du champ dans le dictionnaire : Null si pas de données, sinon la valeur.</param>
        /// <returns>True si on a trouvé le champ, False sinon.</returns>
        protected bool SetValueAsString(string key, out string result) {
            return SetValueAsString(Valeurs, key, out result);
        }

        /// <summary>
        /// Retourne la von du champ si celle ci existe, null sinon.
        /// </summary>
        /// <param name="valeurs">Dictionnaire clef/valeur.</param>
        /// <param name="key">Nom de la clef.</param>
        /// <param name="result">Valeur du champ dans le dictionnaire : Null si pas de données, sinon la valeur.</param>
        /// <returns>True si on a trouvé le champ, False sinon.</returns>
        protected static bool SetValueAsString(Dictionary<string,string> valeurs,string key, out string result) {
            // Three outcomes: false with null when the field is absent, true with null when it is
            // present but empty, true with the text otherwise. Setters use the true/null case to
            // clear a property.
            result = null;
            string value = GetValue(valeurs,key);
            if (value == null)
                return false;

            if (value.Equals(string.Empty))
                return true;

            result = value;
            return true;
        }

        /// <summary>
        /// Renvoi la valeur du champ correspondant à la clef.
        /// </summary>
        /// <param name="key">Clef du champ.</param>
        /// <returns>Valeur du champ ou null si champ non existant ou vide.</returns>
        protected string FindValueAsString(string key) {
            return FindValueAsString(Valeurs, key);
        }

        /// <summary>
        /// Renvoi la valeur du champ correspondant à la clef.
        /// </summary>
        /// <param name="valeurs">Dictionnaire clef/valeur.</param>
        /// <param name="key">Clef du champ.</param>
        /// <returns>Valeur du champ ou null si champ non existant ou vide.</returns>
        protected static string FindValueAsString(Dictionary<string,string> valeurs,string key) {
            string value = null;
            SetValueAsString(valeurs, key, out value);
            return value;
        }

        /// <summary>
        /// Retourne la von du champ si celle ci existe, null sinon.
        /// Converti la chaine en date si celle ci n'est pas null ou vide.
        /// </summary>
        /// <param name="key">Nom de la clef.</param>
        /// <param name="dateFutureFausse">
        /// Si un import (une date) est plus tard que cette date-ci, son annee sera diminuee de 100.<br/>
        /// C'est au cas où une date, par défaut, vaut 2099 au lieu de 1899.<br/>
        /// Cette substitution est utile pour le DADS-U et l'import des calendriers individuels de travail.<br/>
        /// </param>
        /// <param name="result">Valeur du champ dans le dictionnaire : Null si pas de données, sinon la valeur au format date.</param>
        /// <returns>True si on a trouvé le champ, False sinon.</returns>
        protected bool SetValueAsDate(string key, bool dateFutureFausse, out UbiDate result) {
            return SetValueAsDate(Valeurs, key, dateFutureFausse, out result);
        }

        /// <summary>
        /// Retourne la von du champ si celle ci existe, null sinon.
        /// Converti la chaine en date si celle ci n'est pas null ou vide
        /// </summary>
        /// <param name="valeurs">Dictionnaire clef/valeur.</param>
        /// <param name="key">Nom de la clef.</param>
        /// <param name="dateFutureFausse">
        /// Si un import (une date) est plus tard que cette date-ci, son annee sera diminuee de 100.<br/>
        /// C'est au cas où une date, par défaut, vaut 2099 au lieu de 1899.<br/>
        /// Cette substitution est utile pour le DADS-U et l'import des calendriers individuels de travail.<br/>
        /// </param>
        /// <param name="result">Valeur du champ dans le dictionnaire : Null si pas de données, sinon la valeur au format date.</param>
        /// <returns>True si on a trouvé le champ, False sinon.</returns>
        private static bool SetValueAsDate(Dictionary<string,string> valeurs, string key, bool dateFutureFausse, out UbiDate result) {
            result = null;
            string value = GetValue(valeurs,key);
            if (value == null)
                return false;
            if (value.Equals(string.Empty))
                return true;
            // Parsing is delegated to UbiDate; the field text must be in a format its constructor
            // accepts.
            UbiDate date = new UbiDate(value);

            DateTime now = DateTime.Now;
            // Only dates later than the current moment are shifted. Example: "2099-01-01" becomes
            // 1999-01-01, while a date earlier than now is kept unchanged.
            if (dateFutureFausse && date > UbiDate.FromNullableDateTime(now)) {
                // La date est plus tard que celle-ci.
                // On est remonté d'un siècle : on enlève 100 ans.
                // C'est au cas où une date, par défaut, vaut 2099 au lieu de 1899.
                date = date.AddYears(-100);
            }
            result = date;
            return true;
        }

        /// <summary>
        /// Renvoi la valeur du champ correspondant à la clef.
        /// </summary>
        /// <param name="key">Clef du champ.</param>
        /// <returns>Valeur du champ ou null si champ non existant ou vide.</returns>
        protected UbiDate FindValueAsDate(string key) {
            return FindValueAsDate(Valeurs, key);
        }

        /// <summary>
        /// Renvoi la valeur du champ correspondant à la clef.
        /// </summary>
        /// <param name="valeurs">Dictionnaire clef/valeur.</param>
        /// <param name="key">Clef du champ.</param>
        /// <returns>Valeur du champ ou null si champ non existant ou vide.</returns>
        protected static UbiDate FindValueAsDate(Dictionary<string,string> valeurs,string key) {
            UbiDate value = null;
            // The century shift is never applied through this path, so a far-future date is
            // returned as read.
            SetValueAsDate(valeurs, key, false, out value);
            return value;
        }

        protected bool SetValueAsEnum(string key, out short? result) {
            result = null;
            string value = this.GetValue(key);
            if (value == null)
                return false;

            if (value.Equals(string.Empty))
                return true;

            // Convert.ToInt16 throws FormatException or OverflowException on text that is not an
            // integer between -32768 and 32767, unlike the int reader, which tolerates bad input.
            result = Convert.ToInt16(value);
            return true;
        }

        protected short? FindValueAsEnum(string key) {
            short? result = null;
            SetValueAsEnum(key, out result);
            return result;
        }

        protected short FindValueAsEnum(string key, short defaultValue) {
            short? result = null;
            SetValueAsEnum(key, out result);
            return result ?? defaultValue; 
        }

        /// <summary>
        /// Retourne la von du champ si celle ci existe, null sinon.
        /// Converti la chaine en entier si celle ci n'est pas null ou vide
        /// </summary>
        /// <param name="key">Nom de la clef.</param>
        /// <param name="result">Valeur du champ dans le dictionnaire : Null si pas de données, sinon la valeur au format entier.</param>
        /// <returns>True si on a trouvé le champ, False sinon.</returns>
        protected bool SetValueAsInt(string key, out int? result) {
            return SetValueAsInt(Valeurs, key, out result);
        }

        /// <summary>
        /// Retourne la von du champ si celle ci existe, null sinon.
        /// Converti la chaine en entier si celle ci n'est pas null ou vide
        /// </summary>
        /// <param name="valeurs">Dictionnaire clef/valeur.</param>
        /// <param name="key">Nom de la clef.</param>
        /// <param name="result">Valeur du champ dans le dictionnaire : Null si pas de données, sinon la valeur au format entier.</param>
        /// <returns>True si on a trouvé le champ, False sinon.</returns>
        protected static bool SetValueAsInt(Dictionary<string,string> valeurs,string key, out int? result) {
            result = null;
            string value = GetValue(valeurs,key);
            if (value == null)
                return false;
            if (value.Equals(string.Empty))
                return true;
            int iRes;
            // A plain integer string is accepted first; only text that int.TryParse rejects falls
            // through to the decimal reading below.
            if (int.TryParse(value, out iRes)) {
                result = iRes;
                return true;
            }
            // Pour traiter le cas où on reçoit un int sous la forme 0001.00.
            // Pour depanner sachant que normalement c'est traité en amont (dans l'import automatique
            // des entiers), mais on ne passe pas ici dans le cas d'un plantage de transfert par exemple)
            decimal result2;
            // The decimal reading uses the invariant culture, so "1.00" parses but "1,00" does
            // not.
            if (decimal.TryParse(value, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out result2)) {
                decimal ROUND_NEW_TO_EVEN = decimal.Round(result2, 0, MidpointRounding.AwayFromZero);
                // Only whole values are kept: "0001.00" gives 1, while "2.5" differs from its
                // rounded value and is dropped.
                if (ROUND_NEW_TO_EVEN == result2) {
                    // The cast throws OverflowException when the whole value is outside the int
                    // range, for example "3000000000.0".
                    result = (int)ROUND_NEW_TO_EVEN;
                    return true;
                }
            }
            // An unreadable number still returns true with a null result, so setters like
            // SetNullableInt treat it as a request to clear the value, and SetIntEmptyAsZero turns
            // it into 0.
            return true;
        }

        /// <summary>
        /// Renvoi la valeur du champ correspondant à la clef.
        /// </summary>
        /// <param name="key">Nom de la clef.</param>
        /// <returns>Valeur du champ ou null si champ non existant ou vide.</returns>
        protected int? FindValueAsInt(string key) {
            return FindValueAsInt(Valeurs, key);
        }

        /// <summary>
        /// Renvoi la valeur du champ correspondant à la clef.
        /// </summary>
        /// <param name="valeurs">Dictionnaire clef/valeur.</param>
        /// <param name="key">Nom de la clef.</param>
        /// <returns>Valeur du champ ou null si champ non existant ou vide.</returns>
        protected static int? FindValueAsInt(Dictionary<string,string> valeurs,string key) {
            int? value = null;
            SetValueAsInt(valeurs, key, out value);
            return value;
        }

        /// <summary>
        /// Retourne la von du champ si celle ci existe, null sinon.
        /// Converti la chaine en entier long si celle ci n'est pas null ou vide
        /// </summary>
        /// <param name="key">Nom de la clef.</param>
        /// <param name="result">Valeur du champ dans le dictionnaire : Null si pas de données, sinon la valeur au format entier long.</param>
        /// <returns>True si on a trouvé le champ, False sinon.</returns>
        protected bool SetValueAsLong(string key, out long? result)
        {
            result = null;
            string value = this.GetValue(key);
            if (value == null)
                return false;

            if (value.Equals(string.Empty))
                return true;

            // Convert.ToInt64 throws on non-numeric or out-of-range text; no decimal fallback is
            // tried here.
            result = Convert.ToInt64(value);
            return true;
        }

        /// <summary>
        /// Renvoi la valeur du champ correspondant à la clef.
        /// </summary>
        /// <param name="key">Nom de la clef.</param>
        /// <returns>Valeur du champ ou null si champ non existant ou vide.</returns>
        protected long? FindValueAsLong(string key)
        {
            long? result = null;
            SetValueAsLong(key, out result);
            return result;
        }

        /// <summary>
        /// Retourne la von du champ si celle ci existe, null sinon.
        /// Converti la chaine en decimal si celle ci n'est pas null ou vide
        /// </summary>
        /// <param name="key">Nom de la clef.</param>
        /// <param name="result">Valeur du champ dans le dictionnaire : Null si pas de données, sinon la valeur au format décimal.</param>
        /// <returns>True si on a trouvé le champ, False sinon.</returns>
        protected bool SetValueAsDecimal(string key, out decimal? result) {
            result = null;
            string value = this.GetValue(key);
            if (value == null)
                return false;

            if (value.Equals(string.Empty))
                return true;
            decimal result2;
            // A value that does not parse leaves the result null but still returns true, so
            // SetNullableDecimal clears the property while SetDecimal keeps it.
            if (decimal.TryParse(value, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out result2)) {
                result = result2;
                return true;
            }
            return true;
        }

        /// <summary>
        /// Renvoi la valeur du champ correspondant à la clef.
        /// </summary>
        /// <param name="key">Nom de la clef.</param>
        /// <returns>Valeur du champ ou null si champ non existant ou vide.</returns>
        protected decimal? FindValueAsDecimal(string key) {
            decimal? result = null;
            SetValueAsDecimal(key, out result);
            return result;
        }

        /// <summary>
        /// Retourne la von du champ si celle ci existe, null sinon.
        /// Converti la chaine en bool si celle ci n'est pas null ou vide
        /// </summary>
        /// <param name="key">Nom de la clef.</param>
        /// <param name="result">
        /// Valeur du champ dans le dictionnaire :
        /// Null si pas de données ou valeur non convertible, sinon true si valeur = "1" ou false si "0",
        /// ou la valeur booléenne lue ("true"/"false").
        /// </param>
        /// <returns>True si on a trouvé le champ, False sinon.</returns>
        protected bool SetValueAsNullableBool(string key, out bool? result) {
            result = null;
            string value = this.GetValue(key);
            if (value == null)
                return false;

            if (value.Equals(string.Empty))
                return true;
            // "1" and "0" are checked before bool.TryParse, which accepts only "true" or "false"
            // in any letter case; any other text yields null with a true return.
            if (value == "1") {
                result = true;
            } else if (value == "0") {
                result = false;
            } else {
                bool bResult;
                if (bool.TryParse(value, out bResult)) {
                    result = bResult;
                }
            }
            return true;
        }

        /// <summary>
        /// Renvoi la valeur du champ correspondant à la clef.
        /// </summary>
        /// <param name="key">Nom de la clef.</param>
        /// <returns>Valeur du champ ou null si champ non existant ou vide.</returns>
        protected bool? FindValueAsNullableBool(string key) {
            bool? result = null;
            SetValueAsNullableBool(key, out result);
            return result;
        }

        /// <summary>
        /// Retourne la von du champ si celle ci existe, null sinon.
        /// Converti la chaine en bool si celle ci n'est pas null ou vide
        /// </summary>
        /// <param name="key">Nom de la clef.</param>
        /// <param name="result">
        /// Valeur du champ dans le dictionnaire :
        /// false si pas de données ou valeur non convertible, sinon true si valeur = "1" ou false si "0",
        /// ou la valeur booléenne lue ("true"/"false").
        /// </param>
        /// <returns>True si on a trouvé le champ, False sinon.</returns>
        protected bool SetValueAsBool(string key, out bool result) {
            result = false;
            string value = this.GetValue(key);
            if (value == null)
                return false;
            if (value.Equals(string.Empty))
                return true;
            bool? resultNull;
            // The field is read a second time here; an unreadable value maps to false through
            // GetValueOrDefault.
            if(SetValueAsNullableBool(key, out resultNull)) {
                result = resultNull.GetValueOrDefault();
            }
            return true;
        }

        /// <summary>
        /// Renvoi la valeur du champ correspondant à la clef.
        /// false si valeur non existe.
        /// </summary>
        /// <param name="key">Nom de la clef.</param>
        /// <returns>Valeur du champ ou false si champ non existant ou vide.</returns>
        protected bool FindValueAsBool(string key) {
            bool result = false;
            SetValueAsBool(key, out result);
            return result;
        }

        /// <summary>
        /// Renvoi la valeur du champ correspondant à la clef.
        /// Si la valeur n'est pas définie, renvoi la propriété.
        /// Convertie dans une valeur booléenne.
        /// </summary>
        /// <param name="key">Nom de la clef.</param>
        /// <param name="property">
        /// Valeur d'une propriete.
        /// </param>
        /// <returns>True si valeur=1 false si valeur=0, la propriété sinon.</returns>
        protected bool SetBool(string key,bool property) {
            bool result;
            // A present but empty field counts as found and gives false, so an empty column resets
            // the flag rather than keeping the property.
            return this.SetValueAsBool(key, out result) ? result : property;
        }

        /// <summary>
        /// Affecte le siren/nic ou siret en fonction de la valeur fournie par le service de lookup par le siret.
        /// </summary>
        /// <param name="sirenLu">Siren du service de lookup.</param>
        /// <param name="nicLu">Nic du service de lookup.</param>
        /// <param name="siretProvider">Siren initial du provider.</param>
        protected void SetSIRET(string sirenLu, string nicLu, ISiretProvider siretProvider) {
            // Siren et nic vides, on gère le cas où la propriété est g_Siret
            if (string.IsNullOrEmpty(sirenLu) && string.IsNullOrEmpty(nicLu)) {
                siretProvider.Siret = null;

                siretProvider.SirenStocke = null;
                siretProvider.NicStocke = null;

                return;
            }

            // Siren et nic sont cohérents, on remplit les informations.
            if (PaieOutils.IsSirenLengthValid(sirenLu) && PaieOutils.IsNicLengthValid(nicLu)) {
                siretProvider.Siren = SetString("SIREN", siretProvider.Siren);
                siretProvider.Nic = SetString("NIC", siretProvider.Nic);

                siretProvider.SirenStocke = null;
                siretProvider.NicStocke = null;

                return;
            }

            // Un des deux n'est pas cohérent, on passe par les propriétés de stockage, car on veut pouvoir garder ce qu'a saisi l'utilisateur.
            siretProvider.SirenStocke = SetString("SIREN", siretProvider.SirenStocke);
            siretProvider.NicStocke = SetString("NIC", siretProvider.NicStocke);

            // Forcément le Siret est mal formé, sans ça, on serait rentré dans le premier if.
            siretProvider.Siret = null; 
        }

        /// <summary>
        /// Retourne l'enumerateur correspondant à la chaine.
        /// </summary>
        /// <param name="action">La string correspondant à l'enum.</param>
        /// <returns>L'enumerateur.</returns>
        public static ActionImportEnum GetAction(string action) {
            if (!string.IsNullOrEmpty(action)) {
                switch (action) {
                    case "Ajout": return ActionImportEnum.Ajout;
                    case "Modification": return ActionImportEnum.Modification;
                    case "Suppression": return ActionImportEnum.Suppression;
                    case "Suite": return ActionImportEnum.Suite;
                }
            }
            return ActionImportEnum.Automatique;
        }

        #endregion

        #region Import pour DADSU

        /// <summary>
        /// Permet la lecture du cahier technique lors de l'import d'une DADSU
        /// </summary>
        protected DADSUCahierTechnique DadsuCahierTechnique { get; }

        #endregion

        /// <summary>
        /// Manager des objets de paie.
        /// </summary>
        protected IPaieMainManager MainManager { get; private set; }


        /// <summary>
        /// Construit un objet helper de travail.
        /// </summary>
        /// <param name="elementsParent"> Elements de l'objet ancêtre.</param>
        /// <param name="mainManager">Manager des objets de paie.</param>
        public DonneeImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager) {
            Action = ActionImportEnum.Automatique;
            MainManager = mainManager;
            Elements = elementsParent.Elements;
            Valeurs = elementsParent.Valeurs;

            // Action is read from the same Valeurs dictionary, so it must be assigned after
            // Valeurs; any value other than "Ajout", "Modification", "Suppression" or "Suite"
            // (case-sensitive) gives Automatique.
            Action = GetAction(FindValueAsString("Action"));
        }

        /// <summary>
        /// Construit un objet helper de travail.
        /// </summary>
        /// <param name="elementsParent">Element parents</param>
        /// <param name="mainManager">Manager des objets de paie.</param>
        /// <param name="dadsuCahierTechnique">Cahier technique pour accéder aux données uniquement pour l'import DAdsU</param>
        public DonneeImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager,DADSUCahierTechnique dadsuCahierTechnique) 
        : this(elementsParent, mainManager) { // On appelle l'autre constructeur
            DadsuCahierTechnique = dadsuCahierTechnique;
        }

        #region Setter

        protected Guid? SetPays(string key, IPays property, bool withCreate) {
            // The current reference's id is the fallback, so an absent column leaves the link
            // unchanged, while an empty column (handled by SetPaysByCode) removes it.
            Guid? defaultResult = property == null ? default(Guid?) : property.InstanceId;
            string value;
            if (!SetValueAsString(key, out value)) {
                return defaultResult;
            }
            return SetPaysByCode(value, withCreate);
        }

        protected Guid? SetPaysByCode(string code, bool withCreate) {
            if (string.IsNullOrEmpty(code)) {
                return default(Guid?);
            }

            Guid? result = null;

            IPays pays;

            // A two-character code is looked up as an ISO 2 code; any other length goes through
            // the surrogate key lookup.
            if (code.Length == 2) //Code ISO 2
            {
                pays = MainManager.InfosGlobalesManager.GetPaysByIdxPaysByCodeISO2(code);
            } else {
                pays = MainManager.InfosGlobalesManager.GetPaysBySK(code);
            }

            if(pays == null && withCreate) // On crée s'il le faut 
            {
                // A created country takes the same code as code, label, ISO 2 code and
                // nationality, so a created country has a CodeISO2 of whatever length the code
                // had.
                pays = MainManager.InfosGlobalesManager.CreatePays();
                pays.Code = code;
                pays.Libelle = code;
                pays.CodeISO2 = code;
                pays.Nationalite = code;
            }

            if (pays != null) {
                result = pays.InstanceId;
            }

            return result;
        }

        protected Guid? SetSituationFamiliale(string key, ISituationFamiliale property, bool withCreate) {
            Guid? defaultResult = property == null ? default(Guid?) : property.InstanceId;
            string value;
            if (!SetValueAsString(key, out value)) {
                return defaultResult;
            }
            // Absent keeps the current id, empty clears it; the same rule holds in the other Set
            // methods returning Guid?.
            if (string.IsNullOrEmpty(value)) {
                return default(Guid?);
            }
            Guid? result = null;
            ISituationFamiliale situation = MainManager.InfosGlobalesManager.GetSituationFamilialeBySK(value);
            if (situation == null && withCreate) {
                situation = MainManager.InfosGlobalesManager.CreateSituationFamiliale();
                situation.Code = value;
                situation.Libelle = value;
            }
            if (situation != null) {
                result = situation.InstanceId;
            }
            return result;
        }

        protected IConventionCollective GetConventionCollective(string value, bool withCreate) {
            if (string.IsNullOrEmpty(value)) {
                return null;
            }
            IConventionCollective result = MainManager.InfosGlobalesManager.GetConventionCollectiveBySK(value);
            if (result == null && withCreate) {
                result = MainManager.InfosGlobalesManager.CreateConventionCollective();
                result.Code = value;
                result.Libelle = value;
            }
            return result;
        }

        protected Guid? SetConventionCollective(string key, IConventionCollective property, bool withCreate) {
            Guid? defaultResult = property == null ? default(Guid?) : property.InstanceId;
            string value;
            if (!SetValueAsString(key, out value)) {
                return defaultResult;
            }
            if (string.IsNullOrEmpty(value)) {
                return default(Guid?);
            }
            // If the lookup fails and nothing is created, the previous id is kept rather than
            // cleared.
            Guid? result = defaultResult;
            IConventionCollective convention = GetConventionCollective(value, withCreate);
            if (convention != null) {
                result = convention.InstanceId;
            }
            return result;
        }

        protected IStatutConventionnel GetStatutConventionnel(string value, Guid? idConventionCollective, bool withCreate) {
            if (string.IsNullOrEmpty(value)) {
                return null;
            }
            IStatutConventionnel statut = MainManager.InfosGlobalesManager.GetStatutConventionnelBySK(value);
            if (statut == null && withCreate) {
                statut = MainManager.InfosGlobalesManager.CreateStatutConventionnel();
                statut.Code = value;
                statut.Libelle = value;
                // The association to the collective agreement is created only together with a new
                // status; an existing status found by key is returned without any link being
                // added.
                if (idConventionCollective.HasValue) {
                    IAssociationConventionStatut association = MainManager.InfosGlobalesManager.CreateAssociationConventionStatut();
                    association.IdConventionCollective = idConventionCollective.Value;
                    association.IdStatutConventionnel = statut.InstanceId;
                }
            }
            return statut;

        }

        protected Guid SetStatutConventionnel(string key, IStatutConventionnel property, Guid? idConventionCollective, bool withCreate) {
            // This method returns a non-nullable Guid, so an empty column keeps the current id
            // instead of clearing it, and Guid.Empty stands for "no status".
            Guid defaultResult = property != null ? property.InstanceId : Guid.Empty;
            string value;
            if (!SetValueAsString(key, out value)) {
                return defaultResult;
            }
            if (string.IsNullOrEmpty(value)) {
                return defaultResult;
            }
            Guid result = defaultResult;
            IStatutConventionnel statut = GetStatutConventionnel(value, idConventionCollective, withCreate);
            if (statut != null) {
                result = statut.InstanceId;
            }
            return result;
        }

        protected IContrat GetContrat(string value, bool withCreate) {
            if (string.IsNullOrEmpty(value)) {
                return null;
            }
            IContrat result = MainManager.InfosGlobalesManager.GetContratBySK(value);
            if (result == null && withCreate) {
                result = MainManager.InfosGlobalesManager.CreateContrat();
                result.Code = value;
                result.Libelle = value;
            }
            return result;
        }

        protected Guid? SetContrat(string key, IContrat property, bool withCreate) {
            Guid? defaultResult = property == null ? default(Guid?) : property.InstanceId;
            string value;
            if (!SetValueAsString(key, out value)) {
                return defaultResult;
            }
            if (string.IsNullOrEmpty(value)) {
                return default(Guid?);
            }
            Guid? result = defaultResult;
            IContrat contrat = GetContrat(value, withCreate);
            if (contrat != null) {
                result = contrat.InstanceId;
            }
            return result;
        }

        protected Guid SetEtablissement(string key, AlteTra.Model.Dossier.IEtablissement property) {
            // As with the status, an empty or unknown establishment code keeps the current id;
            // Guid.Empty is returned when there was none.
            Guid defaultResult = property == null ? Guid.Empty : property.InstanceId;
            string value;
            if (!SetValueAsString(key, out value)) {
                return defaultResult;
            }
            if (string.IsNullOrEmpty(value)) {
                return defaultResult;
            }
            Guid? result = ImportHelper.GetPKEtablissement(value, MainManager);
            if (result.HasValue) {
                return result.Value;
            }
            return defaultResult;
        }

        protected Guid? SetCaisseExterne(string key, Guid? property) {
            // For external funds, an empty column clears the id but an unknown code keeps the
            // previous one.
            Guid? defaultResult = property == null ? default(Guid?) : property;
            string value;
            if (!SetValueAsString(key, out value)) {
                return defaultResult;
            }
            if (string.IsNullOrEmpty(value)) {
                return default(Guid?);
            }
            Guid? result = ImportHelper.GetPKCaisseExterne(value, MainManager);
            if (result.HasValue) {
                return result;
            }
            return defaultResult;
        }

        private IApe GetApe(string value, bool withCreate) {
            if (string.IsNullOrEmpty(value)) {
                return null;
            }
            IApe result = MainManager.InfosGlobalesManager.GetApeBySK(value);
            if (result == null && withCreate) {
                result = MainManager.InfosGlobalesManager.CreateApe();
                result.Code = value;
                result.Libelle = value;
            }
            return result;
        }

        protected Guid? SetApe(string key, IApe property, bool withCreate) {
            Guid? defaultResult = property == null ? default(Guid?) : property.InstanceId;
            string value;
            if (!SetValueAsString(key, out value)) {
                return defaultResult;
            }
            if (string.IsNullOrEmpty(value)) {
                return default(Guid?);
            }
            Guid? result = defaultResult;
            IApe ape = GetApe(value, withCreate);
            if (ape != null) {
                result = ape.InstanceId;
            }
            return result;
        }

        private ICodeDUCS GetCodeDucs(string value, bool withCreate) {
            if (string.IsNullOrEmpty(value)) {
                return null;
            }
            ICodeDUCS result = MainManager.DeclarationDUCSManager.GetCodeDUCSBySK(value);
            if (result == null && withCreate) {
                result = MainManager.DeclarationDUCSManager.CreateCodeDUCS();
                result.Code = value;
                result.Libelle = value;
            }
            return result;
        }

        protected Guid? SetCodeDucs(string key, ICodeDUCS property, bool withCreate) {
            Guid? defaultResult = property == null ? default(Guid?) : property.InstanceId;
            string value;
            if (!SetValueAsString(key, out value)) {
                return defaultResult;
            }
            if (string.IsNullOrEmpty(value)) {
                return default(Guid?);
            }
            Guid? result = defaultResult;
            ICodeDUCS codeDucs = GetCodeDucs(value, withCreate);
            if (codeDucs != null) {
                result = codeDucs.InstanceId;
            }
            return result;
        }

        protected string SetNoSS(string key, string property) {
            string value;
            // The key is appended only when the number read passes VerifyFrenchNIR; otherwise the
            // text is returned as read, and an empty column yields null.
            if (SetValueAsString(key, out value)) {
                string numSS = Velnefen.Salaries.SalarieObject.GetNoSSNumeroFromNoSS(value);
                if (UbiString.VerifyFrenchNIR(numSS)) {
                    string cle = UbiString.GetKeyForFrenchNIR(numSS);
                    value = numSS + cle;
                }
                return value;
            }
            return property;
        }

        protected string SetString(string key, string property) {
            string value;
            if (SetValueAsString(key, out value)) {
                return value;
            }
            return property;
        }

        protected UbiDate SetDate(string key, UbiDate property) {
            return SetDate(key, property, false);
        }

        protected UbiDate SetDate(string key, UbiDate property, bool dateFutureFausse) {
            UbiDate value;
            if (SetValueAsDate(key, dateFutureFausse, out value)) {
                return value;
            }
            return property;
        }

        protected int SetInt(string key, int property) {
            int? value;
            if (SetValueAsInt(key, out value) && value.HasValue) {
                return value.Value;
            }
            return property;
        }

        /// <summary>
        /// An empty or unreadable field becomes 0 here, whereas SetInt keeps the existing value in
        /// that case.
        /// </summary>
        protected int SetIntEmptyAsZero(string key, int property) {
            int? value;
            if (SetValueAsInt(key, out value)) {
                if (!value.HasValue)
                    value = 0;
                return value.Value;
            }
            return property;
        }

        protected int? SetNullableInt(string key, int? property) {
            int? value;
            if (SetValueAsInt(key, out value)) {
                return value;
            }
            return property;
        }

        protected decimal SetDecimal(string key, decimal property) {
            decimal? value;
            if (SetValueAsDecimal(key, out value) && value.HasValue) {
                return value.Value;
            }
            return property;
        }

        protected decimal? SetNullableDecimal(string key, decimal? property) {
            decimal? value;
            if (SetValueAsDecimal(key, out value)) {
                return value;
            }
            return property;
        }

        /// <summary>
        /// The incoming number is accepted only if it equals one of the enum's defined values;
        /// otherwise the current property value is kept.
        /// </summary>
        protected short SetEnum(string key, Enum property) {
            short? result;
            if (SetValueAsEnum(key, out result) && result.HasValue) {
                // on va vérifier que la valeur de l'enum est une valeur autorisée
                Type type = property.GetType();
                Array result2 = Enum.GetValues(type);
                // The foreach cast to short assumes the enum's underlying type is short; another
                // underlying type throws InvalidCastException.
                foreach (short val in result2) {
                    if (val == result.Value)
                        return result.Value;
                    continue;
                }
            }
            return Convert.ToInt16(property);
        }

        #endregion


        #region Gestion des transactable

        internal IPaieTransactable Transactable {
            get;
            private set;
        }

        /// <summary>
        /// Liste contenant les propriétés obligatoires, null si aucune pour le transfert.
        /// </summary>
        protected virtual List<string> ProprietesObligatoires => null;

        /// <summary>
        /// Virtual -> existe dans les classes mère pour être overridé par les classes dérivées.
        /// Test si on est un sous objet.
        /// </summary>
        /// <param name="elements">Element a tester.</param>
        /// <returns>True si sous objet, false sinon.</returns>
        protected virtual bool EstSousObjet(ElementsImport elements) {
            return false;
        }

        /// <summary>
        /// Initialise les sous objets.
        /// </summary>
        /// <param name="elements">Elements à sous-parser..</param>
        private void InitialiseSousObjets(List<ElementsImport> elements) {
            // The walk descends through containers until a derived class recognises a sub-object;
            // the base EstSousObjet returns false, so the whole tree is visited with no effect.
            foreach (ElementsImport helper in elements) {
                // Si on n'est pas sur un sous objet, on descend d'un niveau pour le voir.
                if (!EstSousObjet(helper)) {
                    InitialiseSousObjets(helper.Elements);
                }
            }
        }

        /// <summary>
        /// Virtual -> existe dans les classes mère pour être overridé par les classes dérivées.
        /// </summary>
        protected virtual void TransfertSousObjets() {
            // Rien n'est fait on est sur un pas un dérivé.
        }

        /// <summary>
        /// Crée l'élément.
        /// </summary>
        /// <param name="parent">Parent.</param>
        private void Create(IPaieTransactable parent) {
            Transactable = CreatePaieObject(parent);
        }

        /// <summary>
        /// Transfert l'élément paie.
        /// </summary>
        /// <param name="parent">Parent.</param>
        internal void TransfertPaie(IPaieTransactable parent) {
            // Vérification de la clef primaire.
            if (!(VerifiePrimaryKey())) {
                return;
            }

            // Verification des champs obligatoires.
            if (ProprietesObligatoires != null) {
                // One missing or empty mandatory field silently skips the whole record and its
                // sub-elements.
                foreach (string p in ProprietesObligatoires) {
                    if (!ExistValue(p)) {
                        return;
                    }
                }
            }

            switch (Action) {
                case ActionImportEnum.Ajout:
                    // Ajout : n'existe pas, on ajoute.
                    if (TrouvePaieObject(parent) == null) {
                        Create(parent);
                        // On remplit.
                        this.RemplitPaieObject();
                    }
                    break;

                case ActionImportEnum.Modification:
                // Suite is handled exactly like Modification: an object that is not found is never
                // created.
                case ActionImportEnum.Suite:
                    // Modification : on modifie s'il existe, sinon on ajoute pas.
                    Transactable = TrouvePaieObject(parent);
                    if (Transactable != null) {
                        // On remplit.
                        RemplitPaieObject();
                    }
                    break;

                case ActionImportEnum.Automatique:
                    // Création ou modification : on crée si pas existant, sinon on modifie.
                    Transactable = TrouvePaieObject(parent);
                    // Automatique always ends with a fill, whether the object was just created or
                    // already existed.
                    if (Transactable == null) {
                        Create(parent);
                    }
                    // On remplit.
                    RemplitPaieObject();
                    break;

                case ActionImportEnum.Suppression:
                    // Suppression :
                    Transactable = TrouvePaieObject(parent);
                    if (Transactable != null) {
                        Transactable.Delete();
                    }
                    break;
            }
            // Every object touched here, including one just deleted, is marked with Reference
            // origin.
            if (Transactable != null) {
                Transactable.Origine = OrigineObjet.Reference;
            }

            // On initialise les sous objet.
            InitialiseSousObjets(Elements);

            // On transfert les sous objets.
            TransfertSousObjets();
        }

        /// <summary>
        /// Annule le transfert.
        /// </summary>
        internal void CancelTransfert() {
            // Rien n'est fait.
        }

        #endregion

        #region IDisposable Members

        public void Dispose() {
            // After disposal the manager is gone, so no lookup or Set method may be called on this
            // helper.
            this.MainManager = null;
        }

        #endregion
    }
}
