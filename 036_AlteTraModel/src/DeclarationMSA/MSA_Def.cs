/*
 * Defines the building blocks that turn an MSA declaration into a fixed-width DTS text export.
 * DTSMSAStreamWriter opens the output file. DTSMSATable and DTSMSALigneTable hold code/label
 * reference tables loaded from XML attributes or built in code. The ChampsMSA* classes are
 * fixed-width fields. Each keeps a current and an initial value, can be reset to the initial value
 * and reports whether it was changed. Each also renders itself padded or cut to Longueur.
 * Declaration blocks derive from DeclarationDtsMsaBase, register their fields for reset,
 * concatenate the fields' text into one line, and copy values to and from the declaration lines
 * they came from.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Security;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Security.Model;
using AlteTra.Model.Main;
using AlteTra.Model.Bulletins;

using System.Xml.Serialization;
using AlteTra.Model.DeclarationMSA;

namespace AlteTra.Model.DeclarationMSA
{
    #region Classe pour l'export DTS MSA
    /// <summary>
    /// Opens the target file for writing in ISO-8859-1 and replaces any existing file, because
    /// append is false.
    /// </summary>
    public class DTSMSAStreamWriter: StreamWriter
    {
        public DTSMSAStreamWriter(string path)
            : base(GetPath(path), false, System.Text.Encoding.GetEncoding("ISO-8859-1"))
        {
        }
        /// <summary>
        /// The extension check ignores case. Examples: "export" becomes "export.dat", "export.DAT"
        /// is left as is, and "export.txt" becomes "export.txt.dat". A null or empty path is passed
        /// through unchanged.
        /// </summary>
        private static string GetPath(string path)
        {
            if(!string.IsNullOrEmpty(path)  && string.Compare(System.IO.Path.GetExtension(path), ".dat", true) != 0)
            {
                return path + ".dat";
            }
            return path;
        }
    }
    #endregion

    #region Classe pour le stockage des donnees a generer
    /// <summary>
    /// One code/label entry of a reference table. Donnees is extra text that is only set when the
    /// entry is loaded from XML.
    /// </summary>
    [Serializable]
    public class DTSMSALigneTable : IComparable<DTSMSALigneTable>
    {
        public string Code { get; private set; }
        internal static string GetCodeFromXml(XmlElement element)
        {
            return element.GetAttribute("Code");
        }

        private string _libelle;
        public string Libelle
        {
            get { return _libelle; }
            set { _libelle = value; }
        }
        internal static string GetLibelleFromXml(XmlElement element)
        {
            return element.GetAttribute("Libelle");
        }

        private string _donnees;
        public string Donnees
        {
            get { return _donnees; }
            set { _donnees = value; }
        }
        internal static string GetDonneesFromXml(XmlElement element)
        {
            return element.GetAttribute("Donnees");
        }

        public string Label { get { return Code + " - " + Libelle; } }

        /// <summary>
        /// XmlElement.GetAttribute returns an empty string for a missing attribute, so a loaded
        /// entry never has null members. With a null element, every member stays null.
        /// </summary>
        internal DTSMSALigneTable(XmlElement element)
        {
            if(element != null)
            {
                Code = GetCodeFromXml(element);
                _libelle = GetLibelleFromXml(element);
                _donnees = GetDonneesFromXml(element);
            }
        }

        public DTSMSALigneTable(string code, string libelle)
        {
            Code = code;
            _libelle = libelle;
        }

        #region Methodes d'interface

        /// <summary>
        /// Orders entries by Code, then by Libelle when codes are equal. Both must be non-null on
        /// this instance for the comparison to work.
        /// </summary>
        public int CompareTo(DTSMSALigneTable other)
        {
            int retour = Code.CompareTo(other.Code);
            if (retour == 0)
            {
                retour = Libelle.CompareTo(other.Libelle);
            }
            return retour;
        }

        #endregion
    }

    [Serializable]
    public class ListeDTSMSALignesTable : List<DTSMSALigneTable>
    {
        /// <summary>
        /// Returns the first entry whose code matches exactly, or null.
        /// </summary>
        public DTSMSALigneTable FindByCode(string code)
        {
            return Find(item => item.Code == code);
        }
    }

    [Serializable]
    public class DTSMSATable : IComparable<DTSMSATable>
    {
        private string _nom;
        public string Nom
        {
            get { return _nom; }
            set { _nom = value; }
        }

        internal static string GetNomFromXml(XmlElement element)
        {
            return element.GetAttribute("Nom");
        }

        public ListeDTSMSALignesTable Valeurs { get; } = new ListeDTSMSALignesTable();


        #region Methodes de construction

        internal DTSMSATable(XmlElement element)
        {
            if(element != null)
            {
                _nom = GetNomFromXml(element);
            }
        }

        public DTSMSATable(string nom)
        {
            Nom = nom;
        }

        // Constructeur de copie
        public DTSMSATable(DTSMSATable tableOriginale, string numeroRubrique)
        {
            Nom = tableOriginale.Nom;
            foreach(var ligTableOriginale in tableOriginale.Valeurs)
            {
                Valeurs.Add(ligTableOriginale);
            }          
        }

        #endregion

        #region Methodes pour la recuperation dans une liste de tables

        /// <summary>
        /// Falls back to the code itself when no entry matches, so the caller always gets
        /// displayable text.
        /// </summary>
        public string LibelleFromCode(string code)
        {
            var retour = FindCode(code);
            if(retour != null)
            {
                return retour.Libelle;
            }
            else
            {
                return code;
            }
        }

        internal bool ExistsCode(string code)
        {
            return Valeurs.Exists(item => item.Code == code);
        }

        public DTSMSALigneTable FindCode(string code)
        {
            return Valeurs.Find(item => item.Code == code);
        }

        #endregion

        #region Methodes d'interface

        public int CompareTo(DTSMSATable other)
        {
            return Nom.CompareTo(other.Nom);
        }
        #endregion
    }

    /// <summary>
    /// FindTableByNom returns the first table with that exact name, or null.
    /// </summary>
    [Serializable]
    public class ListeDTSMSATables : List<DTSMSATable>
    {
        public DTSMSATable FindTableByNom(string nom)
        {
            return Find(item => item.Nom == nom);
        }
    }


    #endregion

    #region Classe d'un champ pour la creation du DTS
    /// <summary>
    /// Base of every fixed-width field. Longueur is the exact number of characters the field takes
    /// in an output line. The base methods do nothing: no reset, never modified, no text. Each
    /// typed subclass gives them their meaning.
    /// </summary>
    [Serializable]
    public abstract class ChampsMSABase
    {
        private int _longueur;
        protected ChampsMSABase(int longueur)
        {
            _longueur = longueur;
        }

        private DTSMSATable _table;
        public DTSMSATable Table
        {
            get { return _table; }
            set { _table = value; }
        }

        public int Longueur
        {
            get { return _longueur; }
            set { _longueur = value; }
        }
        
        // Methode en virtual en prevision des ajouts de champs non initialisables ou non modifiables
        public virtual void Reinitialise()
        {
        }

        // Methode en virtual en prevision des ajouts de champs non initialisables ou non modifiables
        public virtual bool EstModifie()
        {
            return false;
         }

        public virtual string GetChampsFlux()
        {
            return null;
        }

        private bool _champsARenseigner;
        public virtual bool ChampsARenseigner
        { 
            get
            {
                return _champsARenseigner;
            }
            set
            {
                _champsARenseigner = value;
            }
        }
    }

    [Serializable]
    public class ChampsMSAString : ChampsMSABase
    {
        public string ValeurInitiale;
        public string Valeur;
        public override void Reinitialise()
        {
            Valeur = ValeurInitiale;
        }
        public override bool EstModifie()
        {
            return ValeurInitiale != Valeur;
        }

        /// <summary>
        /// Only the getter is overridden, so assignments still go to the base flag. The field
        /// counts as still to be filled only while that flag is set and no value has been entered.
        /// </summary>
        public override bool ChampsARenseigner
        { 
            get
            {
                return base.ChampsARenseigner && Valeur == null;
            }
        }

        /// <summary>
        /// Cuts or right-pads with spaces to exactly Longueur characters. With Longueur 4, "AB"
        /// gives "AB  " and "ABCDEF" gives "ABCD". A null value gives 4 spaces.
        /// </summary>
        public override string GetChampsFlux()
        {
            string retour;
            if(Valeur != null)
            {
                if(Valeur.Length > Longueur)
                {
                    retour = Valeur.Substring(0, Longueur);
                }
                else
                {
                    retour = Valeur.PadRight(Valeur.Length + (Longueur - Valeur.Length));
                }
            }
            else
            {
                retour = new string(' ', Longueur);
            }
            return retour;
        }

        public void InitValeurs(string valeur, string valeurInitiale)
        {
            Valeur = valeur;
            ValeurInitiale = valeurInitiale;
        }

        public ChampsMSAString(string valeur, int longueur)
            : base(longueur)
        {
            Valeur = valeur;
        }

        public ChampsMSAString(int longueur)
            : base(longueur)
        {
        }

        /// <summary>
        /// The flag is set through the property, so it reaches the base setter.
        /// </summary>
        public ChampsMSAString(int longueur, bool champsARenseigner)
            : base(longueur)
        {
            ChampsARenseigner = champsARenseigner;
        }
    }

    [Serializable]
    public class ChampsMSADecimal : ChampsMSABase
    {
        /// <summary>
        /// Only the constructor that takes envoiCentimes can set this, so fields built any other
        /// way are written in whole units.
        /// </summary>
        private readonly bool _envoiCentimes;
        public decimal? ValeurInitiale;
        public decimal? Valeur;
        public override void Reinitialise()
        {
            Valeur = ValeurInitiale;
        }
        /// <summary>
        /// When both values are present, they are compared only after rounding to 0 decimals, so
        /// two amounts that round to the same whole number do not count as a change. A value that
        /// is present on one side only counts as a change.
        /// </summary>
        public override bool EstModifie()
        {
            if(ValeurInitiale.HasValue && Valeur.HasValue)
            {
                return PaieOutils.ArrondiDecimales(ValeurInitiale.Value, 0) != PaieOutils.ArrondiDecimales(Valeur.Value, 0);
            }
            else
            {
                return ValeurInitiale != Valeur;
            }
        }

        /// <summary>
        /// Produces a signed number made only of digits and padded with zeros, or spaces when there
        /// is no value.
        /// </summary>
        public override string GetChampsFlux()
        {
            string retour = string.Empty;
            if(Valeur.HasValue)
            {
                var sansCentimes = 0.00M;
                if(_envoiCentimes)
                {
                    sansCentimes = PaieOutils.ArrondiDecimales(Valeur.Value, 2);
                }
                else
                {
                    sansCentimes = PaieOutils.ArrondiDecimales(Valeur.Value, 0);
                }
                retour = sansCentimes.ToString();

                // The separator is looked up with the current culture's PercentDecimalSeparator.
                // With centimes, it is removed, so text such as 12.50 becomes 1250. Without
                // centimes, everything from the separator on is dropped.
                var indexSeparateurDecimal = retour.IndexOf(CultureInfo.CurrentCulture.NumberFormat.PercentDecimalSeparator);
                if(indexSeparateurDecimal >= 0)
                {
                    if (_envoiCentimes)
                    {
                        retour = retour.Remove(indexSeparateurDecimal, 1);
                    }
                    else
                    {
                        retour = retour.Substring(0, indexSeparateurDecimal);
                    }
                    
                }

                // Pads with leading zeros to Longueur. For a negative amount the minus sign goes
                // first and the zeros follow it: with Longueur 6, -42 gives "-00042".
                if(sansCentimes >= 0)
                {
                    retour = retour.PadLeft(retour.Length + (Longueur - retour.Length), '0');
                }
                else
                {
                    // Cas d'un nombre negatif, le signe est place devant les zeros
                    retour = retour.Replace("-", "");
                    retour = "-" + retour.PadLeft(retour.Length + (Longueur - 1 - retour.Length), '0');
                }

                // Text longer than Longueur keeps only its leftmost characters, so an amount that
                // does not fit loses its rightmost digits.
                if(retour.Length > Longueur)
                {
                    retour = retour.Substring(0, Longueur);
                }
            }
            else
            {
                retour = new string(' ', Longueur);
            }
            return retour;
        }

        public void InitValeurs(decimal valeur, decimal valeurInitiale)
        {
            Valeur = valeur;
            ValeurInitiale = valeurInitiale;
        }

        public void InitValeurs(decimal? valeur, decimal? valeurInitiale)
        {
            Valeur = valeur;
            ValeurInitiale = valeurInitiale;
        }

        public ChampsMSADecimal(decimal? valeur, int longueur)
            : base(longueur)
        {
            Valeur = valeur;
        }

        public ChampsMSADecimal(int longueur, bool envoiCentimes)
            : base(longueur)
        {
            _envoiCentimes = envoiCentimes;
        }

        public ChampsMSADecimal(int longueur)
            : base(longueur)
        {
        }
    }

    [Serializable]
    public class ChampsMSAInt : ChampsMSABase
    {
        public int? ValeurInitiale;
        public int? Valeur;
        public override void Reinitialise()
        {
            Valeur = ValeurInitiale;
        }
        public override bool EstModifie()
        {
            if(ValeurInitiale.HasValue && Valeur.HasValue)
            {
                return ValeurInitiale.Value != Valeur.Value;
            }
            else
            {
                return ValeurInitiale != Valeur;
            }
        }

        /// <summary>
        /// Left-pads with zeros to Longueur, then keeps only the leftmost Longueur characters. With
        /// Longueur 5, 42 gives "00042". A null value gives spaces.
        /// </summary>
        public override string GetChampsFlux()
        {
            string retour = string.Empty;
            if(Valeur.HasValue)
            {
                retour = Valeur.ToString();
                retour = retour.PadLeft(retour.Length + (Longueur - retour.Length), '0');

                if(retour.Length > Longueur)
                {
                    retour = retour.Substring(0, Longueur);
                }
            }
            else
            {
                retour = new string(' ', Longueur);
            }
            return retour;
        }

        public void InitValeurs(int? valeur, int? valeurInitiale)
        {
            Valeur = valeur;
            ValeurInitiale = valeurInitiale;
        }

        public ChampsMSAInt(int longueur) : base(longueur)
        {
        }
    }

    [Serializable]
    public class ChampsMSADate : ChampsMSABase
    {
        public DateTime? ValeurInitiale;
        public DateTime? Valeur;
        public override void Reinitialise()
        {
            Valeur = ValeurInitiale;
        }
        /// <summary>
        /// A change is reported when the two dates differ, or when only one of them is present. Two
        /// null dates are not a change.
        /// </summary>
        public override bool EstModifie()
        {
            if(ValeurInitiale.HasValue && Valeur.HasValue)
            {
                return ValeurInitiale.Value != Valeur.Value;
            }
            else if(ValeurInitiale.HasValue != Valeur.HasValue)
            {
                return true;
            }
            else if(!ValeurInitiale.HasValue)
            {
                return false;
            }
            else
            {
                return ValeurInitiale.Value != Valeur.Value;
            }
        }
        public override string GetChampsFlux()
        {
            string retour = string.Empty;
            if(Valeur.HasValue)
            {
                // The year is not padded, while month and day always take two digits, so a
                // four-digit year gives 8 characters. A smaller Longueur keeps only the leading
                // part, starting with the year.
                retour = Valeur.Value.Year.ToString() + Valeur.Value.Month.ToString().PadLeft(2, '0') + Valeur.Value.Day.ToString().PadLeft(2, '0');
                if(retour.Length > Longueur)
                {
                    retour = retour.Substring(0, Longueur);
                }
            }
            else
            {
                retour = new string(' ', Longueur);
            }
            return retour;
        }

        public void InitValeurs(UbiDate valeur, UbiDate valeurInitiale)
        {
            Valeur = UbiDate.ToNullableDateTime(valeur);
            ValeurInitiale = UbiDate.ToNullableDateTime(valeurInitiale);
        }

        public ChampsMSADate(int longueur)
            : base(longueur)
        {
        }
    }

    #endregion

    #region Classe abstraite pour les sous blocs de declarations DTS
    /// <summary>
    /// Keeps the list of fields that Reinitialise puts back to their initial values. The
    /// constructor calls the virtual AjouteChampsListe before any derived constructor body runs.
    /// Overrides can only register fields created by field initializers, because C# runs those
    /// before the base constructor; a field assigned in a constructor body would be added as null.
    /// </summary>
    [Serializable]
    public abstract class DeclarationDtsMsa_Reinitialisable
    {
        protected List<ChampsMSABase> ListeChampsDTSMSA = new List<ChampsMSABase>();

        protected DeclarationDtsMsa_Reinitialisable()
        {
            AjouteChampsListe();
        }

        #region Methodes de construction
        public virtual void AjouteChampsListe()
        {
        }
        #endregion

        #region Methodes d'acces aux donnees
        /// <summary>
        /// Resets every field registered through AjouteChampsListe, and no other field.
        /// </summary>
        public virtual void Reinitialise()
        {
            foreach(var champs in ListeChampsDTSMSA)
            {
                champs.Reinitialise();
            }
        }
        #endregion
    }

    /// <summary>
    /// Common part of every DTS line. It holds the ids that tie the line back to its MSA
    /// declaration and the source lines, and the three header fields shared by all lines.
    /// </summary>
    [Serializable]
    public abstract class DeclarationDtsMsaBase : DeclarationDtsMsa_Reinitialisable
    {
        // Id MSA associe a la ligne DTS
        public Guid IdMSA { get; private set; }

        // Id des lignes MSA associees qui ont permis de creer l'element DTS, pour conserver le lien avec la declaration et pouvoir la mettre a jour depuis le DTS
        public List<Guid> IdsEntiteLigne { get; private set; } = new List<Guid>();


        private Guid _idMSAEntite = Guid.Empty;
        public Guid IdMSAEntite
        {
            get
            {
                return _idMSAEntite;
            }
            set
            {
                _idMSAEntite = value;
            }
        }

        private DeclarationDtsMsa _declaration;
        public DeclarationDtsMsa Declaration
        {
            get
            {
                return _declaration;
            }
            set
            {
                _declaration = value;
            }
        }
      
        public virtual List<ChampsMSABase> GetListeChampsFluxDTSMSA(List<ChampsMSABase> listeChamps, ref int nbLignes)
        {
            return null;
        }

        public virtual string CodeArticle { get { return string.Empty; } }

        // Champs d'entete partages pour toutes les lignes, certaines lignes seront surchargees avec un libelle
        public ChampsMSAString ChampsIdMSAEntreprise = new ChampsMSAString(13);
        public virtual string IdMSAEntreprise 
        { 
            get
            {
                return ChampsIdMSAEntreprise.Valeur;
            }
            set
            {
                ChampsIdMSAEntreprise.Valeur = value;
            }
        }
        public string IdMSAEntrepriseInitiale
        {
            get
            {
                return ChampsIdMSAEntreprise.ValeurInitiale;
            }
            set
            {
                ChampsIdMSAEntreprise.ValeurInitiale = value;
            }
        }

        public ChampsMSAString ChampsIdMSAEtablissement = new ChampsMSAString(14);
        public string IdMSAEtablissement
        {
            get
            {
                return ChampsIdMSAEtablissement.Valeur;
            }
            set
            {
                // Only establishment blocks propagate the change, and only when the value really
                // changes. The declaration is told before the new value is stored, so the old
                // value can still be read during MiseAJourInfosEnteteEtablissement. This needs
                // Declaration to be non-null.
                if (this is DeclarationDtsMsaEtablissement && ChampsIdMSAEtablissement.Valeur != value)
                {
                    Declaration.MiseAJourInfosEnteteEtablissement(this as DeclarationDtsMsaEtablissement, value, null, null);                  
                }
                ChampsIdMSAEtablissement.Valeur = value;
            }
        }
        public string IdMSAEtablissementInitial
        {
            get
            {
                return ChampsIdMSAEtablissement.ValeurInitiale;
            }
            set
            {
                ChampsIdMSAEtablissement.ValeurInitiale = value;
            }
        }

        public ChampsMSAString ChampsCodeActiviteProfessionnelle = new ChampsMSAString(4);
        public string CodeActiviteProfessionnelle
        {
            get
            {
                return ChampsCodeActiviteProfessionnelle.Valeur;
            }
            set
            {
                // Same rule as for the establishment id. The new code is passed in the second
                // argument position.
                if (this is DeclarationDtsMsaEtablissement && ChampsCodeActiviteProfessionnelle.Valeur != value)
                {
                    Declaration.MiseAJourInfosEnteteEtablissement(this as DeclarationDtsMsaEtablissement, null, value, null);
                }
                ChampsCodeActiviteProfessionnelle.Valeur = value;
            }
        }
        public string CodeActiviteProfessionnelleInitial
        {
            get
            {
                return ChampsCodeActiviteProfessionnelle.ValeurInitiale;
            }
            set
            {
                ChampsCodeActiviteProfessionnelle.ValeurInitiale = value;
            }
        }

        public virtual string Libelle
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Concatenates each field's fixed-width text in the order the override of
        /// GetListeChampsFluxDTSMSA returns them. The base version returns null, so this method
        /// relies on a subclass overriding it. nbLignes is passed by reference so the override can
        /// update the line count.
        /// </summary>
        public virtual string GetLigneFlux(ref int nbLignes)
        {
            var retour = string.Empty;
            var listeChamps = GetListeChampsFluxDTSMSA(null, ref nbLignes);
            foreach(var champ in listeChamps)
            {
                retour += champ.GetChampsFlux();
            }
            return retour;
        }

        /// <summary>
        /// Registers the three shared header fields for reset. Subclass overrides call this base
        /// method and then add their own fields.
        /// </summary>
        public override void AjouteChampsListe()
        {
            base.AjouteChampsListe();
            ListeChampsDTSMSA.Add(ChampsIdMSAEntreprise);
            ListeChampsDTSMSA.Add(ChampsIdMSAEtablissement);
            ListeChampsDTSMSA.Add(ChampsCodeActiviteProfessionnelle);
        }

        /// <summary>
        /// declaration must be non-null, because IdMSA is read from declaration.Msa. A source line
        /// adds its id to IdsEntiteLigne and fills the fields through the virtual InitFromObject.
        /// That call runs before any derived constructor body.
        /// </summary>
        protected DeclarationDtsMsaBase(DeclarationDtsMsa declaration, Guid? idMSAEntite, ILigneMSAAncetre ligneDeclaration)
        {
            _declaration = declaration;
            IdMSA = declaration.Msa.InstanceId;

            IdMSAEntite = idMSAEntite ?? Guid.Empty;
            // responsabilite du unit of work de fournir l'id dans les lignes au bon moment 
            if(ligneDeclaration != null)
            {
                IdsEntiteLigne.Add(ligneDeclaration.InstanceId);
                InitFromObject(ligneDeclaration);
            }
        }

        protected DeclarationDtsMsaBase(DeclarationDtsMsa declaration, Guid idMSAEntite)
            : this(declaration, idMSAEntite, null)
        {
        }

        /// <summary>
        /// Takes the entity id from the source line itself. Without a line, it uses Guid.Empty.
        /// </summary>
        protected DeclarationDtsMsaBase(DeclarationDtsMsa declaration, ILigneMSAAncetre ligneDeclaration)
            : this(declaration, ligneDeclaration != null ? ligneDeclaration.IdMSAEntite : Guid.Empty, ligneDeclaration)
        {
            
        }

        #region Methodes de construction
        /// <summary>
        /// Loads both the current and the initial company id, so EstModifie on that field compares
        /// the two values from the line.
        /// </summary>
        public virtual void InitFromObject(ILigneMSAAncetre ligneDeclaration)
        {
            // Initialisation des champs MSA partagees dans les lignes enfants
            ChampsIdMSAEntreprise.InitValeurs(ligneDeclaration.IdentifiantEntreprise, ligneDeclaration.IdentifiantEntrepriseInitial);
        }

        /// <summary>
        /// Writes the current company id back to the line. The initial value is overwritten only
        /// when avecValeursInitiales is true. Overrides add their own fields.
        /// </summary>
        public virtual void CopyToObject(ILigneMSAAncetre ligneDeclaration, int indiceLignes, bool avecValeursInitiales)
        {
            // Initialisation des champs MSA partagees dans les lignes enfants
            ligneDeclaration.IdentifiantEntreprise = IdMSAEntreprise;
            if(avecValeursInitiales)
            {
                ligneDeclaration.IdentifiantEntrepriseInitial = IdMSAEntrepriseInitiale;
            }
        }

        protected virtual ILigneMSAAncetre GetNewObject(IPaieMainManager mainManager)
        {
            return null;
        }
        /// <summary>
        /// The base GetNewObject returns null, so this method returns null unless a subclass
        /// creates a line. When it does, the new line is stamped with this block's IdMSA.
        /// </summary>
        public virtual ILigneMSAAncetre CreateObject(IPaieMainManager mainManager)
        {
            var ligneMSAAncetre = GetNewObject(mainManager);
            if(ligneMSAAncetre != null)
            {
                ligneMSAAncetre.IdMSA = IdMSA;
            }
            return ligneMSAAncetre;
        }
        #endregion

      
    }
    #endregion
}
