using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// The value is a DateTime, and unset means ValeurInterne is null. Most members below unbox it
    /// without checking.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DonneeDateConverter))]
    public class DonneeDate : Donnee, IXmlSerializable, IComparable<DonneeDate>, IComparable
    {
        #region Conversions implicites
        /// <summary>
        /// On an instance with no value, x.Valeur unboxes null and throws NullReferenceException.
        /// </summary>
        public static implicit operator DateTime? (DonneeDate x)
        {
            if (x != null)
                return x.Valeur;
            else
                return null;
        }

        public static implicit operator DonneeDate(DateTime? y)
        {
            if (y != null)
                return new DonneeDate((DateTime)y);
            else
                return null;
        }

        public static implicit operator DateTime(DonneeDate x)
        {
            if (x != null)
                return x.Valeur;
            else
                throw new Exception("DateTime can't be null");
        }

        public static implicit operator DonneeDate(DateTime y)
        {
            return new DonneeDate(y);
        }

        /// <summary>
        /// ValeurAsString uses the current culture's short date, for example "31/05/1999" under
        /// French settings. This is not the XML form.
        /// </summary>
        public static implicit operator string(DonneeDate x)
        {
            if (x != null)
                return x.ValeurAsString;
            else
                return null;
        }
        #endregion


        /// <summary>
        /// Constructeur de donnée
        /// </summary>
        /// <param name="value"></param>
        protected DonneeDate(DateTime value) { this.Valeur = value; }


        /// <summary>
        /// Constructeur par défaut 
        /// </summary>
        public DonneeDate() : base() { }


        #region Implementation de IXmlSerializable
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Lecture XML de la donnée
        /// </summary>
        /// <param name="reader"></param>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            // Reading back is not supported. This always throws.
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Ecriture XML de la donnée
        /// </summary>
        /// <param name="writer"></param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // The ISO form is written, not ValeurAsString, so the output does not follow the
            // display culture's date order.
            if (ValeurInterne != null)
                writer.WriteValue(ValeurAsDateISO8601);
        }
        #endregion


        /// <summary>
        /// Valeur de la donnée Date
        /// </summary>
        internal DateTime Valeur { get { return (DateTime)ValeurInterne; } set { ValeurInterne = value; } }

        /// <summary>
        /// Retourne la valeur sous forme de chaine
        /// </summary>
        public override string ValeurAsString { get { return this.Valeur.ToShortDateString(); } }


        /// <summary>
        /// Retourne la valeur au format 'xs:date' de la DSIJ v3.
        /// Ce qui donne pour la propriété de la classe dérivée 
        /// de la dsij : [XmlElementAttribute(DataType = "date")]
        /// </summary>
        public string ValeurAsDateISO8601
        {
            get 
            {
                if (ValeurInterne == null)
                    return null;

                // The "-" separators are literal in this custom format: 31 May 1999 gives
                // "1999-05-31". The culture still supplies the calendar used for the year.
                return Valeur.ToString("yyyy-MM-dd", CultureInfo.CurrentUICulture);
            }
        }


        /// <summary>
        /// Validation du type de la donnée
        /// </summary>
        /// <returns></returns>
        protected override bool ValidationType()
        {
            return true;
        }


        /// <summary>
        /// Constructeur d'instance
        /// </summary>
        /// <param name="nom">nom de la donnée</param>
        /// <param name="testeValeur">délégué pour méthode externe de test de la valeur</param>
        public DonneeDate(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }


        #region Implementation IComparable<DonneeDate> / IComparable
        // ------------------------------------------------------------------
        public int CompareTo(DonneeDate other)
        {
            // Throws NullReferenceException if other is null or if either value is unset.
            return DateTime.Compare(this.Valeur, other.Valeur);
        }

        /// <summary>
        /// A null obj throws at GetType. Types other than a date value or DateTime sort this
        /// instance first.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (typeof(DonneeDate).IsAssignableFrom(obj.GetType()))
                return CompareTo((DonneeDate)obj);

            // DateTime is a struct, so this matches DateTime only.
            if (typeof(DateTime).IsAssignableFrom(obj.GetType()))
                return DateTime.Compare(this.Valeur, (DateTime)obj);

            return -1;
        }
        #endregion
    }
}
