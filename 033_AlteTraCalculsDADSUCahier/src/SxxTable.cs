using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region SxxLigneTable
    /// <summary>
    /// Ligne de Table : couple de valeur code,libelle
    /// </summary>
    [Serializable]
    public class SxxLigneTable : IComparable<SxxLigneTable>
    {
        /// <summary>
        /// Code de valeur
        /// </summary>
        public string Code { get; set; }
        internal static string GetCodeFromXml(XmlElement element)
        {
            return element.GetAttribute("Code");
        }

        private string _libelle;
        /// <summary>
        /// Libellé
        /// </summary>
        public string Libelle
        {
            get
            {
                return this._libelle;
            }
            set
            {
                this._libelle = value;
            }
        }
        internal static string GetLibelleFromXml(XmlElement element)
        {
            return element.GetAttribute("Libelle");
        }

        /// <summary>
        /// Label sous la forme 'Code + Libelle'
        /// </summary>
        public string Label
        {
            get
            {
                return Code + " - " + Libelle;
            }
        }

        /// <summary>
        /// Code sur la paie associé au code DADS-UTiers
        /// </summary>
        public string CodePaie { get; }
        internal static string GetCodePaieFromXml(XmlElement element)
        {
            return element.GetAttribute("CodePaie");
        }

        /// <summary>
        /// Type de convention
        /// </summary>
        public string TypeDeConvention { get; }
        internal static string GetTypeDeConventionFromXml(XmlElement element)
        {
            return element.GetAttribute("TypeDeConvention");
        }

        /// <summary>
        /// Joins the numbers with "|", the same separator _setRubriquesFromString splits on; an
        /// empty list gives "".
        /// </summary>
        private string _getRubriquesToString(List<string> listRubriques)
        {
            var sb = new StringBuilder();
            foreach (var rub in listRubriques)
            {
                if (sb.Length > 0)
                    sb.Append('|');
                sb.Append(rub);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Null or empty clears the list. Empty segments are kept, so "12||13" yields three items,
        /// one of them empty.
        /// </summary>
        private void _setRubriquesFromString(string stringRubriques, List<string> listRubriques)
        {
            listRubriques.Clear();
            if (!string.IsNullOrEmpty(stringRubriques))
            {
                foreach (var rub in stringRubriques.Split('|'))
                    listRubriques.Add(rub);
            }
        }

        protected List<string> rubriquesInclues = new List<string>();
        /// <summary>
        /// Liste des rubriques incluses dans la sélection
        /// </summary>
        public string ListeRubriquesInclues
        {
            get
            {
                return _getRubriquesIncluesToString();
            }
            set
            {
                _setRubriquesIncluesFromString(value);
            }
        }
        private string _getRubriquesIncluesToString()
        {
            return _getRubriquesToString(rubriquesInclues);
        }
        private void _setRubriquesIncluesFromString(string listeRubriques)
        {
            _setRubriquesFromString(listeRubriques, rubriquesInclues);
        }
        /// <summary>
        /// Indique si la table possède des rubriques incluses où pas
        /// </summary>
        /// <returns></returns>
        public bool PresenceRubriquesInclues()
        {
            return rubriquesInclues.Count > 0;
        }
        /// <summary>
        /// Indique si la table possède une rubrique incluse où pas
        /// </summary>
        /// <returns></returns>
        public bool PresenceRubriqueInclue(string numeroRubrique)
        {
            return rubriquesInclues.Find(
                delegate (string item) { return item == numeroRubrique; }) != null;
        }

        protected List<string> rubriquesExclues = new List<string>();
        /// <summary>
        /// Liste des rubriques exclues de la sélection
        /// </summary>
        public string ListeRubriquesExclues
        {
            get
            {
                return _getRubriquesExcluesToString();
            }
            set
            {
                _setRubriquesExcluesFromString(value);
            }
        }
        protected string _getRubriquesExcluesToString()
        {
            return _getRubriquesToString(rubriquesExclues);
        }
        protected void _setRubriquesExcluesFromString(string listeRubriques)
        {
            _setRubriquesFromString(listeRubriques, rubriquesExclues);
        }
        /// <summary>
        /// Indique si la table possède des rubriques exclues où pas
        /// </summary>
        /// <returns></returns>
        public bool PresenceRubriquesExclues()
        {
            return rubriquesExclues.Count > 0;
        }
        /// <summary>
        /// Indique si la table possède une rubrique exclue où pas
        /// </summary>
        /// <returns></returns>
        public bool PresenceRubriqueExclue(string numeroRubrique)
        {
            return rubriquesExclues.Find(
                delegate (string item) { return item == numeroRubrique; }) != null;
        }

        /// <summary>
        /// Filtres mode utilisateur
        /// </summary>
        public Main.TypeFiltre Filtres { get; set; }

        /// <summary>
        /// Indique si le filtre correspond à un contexte fonction publique
        /// </summary>
        public bool EstFonctionPublique
        {
            get
            {
                return SxxBase.EstFiltreFonctionPublique(Filtres);
            }
        }

        internal void EcritureElementXml(XmlElement elementParent)
        {
            var element = elementParent.OwnerDocument.CreateElement("Valeur");
            elementParent.AppendChild(element);
            element.SetAttribute("Code", Code);
            element.SetAttribute("Libelle", Libelle);
            // CodePaie is only written when it differs from Code, because reading back defaults a
            // missing CodePaie to Code.
            if (!String.IsNullOrEmpty(CodePaie) && (CodePaie != Code))
                element.SetAttribute("CodePaie", CodePaie);
            if (!string.IsNullOrEmpty(TypeDeConvention))
                element.SetAttribute("TypeDeConvention", TypeDeConvention);

            if (rubriquesExclues.Count > 0)
            {
                foreach (var item in rubriquesExclues)
                {
                    var rubElement = element.OwnerDocument.CreateElement("RubriqueExclue");
                    element.AppendChild(rubElement);
			    
                    rubElement.SetAttribute("Numero", item);
                }
            }
            if (rubriquesInclues.Count > 0)
            {
                foreach (var item in rubriquesInclues)
                {
                    var rubElement = element.OwnerDocument.CreateElement("RubriqueInclue");
                    element.AppendChild(rubElement);

                    rubElement.SetAttribute("Numero", item);
                }
            }

            // Filters are written last, after the rubrique children.
            SxxBase.SetFiltresToXml(element, Filtres);
        }
        internal SxxLigneTable(XmlElement element)
        {
            if (element != null)
            {
                Code = GetCodeFromXml(element);
                _libelle = GetLibelleFromXml(element);
                CodePaie = GetCodePaieFromXml(element);
                TypeDeConvention = GetTypeDeConventionFromXml(element);
                // Defaulting CodePaie to Code keeps the lookup by pay code working for values that
                // have no separate pay code.
                if (String.IsNullOrEmpty(CodePaie))
                    CodePaie = Code;

                foreach (XmlNode node in element)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        var rubriqueElement = (XmlElement)node;
                        if (rubriqueElement.Name == "RubriqueExclue")
                        {
                            var numeroRub = rubriqueElement.GetAttribute("Numero");
                            // Rubriques without a Numero are dropped rather than stored as empty
                            // numbers.
                            if (!string.IsNullOrEmpty(numeroRub))
                                rubriquesExclues.Add(numeroRub);
                        }
                        else if (rubriqueElement.Name == "RubriqueInclue")
                        {
                            var numeroRub = rubriqueElement.GetAttribute("Numero");
                            if (!string.IsNullOrEmpty(numeroRub))
                                rubriquesInclues.Add(numeroRub);
                        }
                    }
                }
               
                Filtres = SxxBase.GetFiltresFromXml(element);
            }
        }

        /// <summary>
        /// Constructeur de CodePaie
        /// </summary>
        /// <param name="code">le code</param>
        /// <param name="libelle">le libellé</param>
        public SxxLigneTable(string code, string libelle)
        {
            Code = code;
            _libelle = libelle;
            // CodePaie is always null at this point, so it always takes Code.
            if (String.IsNullOrEmpty(CodePaie))
                CodePaie = Code;
        }

        /// <summary>
        /// Compare deux CodePaie
        /// </summary>
        /// <param name="other">la CodePaie avec laquelle on compare</param>
        /// <returns>
        /// -1	Code <i>avant</i> value<br />
        ///  0	Code <i>identique</i> value<br />
        ///  1	Code <i>après</i> value
        /// </returns>
        public int CompareTo(SxxLigneTable other)
        {
            // Ordinal ordering by culture-sensitive comparison: Code first, then Libelle. A null
            // Code throws.
            var comp = Code.CompareTo(other.Code);
            if (comp != 0)
                return comp;

            return Libelle.CompareTo(other.Libelle);
        }
    }
    #endregion

    #region ListeSxxLignesTable
    /// <summary>
    /// Liste d'objets SxxLigneTable
    /// </summary>
    [Serializable]
    public class ListeSxxLignesTable : List<SxxLigneTable>
    {
        /// <summary>
        /// Recherche un CodePaie par son code
        /// </summary>
        /// <param name="code">Le code à rechercher</param>
        /// <returns>L'élément trouvé. Null si non trouvé</returns>
        public SxxLigneTable FindByCode(string code)
        {
            return Find(item => item.Code == code);
        }
        /// <summary>
        /// Indique si la table possède des rubriques incluses où pas
        /// </summary>
        /// <returns></returns>
        public bool PresenceRubriquesInclues()
        {
            return Find(item => item.PresenceRubriquesInclues()) != null;
        }
        /// <summary>
        /// Indique si la table possède une rubrique incluse où pas
        /// </summary>
        /// <returns></returns>
        public bool PresenceRubriqueInclue(string numeroRubrique)
        {
            return Find(item => item.PresenceRubriqueInclue(numeroRubrique)) != null;
        }
        /// <summary>
        /// Indique si la table possède des rubriques exclues où pas
        /// </summary>
        /// <returns></returns>
        public bool PresenceRubriquesExclues()
        {
            return Find(item => item.PresenceRubriquesExclues()) != null;
        }
        /// <summary>
        /// Indique si la table possède une rubrique exclue où pas
        /// </summary>
        /// <returns></returns>
        public bool PresenceRubriqueExclue(string numeroRubrique)
        {
            return Find(item => item.PresenceRubriqueExclue(numeroRubrique)) != null;
        }
    }
    #endregion

    #region SxxTable
    /// <summary>
    /// Table du Cahier des Charges.
    /// </summary>
    [Serializable]
    public class SxxTable : IComparable<SxxTable>
    {
        internal static readonly string TableCivilite = "Civilité";

        /// <summary>
        /// Suffixe utilisé pour gérer les tables inconnues (tout en majuscules)
        /// </summary>
        public const string SuffixeTablesInconnues = "ZZZZ_";

        private string _nom;

        /// <summary>
        /// Table CasSensitive
        /// </summary>
        public bool CaseSensitive { get; } = true;

        /// <summary>
        /// Table ControleCode
        /// </summary>
        public bool ControleCode { get; } = true;

        /// <summary>
        /// Nom de la table
        /// </summary>
        public string Nom
        {
            get
            {
                return this._nom;
            }
            set
            {
                this._nom = value;
            }
        }
        internal static string GetNomFromXml(XmlElement element)
        {
            return element.GetAttribute("Nom");
        }

        private static bool _getCaseSensitiveFromXml(XmlElement element)
        {
            string value = element.GetAttribute("CaseSensitive");
            // Absent means true; otherwise only "true" in any case counts, so "1" reads as false.
            return String.IsNullOrEmpty(value) || (value.ToUpperInvariant() == "TRUE");
        }

        /// <summary>
        /// Same rule as CaseSensitive: absent is true, and only "true" disables nothing.
        /// </summary>
        private static bool _getControleCodeFromXml(XmlElement element)
        {
            string value = element.GetAttribute("ControleCode");
            return String.IsNullOrEmpty(value) || (value.ToUpperInvariant() == "TRUE");
        }

        internal static string GetNumeroRubriqueFromXml(XmlElement element)
        {
            return element.GetAttribute("Numero");
        }

        /// <summary>
        /// Valeurs de la table
        /// </summary>
        public ListeSxxLignesTable Valeurs { get; } = new ListeSxxLignesTable();

        /// <summary>
        /// Numéros des rubriques 
        /// </summary>
        public List<string> NumerosRubrique { get; } = new List<string>();

        /// <summary>
        /// Numéros des rubriques dans le cc
        /// </summary>
        public List<string> NumerosRubriquesDansCT { get; } = new List<string>();
        /// <summary>
        /// Numéros des rubriques ajoutées pour les tous
        /// </summary>
        public List<string> NumerosRubriquesAjoutees { get; } = new List<string>();
        /// <summary>
        /// Numéros des rubriques qu'il faut ignorer dans le calcul de la table
        /// </summary>
        public List<string> NumerosRubriquesIgnorees { get; } = new List<string>();

        /// <summary>
        /// Element XML pour une rubrique définie dans le cahier des charges
        /// </summary>
        public const string ElementRubriqueDansCT = "Rubrique";

        /// <summary>
        /// Element XML pour une rubrique ajoutée pour les tous
        /// </summary>
        public const string ElementRubriqueAjoutee = "RubriqueAjoutee";

        /// <summary>
        /// Element XML pour une rubrique à ignorer dans le calcul de la table
        /// </summary>
        public const string ElementRubriqueIgnoree = "RubriqueIgnoree";

        /// <summary>
        /// Only the name and the two flags are read; values and rubriques are filled elsewhere.
        /// </summary>
        internal SxxTable(XmlElement element)
        {
            if (element != null)
            {
                _nom = GetNomFromXml(element);
                CaseSensitive = _getCaseSensitiveFromXml(element);
                ControleCode = _getControleCodeFromXml(element);
            }
        }

        /// <summary>
        /// Constructeur vide de SxxTable
        /// </summary>
        /// <param name="nom">le nom</param>
        public SxxTable(string nom)
        {
            Nom = nom;
        }

        /// <summary>
        /// Constructeur de SxxTable à partir de celle passée en paramètre et le numero de la rubrique
        /// </summary>
        /// <param name="tableOriginale">la table original</param>
        /// <param name="numeroRubrique">le numero de rubrique</param>
        public SxxTable(SxxTable tableOriginale, string numeroRubrique)
        {
          
                // The copy shares the SxxLigneTable objects with the original, and leaves the
                // flags and rubrique lists at their defaults.
                Nom = tableOriginale.Nom;
                foreach (var item in tableOriginale.Valeurs)
                {
                    // An exclusion always wins. A value with an inclusion list is kept only if the
                    // number is on it; a value with no list is kept for every rubrique.
                    if (item.PresenceRubriqueExclue(numeroRubrique))
                        continue;
                    if (item.PresenceRubriquesInclues() && !item.PresenceRubriqueInclue(numeroRubrique))
                        continue;

			        Valeurs.Add(item);
                }
            
        }

        /// <summary>
        /// Convertit un code (valeurs du cahier des charges) en code paie
        /// </summary>
        /// <param name="code">le code sur le cahier des charges</param>
        /// <returns>le code sur la paie. retoune le meme code si pas trouvé</returns>
        public string CodeToCodePaie(string code)
        {
            // A code missing from the table is returned unchanged, so the caller cannot tell it
            // was not found.
            var item = FindCode(code);
            if (item != null)
            {
                // CodePaie can list several pay codes separated by "|"; the first one is used,
                // e.g. "A|B" gives "A".
                var split = item.CodePaie.Split('|');
                if (split != null && split.Length > 0)
                    return split[0];
                return null;
            }
            else
                return code;
        }

        /// <summary>
        /// Convertit un code paie en code 
        /// </summary>
        /// <param name="codePaie">le codePaie sur le cahier des charges</param>
        /// <returns>le code paie. retoune le meme code si pas trouvé</returns>
        public string CodePaieToCode(string codePaie)
        {
            // Reverse mapping matches any of the "|"-separated pay codes; unknown pay codes are
            // returned unchanged.
            var item = FindCodePaie(codePaie);
            if (item != null)
                return item.Code;
            else
                return codePaie;
        }

        /// <summary>
        /// Retourne le libellé pour un code donné
        /// </summary>
        /// <param name="code">Le code passé en paramètre</param>
        /// <returns>Le libellé. Le code si le libellé n'a pas été trouvé dans la table</returns>
        public string LibelleFromCode(string code)
        {
            var item = FindCode(code);
            if (item != null)
                return item.Libelle;
            else
                return code;
        }

        internal bool ExistsCode(string code)
        {
            return Valeurs.Exists(item => item.Code == code);
        }

        /// <summary>
        /// When ControleCode is off every code is accepted, even null.
        /// </summary>
        internal bool ValideCode(string code)
        {
            if (!ControleCode)
                return true;

            // Case-insensitive comparison uses invariant upper case; two null codes match each
            // other.
            if (CaseSensitive)
                return Valeurs.Exists(item => item.Code == code);
            else
                return Valeurs.Exists(item => (item.Code == null && code == null) || (item.Code != null && code != null && (item.Code.ToUpperInvariant() == code.ToUpperInvariant())));
        }

        /// <summary>
        /// Recherche un element par son code
        /// </summary>
        /// <param name="code">Le code à rechercher</param>
        /// <returns>L'élément trouvé. Null si non trouvé</returns>
        public SxxLigneTable FindCode(string code)
        {
            // Always an exact, case-sensitive match, whatever CaseSensitive says.
            return Valeurs.Find(item => item.Code == code);
        }

        private static bool _existCodePaie(SxxLigneTable item, string codePaie)
        {
            // Assumes CodePaie is never null, which the readers ensure by defaulting it to Code.
            var tabCodePaies = item.CodePaie.Split('|');
            foreach (var itCodePaie in tabCodePaies)
            {
                if (itCodePaie == codePaie)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Indique s'il existe un code paie
        /// </summary>
        /// <param name="codePaie"></param>
        /// <returns></returns>
        public bool ExistsCodePaie(string codePaie)
        {
            return Valeurs.Exists(
                    (item) => _existCodePaie(item, codePaie));
        }
        internal SxxLigneTable FindCodePaie(string codePaie)
        {
            return Valeurs.Find(
                    (item) => _existCodePaie(item, codePaie));
        }

        /// <summary>
        /// Compare deux Table
        /// </summary>
        /// <param name="other">la table avec laquelle on compare</param>
        /// <returns>
        /// -1	Code <i>avant</i> value<br />
        ///  0	Code <i>identique</i> value<br />
        ///  1	Code <i>après</i> value
        /// </returns>
        public int CompareTo(SxxTable other)
        {
            string nom1, nom2;
            // The suffix for unknown tables is removed before comparing, so those tables sort
            // among the known ones by their base name.
            nom1 = Nom.Replace(SuffixeTablesInconnues, "");
            nom2 = other.Nom.Replace(SuffixeTablesInconnues, "");
            return nom1.CompareTo(nom2);
        }

        /// <summary>
        /// Ecriture des caractéristiques de la ligne de table
        /// </summary>
        /// <param name="elementParent">Element parent</param>
        public void EcritureElementXml(XmlElement elementParent)
        {
            var element = elementParent.OwnerDocument.CreateElement("Table");
            elementParent.AppendChild(element);
            element.SetAttribute("Nom", Nom);
            // Flags are written only when false, since their absence reads back as true.
            if (!CaseSensitive)
                element.SetAttribute("CaseSensitive", CaseSensitive.ToString());
            if (!ControleCode)
                element.SetAttribute("ControleCode", ControleCode.ToString());

            // Valeurs
            XmlElement elementValeurs = element.OwnerDocument.CreateElement("Valeurs");
            element.AppendChild(elementValeurs);
            foreach (var item in Valeurs)
            {
                item.EcritureElementXml(elementValeurs);
            }

            // Rubriques
            XmlElement elementRubriques = element.OwnerDocument.CreateElement("Rubriques");
            element.AppendChild(elementRubriques);
            // The three rubrique lists are written under one "Rubriques" element and told apart
            // only by element name; NumerosRubrique itself is not written.
            foreach (var item in NumerosRubriquesDansCT)
            {
                XmlElement rubriqueElement = elementRubriques.OwnerDocument.CreateElement(ElementRubriqueDansCT);
                elementRubriques.AppendChild(rubriqueElement);
                rubriqueElement.SetAttribute("Numero", item);
            }
            foreach (var item in NumerosRubriquesAjoutees)
            {
                XmlElement rubriqueElement = elementRubriques.OwnerDocument.CreateElement(ElementRubriqueAjoutee);
                elementRubriques.AppendChild(rubriqueElement);
                rubriqueElement.SetAttribute("Numero", item);
            }
            foreach (var item in NumerosRubriquesIgnorees)
            {
                XmlElement rubriqueElement = elementRubriques.OwnerDocument.CreateElement(ElementRubriqueIgnoree);
                elementRubriques.AppendChild(rubriqueElement);
                rubriqueElement.SetAttribute("Numero", item);
            }
        }
        #endregion
    }

    #region ListeSxxTables
    /// <summary>
    /// Liste d'objets SxxTable
    /// </summary>
    [Serializable]
    public class ListeSxxTables : List<SxxTable>
    {
        /// <summary>
        /// Recherche une table par son nom
        /// </summary>
        /// <param name="nom">Le nom à rechercher</param>
        /// <returns>L'élément trouvé. Null si non trouvé</returns>
        public SxxTable FindTableByNom(string nom)
        {
            // Exact, case-sensitive name match; first table found wins.
            return Find(item => item.Nom == nom);
        }
    }

    #endregion
}
