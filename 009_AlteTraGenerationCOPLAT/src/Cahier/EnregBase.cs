using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    /// <summary>
    /// Cette classe base est responsable d'une ligne dans le COPLAT
    /// De codeEnregistrement
    /// Des propriétés (landau basic)
    /// Des informations de contexte
    /// </summary>
    public abstract class EnregBase
    {
        #region Variables membres associées aux attributs public

        private EnregContexte _contexte;
        private ListeChamps _listeProprietes;
        private Boolean _estInitialiser;
        private TypeStatutEnregPropriete _statut;
        private String _codeEnregistrement;
        private String _filler;
        #endregion Variables membres associées aux attributs public

        #region Getters / Setters des attributs

        /// <summary>
        /// Le contexte associé à l'enregistrement (voir EnregContexte.cs)
        /// </summary>
        public EnregContexte Contexte
        {
            get { return _contexte; }
            set { _contexte = value; }
        }

        /// <summary>
        /// La liste des champs associé à cette ligne
        /// </summary>
        /// 
        public ListeChamps ListeProprietes
        {
            get { return _listeProprietes; }
            set { _listeProprietes = value; }
        }
        /// <summary>
        /// Booleen indiquant si l'enregistrement a été initialisé à la lecture du fichier COPLAT
        /// </summary>
        public Boolean EstInitialiser
        {
            get { return _estInitialiser; }
            set { _estInitialiser = value; }
        }

        /// <summary>
        /// Le statut de l'enregistrement dans la déclaration
        /// </summary>
        public TypeStatutEnregPropriete Statut
        {
            get { return _statut; }
            set { _statut = value; }
        }

        /// <summary>
        /// La valeur du champ 000 de l'enregistrement
        /// </summary>
        public String CodeEnregistrement
        {
            get { return _codeEnregistrement; }
            set { _codeEnregistrement = value; }
        }
        #endregion Getters / Setters des attributs
        #region Constructeur
        /// <summary>
        /// Constructeur de l'enregistremet d'une ligne de la declaration COPLAT
        /// Crée un enregistrement DUCS et l'intialise avec les compenents de base
        /// qui sont l'enregistrement lui-même et ses propriétés
        /// </summary>
        /// <param name="contexte">Le contexte hérité des classes enfants (DUCSContexte)</param>
        /// <param name="codeEnregistrement">La valeur lue</param>
        public EnregBase(EnregContexte contexte, String codeEnregistrement, TypeStatutEnregPropriete statut)
        {
            Contexte = contexte;
            Statut = statut;
            this.CodeEnregistrement = codeEnregistrement;
            // Records built by translation, for generation or for a blocked declaration count as
            // ready to write; otherwise they stay uninitialised until Initialise reads a line of
            // the expected length, and Sauve writes nothing for them.
            EstInitialiser = (Contexte.TypeOperation == TypeOperationDUCS.Traduction || Contexte.TypeOperation == TypeOperationDUCS.Generation || Contexte.TypeOperation == TypeOperationDUCS.Bloquee);
            ListeProprietes = new ListeChamps();
            // Field 0 is always the 3-character record code at position 0, so every subclass field
            // starts after it and ids 0 stay reserved for the code.
            AjoutePropriete(0, 3, TypeFormatageChamp.Formatage_Alpha);
            ListeProprietes[0].Valeur = this.CodeEnregistrement;
        }

        /// <summary>
        /// ajoute une propriété à l'enregistrement
        /// </summary>
        /// <param name="idChamp">identifiant du champ (doit être unique) par COPLAT</param>
        /// <param name="longueur">sa longueur</param>
        /// <param name="format">Le format du champ</param>
        /// <returns>la propriété (EnregChamp) ajouté</returns>
        public EnregChamp AjoutePropriete(int idChamp,
                                              int longueur,
                                              TypeFormatageChamp format)
        {
            // A field's position is the sum of the lengths already added, so fields must be added
            // in file order; e.g. code 3 + 35 + 25 puts the next field at position 63.
            int pos = 0;
            foreach (EnregChamp champ in ListeProprietes)
            {
                pos += champ.Lg;
            }

            // Duplicate ids are not rejected; TrouvePropriete returns the first match only.
            EnregChamp propriete = new EnregChamp(idChamp, pos, longueur, format);
            ListeProprietes.Add(propriete);
            return propriete;
        }

        /// <summary>
        /// Methode qui trouve le champ de la liste des champs de l'enregistrement
        /// </summary>
        /// <param name="idChamp">l'identifiant du 
        /// champ recherché</param>
        /// <returns>Le champ recherche où null s'il n'existe pas</returns>
        public EnregChamp TrouvePropriete(int idChamp)
        {
            // Linear search by IdChamp, not by index, so it works even when ids do not match list
            // positions.
            foreach (EnregChamp champ in ListeProprietes)
            {
                if (champ.IdChamp.Equals(idChamp)) { return champ; }
            }

            return null;
        }

        /// <summary>
        /// Change les statut d'un champ dans l'enregistrement
        /// </summary>
        /// <param name="idChamp">l'identifiant du 
        /// champ recherché</param>
        /// <param name="statut">le nouveau statut du champ</param>
        /// <returns>Vrai champ présent sinon faux</returns>
        public Boolean ChangeProprieteUtilisee(int idChamp, TypeStatutEnregPropriete statut)
        {
            EnregChamp champ = TrouvePropriete(idChamp);
            if (champ != null)
            {
                champ.Statut = statut;
                return true;
            }

            return false;
        }

        #endregion Constructeur
        #region Fonction

        /// <summary>
        /// formate un champ numérique dans le bon format (xxxxxxxV où V représente le signe "-" ou vide)
        /// </summary>
        /// <param name="champ">le champ dont on veut changer le format</param>
        /// <param name="negatif">true si le signe du champ est négatif sinon false</param>
        /// <returns>le montant formate en decimal</returns>
        public static decimal FormatAsNumerique(EnregChamp champ, Boolean negatif)
        {
            Decimal resul = 0;
            // Non-numeric fields always yield 0, whatever their value.
            if (champ.Format == TypeFormatageChamp.Formatage_numerique)
            {
                // Leading zeros are stripped before conversion, and an all-zero field becomes "0";
                // e.g. "0001250" gives 1250, negated to -1250 when negatif is true.
                String montant = champ.Valeur.TrimStart('0');
                if (string.IsNullOrEmpty(montant))
                {
                    montant = "0";
                }
                // Convert.ToDecimal uses the current culture, so a value that is not a plain
                // number throws FormatException.
                resul = Convert.ToDecimal(montant);
                if (negatif) { resul *= -1; }
            }
            return resul;
        }

        /// <summary>
        /// Formate un alpha dans xxxxxxV (V = " " ou "-");
        /// </summary>
        /// <param name="montant"></param>
        /// <param name="longueur"></param>
        /// <returns></returns>
        public static String FormatNumerique(String montant, int longueur)
        {
            if (montant == null) { montant = String.Empty; }
            // Only the first minus sign is removed; the sign is not kept in the output, so the
            // caller must carry it separately.
            if (montant.IndexOf('-') >= 0) { montant = montant.Remove(montant.IndexOf('-'), 1); }
            // Left-padding with zeros then cutting from the left keeps the leading digits when too
            // long; e.g. "123" at length 6 gives "000123", and "1234567" at length 5 gives
            // "12345".
            montant = montant.PadLeft(longueur, '0');
            if (montant.Length > longueur) { montant = montant.Substring(0, longueur); }
            return montant;
        }


        /// <summary>
        /// Fonction permettant de supprimer les accents d'un mot
        /// </summary>
        /// <param name="stArg">mot ou phrase avec accents</param>
        /// <returns>mot ou phrase sans accents</returns>
        private static String _removeDiacritics(String stArg)
        {
            // FormD splits accented letters into base letter plus combining mark, so dropping
            // NonSpacingMark characters turns "é" into "e".
            var normalizedString = stArg.ToString().Normalize(NormalizationForm.FormD);
            var stringBuilder = new StringBuilder();

            for (int i = 0; i < normalizedString.Length; i++)
            {
                Char c = normalizedString[i];
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    stringBuilder.Append(c);
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Fonction permettant de supprimer les accents et de ne mettre que des majuscules
        /// </summary>
        /// <param name="chaine">La chaine en entree</param>
        /// <returns>La chaine de sortie ne contenant que des majuscules sans accents</returns>
        private static String _majusculesSansAccents(string chaine)
        {
            var maChaineSansAccents = _removeDiacritics(chaine);
            return maChaineSansAccents.ToUpperInvariant();
        }

        /// <summary>
        /// formate un champ alpha de longueur fixe avec des blancs et si maj tout est en majuscule
        /// </summary>
        /// <param name="alpha">le champ alpha</param>
        /// <param name="longueur">la longueur fixe de la zone du champ</param>
        /// <returns>La chaine représentant la valeur du champ</returns>
        public static String FormatAlpha(String alpha, int longueur, Boolean maj)
        {
            if (alpha == null) { alpha = String.Empty; }
            // Pad before truncating so the result always has exactly longueur characters, keeping
            // the fixed-width layout aligned.
            alpha = alpha.PadRight(longueur);
            if (alpha.Length > longueur) { alpha = alpha.Substring(0, longueur); }
            // Uppercasing and accent removal happen only for generation; other operations keep the
            // text as read.
            if (maj)
            {
                // Decomposition can change the length when characters are not precomposed, so the
                // uppercase result is not guaranteed to stay at the field width.
                alpha = _majusculesSansAccents(alpha).ToUpperInvariant();
            }
            return alpha;
        }

        /// <summary>
        /// Formate en alpha de longueur fixe une propriété d'une valeur
        /// </summary>
        /// <param name="idChamp">l'id du champ dans la liste des champs associés à cette ligne</param>
        /// <param name="alpha">La valeur</param>
        /// <param name="longueur">Sa longueur</param>
        /// <returns>la chaine formatée</returns>
        public String FormatProprieteAsString(int idChamp, String alpha, int longueur)
        {
            // Unknown ids produce blanks of the given longueur; known ids use the field's own
            // length instead.
            String chaine = String.Empty;
            EnregChamp propriete = TrouvePropriete(idChamp);
            if (propriete != null)
            {
                if (propriete.Statut != TypeStatutEnregPropriete.Statut_NonUtilise)
                {
                    // A conditional field is written with its value only when ConditionValide
                    // accepts it; otherwise it is filled with spaces, like an unused field.
                    if (!((propriete.Statut == TypeStatutEnregPropriete.Statut_Conditionnel) && !ConditionValide(propriete)))
                    {
                        switch (propriete.Format)
                        {

                            case TypeFormatageChamp.Formatage_Alpha:
                                chaine = FormatAlpha(alpha, propriete.Lg, Contexte.TypeOperation == TypeOperationDUCS.Generation);
                                break;
                            case TypeFormatageChamp.Formatage_numerique:
                                chaine = FormatNumerique(alpha, propriete.Lg);
                                break;
                            case TypeFormatageChamp.Formatage_Taux:
                                chaine = FormatTaux(alpha);
                                break;
                        }
                    }
                    else
                    {
                        chaine = FormatAlpha(null, propriete.Lg, Contexte.TypeOperation == TypeOperationDUCS.Generation);
                    }
                }
                else
                {
                    chaine = FormatAlpha(null, propriete.Lg, Contexte.TypeOperation == TypeOperationDUCS.Generation);
                }
            }
            else
            {
                chaine = FormatAlpha(null, longueur, Contexte.TypeOperation == TypeOperationDUCS.Generation);
            }
            return chaine;
        }

        /// <summary>
        /// Fonction de conversion d'un string en decimal (attention les string vides sont considérés
        /// comme une valeur nulle 0 !)
        /// </summary>
        /// <param name="montant">le montant du caractère</param>
        /// <returns>la valeur décimale du string</returns>
        public static Decimal ConvertToDecimal(String montant)
        {
            if (String.IsNullOrEmpty(montant)) { montant = "0"; }
            // Parsing follows the current culture's decimal separator; a non-numeric string
            // throws.
            return Convert.ToDecimal(montant);
        }

        /// <summary>
        /// Fonction de conversion d'un string en Int16 (attention les string vides sont considérés
        /// comme une valeur nulle 0 !)
        /// </summary>
        /// <param name="entier">l'entier sous forme de chaine</param>
        /// <returns>la valeur entière du string</returns>
        public static int ConvertToInt(String entier)
        {
            if (String.IsNullOrEmpty(entier)) { entier = "0"; }
            // Values outside the Int16 range (-32768 to 32767) throw OverflowException even though
            // the return type is int.
            return Convert.ToInt16(entier);
        }

        /// <summary>
        /// Format le taux en englobant avec des zeros c'est à dire que le champ est 
        /// rempli avec des zeros à gauche
        /// </summary>
        /// <param name="taux">le taux que l'on souhaite formatter</param>
        /// <returns>Le taux sous forme alpha mais avec zéros</returns>
        public static String FormatTaux(String taux)
        {
            if (taux == null) { taux = String.Empty; }
            // Only short values are zero-padded to 8; longer ones pass through uncut and would
            // widen the line.
            if (taux.Length < 8) { return taux.PadLeft(8, '0'); }
            return taux;
        }

        public String Filler
        {
            get { return _filler; }
            set { _filler = value; }
        }

        /// <summary>
        /// format l'enregistrement pour l'export
        /// </summary>
        /// <returns>l'enregistrement în format COPLAT</returns>
        public virtual String AsString()
        {
            // Each field contributes its fixed length, so the line length is the sum of field
            // lengths as long as no value changes width when formatted.
            String buffer = String.Empty;
            foreach (EnregChamp champ in ListeProprietes)
            {
                // Unused fields still take their width, filled with spaces, so later fields keep
                // their positions.
                if (champ.Statut != TypeStatutEnregPropriete.Statut_NonUtilise)
                {
                    if (!((champ.Statut == TypeStatutEnregPropriete.Statut_Conditionnel) && !ConditionValide(champ)))
                    {
                        switch (champ.Format)
                        {
                            case TypeFormatageChamp.Formatage_Alpha:
                                buffer += FormatAlpha(champ.Valeur, champ.Lg, Contexte.TypeOperation == TypeOperationDUCS.Generation);
                                break;
                            case TypeFormatageChamp.Formatage_numerique:
                                buffer += FormatNumerique(champ.Valeur, champ.Lg);
                                break;
                            case TypeFormatageChamp.Formatage_Taux:
                                buffer += FormatTaux(champ.Valeur);
                                break;
                        }
                    }
                    else
                    {
                        buffer += FormatAlpha(null, champ.Lg, Contexte.TypeOperation == TypeOperationDUCS.Generation);
                    }
                }
                else
                {
                    buffer += FormatAlpha(null, champ.Lg, Contexte.TypeOperation == TypeOperationDUCS.Generation);
                }
            }
            return buffer;
        }

        /// <summary>
        /// Méthode qui initialise des propriétes à partir d'une ligne COPLAT de type alphanumerique
        /// </summary>
        /// <param name="ligneCoplat">la ligne</param>
        public void Initialise(String ligneCoplat)
        {
            // Lines of any other length are ignored silently and the record stays uninitialised,
            // leaving its fields at their previous values.
            if (ligneCoplat.Length == EnregDUCSCst.LongueurLigneCOPLAT)
            {
                EstInitialiser = true;
                foreach (EnregChamp champ in ListeProprietes)
                {
                    // Values are read raw at their fixed positions, including the padding spaces
                    // and zeros.
                    champ.Valeur = ligneCoplat.Substring(champ.Pos, champ.Lg);
                }
            }
        }

        /// <summary>
        /// cette méthode teste les valeurs dans l'enregistrement avant leur sauvegarde
        /// (pour l'instant rien n'est implémenté ici ce test a été placé chez certains enfants
        /// </summary> 
        /// <param name="streamRapport">Permet de remonter l'erreur s'il y en a</param>
        /// <returns>true si le test est ok false sinon</returns>
        public virtual bool ControleEnregistrement(StreamWriter streamRapport)
        {
            return true;
        }

        /// <summary>
        /// Dans le cas d'une propriété ayant un statut conditionnel
        /// Test l'état de la condition pour savoir si la propiété est formatée
        /// en spaces
        /// </summary>
        /// <param name="propriete">la propriété à tester</param>
        /// <returns>true si la condition est ok sinon false</returns>
        public virtual Boolean ConditionValide(EnregChamp propriete)
        {
            return true;
        }

        /// <summary>
        /// Sauvegarde les données de l'enregistrement dans le fichier COPLAT
        /// </summary>
        /// <param name="coplatStreamWriter">référence vers le stream du fichier COPLAT dans lequel on va écrire</param>
        public virtual bool Sauve(StreamWriter coplatStreamWriter)
        {
            // Returns false when the record is not initialised or there is no writer, and true
            // when a skipped optional record was handled.
            if (EstInitialiser)
            {
                if (coplatStreamWriter != null)
                {
                    // Pour les enregistrements qui sont facultatifs et seulement présents si leur contenu n'est pas vide,
                    // on les ajoute pas.
                    if (!(Statut == TypeStatutEnregPropriete.Statut_Facultatif && EnregEstVide()))
                    {
                        coplatStreamWriter.WriteLine(AsString());
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Return true if Enregistrement empty 
        /// </summary>
        /// <returns></returns>
        public Boolean EnregEstVide()
        {
            if (ListeProprietes.Count > 0)
            {
                foreach (EnregChamp item in ListeProprietes)
                {
                    // Field 0 holds the record code and is always filled, so it is ignored when
                    // testing for emptiness; a field holding only spaces counts as filled.
                    if (item.IdChamp != 0 && !String.IsNullOrEmpty(item.Valeur))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion Fonction
    }
}
