using System;
using System.Xml.Serialization;
using System.Globalization;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Classe de base des données des DSIJ
    /// </summary>
    [Serializable]
    public abstract class Donnee
    {
        /// <summary>
        /// The test takes no argument, so a delegate has to reach the value it checks through its
        /// own captured reference.
        /// </summary>
        public delegate bool TesteValeurDelegate(); // délégué utilisé dans les méthodes de test pour les formats de DSIJ

        private string _nom;                       // nom de la donnée
        private object _valeurInterne;            // valeur de la donnée
        private TesteValeurDelegate _testeValeur; // délégué pour le test de validité de la donnée (avant stockage)
        private string _messageErreur;            // erreur d'immission des données


        /// <summary>
        /// Valeur interne de la donnée
        /// </summary>
        protected object ValeurInterne
        {
            get { return _valeurInterne; }
            set 
            {
                // This compares object references. A boxed decimal, date or bool is a new box each
                // time, so it always differs and is always revalidated. Assigning the same string
                // instance again skips validation.
                if (_valeurInterne != value)
                {
                    _valeurInterne = value;

                    // The value is stored whatever the outcome, and the result is discarded. A
                    // failure shows only through MessageErreur, which this setter does not reset.
                    _valideValeur();
                }
            }
        }

        protected TesteValeurDelegate TesteValeur { get { return _testeValeur; } set { _testeValeur = value; } }


        /// <summary>
        /// retourne le nom de la donnée
        /// </summary>
        public string Nom { get { return _nom; } }

        /// <summary>
        /// Retourne la valeur sous forme de chaine
        /// </summary>
        public override string ToString()
        {
            return ValeurAsString;
        }

        /// <summary>
        /// Retourne la valeur sous forme de chaine
        /// </summary>
        public abstract string ValeurAsString { get; }


        /// <summary>
        /// Validation du type de la donnée
        /// </summary>
        /// <returns></returns>
        protected abstract bool ValidationType();


        /// <summary>
        /// The checks run in order: type and length, then the pattern on the string form, then the
        /// external test. The first failure stops the rest, so a length error keeps the delegate
        /// from running.
        /// </summary>
        private bool _valideValeur()
        {
            if (!ValidationType())
                return false;

            // Pattern is null by default, so only subclasses that override it get a format check.
            if (Pattern != null && !Pattern.IsMatch(this.ValeurAsString))
                return false;

            if (_testeValeur != null && !_testeValeur())
                return false;

            return true;
        }


        /// <summary>
        /// Message d'erreur déclenché lors de l'immission de la valeur
        /// </summary>
        [XmlIgnore]
        public string MessageErreur { get { return _messageErreur; } set { _messageErreur = value; } }


        /// <summary>
        /// Pattern (expression régulière hérité par les classes dérivées)
        /// </summary>
        protected virtual Regex Pattern { get { return null; } }


        /// <summary>
        /// Constructeur d'instance
        /// </summary>
        /// <param name="nom">nom de la donnée</param>
        /// <param name="testeValeur">délégué pour méthode externe de test de la valeur</param>
        public Donnee(string nom, TesteValeurDelegate testeValeur)
        {
            _nom = nom;
            // No value is assigned here, so nothing is validated at construction.
            TesteValeur = testeValeur;
        }

        /// <summary>
        /// Constructeur par défaut 
        /// </summary>
        public Donnee() { }
    }

    /// <summary>
    /// Dérivation de base des Données de type Chaine
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DonneeStringConverter))]
    [XmlInclude(typeof(Simple_SIRET))]
    [XmlInclude(typeof(Simple_CodeQualiteOperateur))]
    [XmlInclude(typeof(Simple_NIR))]
    public abstract class DonneeString : Donnee, 
                                         IComparable<DonneeString>,
                                         IComparable
    {
        /// <summary>
        /// Constructeur servant aux dérivés String
        /// </summary>
        /// <param name="value"></param>
        protected DonneeString(string value) { this.Valeur = value; }

        /// <summary>
        /// Constructeur par défaut 
        /// </summary>
        public DonneeString() : base() { }

        /// <summary>
        /// Valeur de la donnée
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public string Valeur { get { return (string)ValeurInterne; } set { ValeurInterne = value; } }

        /// <summary>
        /// valeur de la donnée sous forme de chaine
        /// </summary>
        public override string ValeurAsString { get { return Valeur; } }

        /// <summary>
        /// Longueur Minimale de la chaine
        /// Propriété qui peut être héritée par les classes dérivées
        /// </summary>
        protected virtual int LongueurMin { get { return 0; } }

        /// <summary>
        /// Longueur Maximale de la chaine
        /// Propriété qui peut être héritée par les classes dérivées
        /// Note : la longueur max qui peut être spécifié ici est de 512
        /// </summary>
        protected virtual int LongueurMax { get { return 512; } }


        /// <summary>
        /// Validation du type de la donnée
        /// </summary>
        /// <returns></returns>
        protected override bool ValidationType()
        {
            // Equal bounds mean a fixed length, a positive minimum means a range, and otherwise
            // only the maximum is checked. With the defaults 0 and 512, only "at most 512"
            // applies. Every branch reads Valeur.Length, so assigning null over a non-null string
            // throws NullReferenceException.
            if (LongueurMin == LongueurMax)
                return Contraintes.ValideLongueur(this, LongueurMin);
            else if (LongueurMin > 0)
                return Contraintes.ValideLongueurMinMax(this, LongueurMin, LongueurMax);
            else
                return Contraintes.ValideLongueurMax(this, LongueurMax);
        }


        /// <summary>
        /// Constructeur d'instance
        /// </summary>
        /// <param name="nom">nom de la donnée</param>
        /// <param name="testeValeur">délégué pour méthode externe de test de la valeur</param>
        public DonneeString(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }

        
        #region Implementation IComparable<DonneeString> / IComparable
        // --------------------------------------------------------------
        public int CompareTo(DonneeString other)
        {
            // String.Compare is culture-sensitive and puts null before any string. A null other
            // throws NullReferenceException.
            return String.Compare(this.Valeur, other.Valeur);
        }

        /// <summary>
        /// A null obj throws at GetType. Any type other than DonneeString or string returns -1, so
        /// this instance sorts first.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (typeof(DonneeString).IsAssignableFrom(obj.GetType()))
                return CompareTo((DonneeString)obj);

            if (typeof(string).IsAssignableFrom(obj.GetType()))
                return String.Compare(this.Valeur, (string) obj);

            return -1;
        }
        #endregion
    }


    /// <summary>
    /// Dérivation de la classe TypeConverter pour permettre de prendre en compte des types customs.
    /// </summary>
    public class DonneeStringConverter : StringConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // A null value throws at GetType. Only conversion to string is unwrapped; every other
            // destination goes to StringConverter.
            if (typeof(DonneeString).IsAssignableFrom(value.GetType()) && destinationType == typeof(string))
                return ((DonneeString)value).Valeur;

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// The base behaviour is kept. Derived Base_ converters override this to build their own
        /// typed value.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            return base.ConvertFrom(context, culture, value);
        }
    }
}
