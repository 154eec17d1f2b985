using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Classe de base pour les montants décimaux assujeties aux règles
    /// des dsij.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DonneeDecimalConverter))]
    public class DonneeDecimal : Donnee, IXmlSerializable
    {
        #region Conversions implicites
        /// <summary>
        /// An unset value gives 0, not null, because Valeur defaults to 0.
        /// </summary>
        public static implicit operator decimal? (DonneeDecimal x)
        {
            if (x != null)
                return x.Valeur;
            else
                return null;
        }

        public static implicit operator DonneeDecimal(decimal? y)
        {
            if (y != null)
                return new DonneeDecimal((decimal)y);
            else
                return null;
        }

        /// <summary>
        /// Throws on a null instance. An unset instance gives 0.
        /// </summary>
        public static implicit operator decimal(DonneeDecimal x)
        {
            if (x != null)
                return x.Valeur;
            else
                throw new Exception("Decimal can't be null");
        }

        public static implicit operator DonneeDecimal(decimal y)
        {
            return new DonneeDecimal(y);
        }

        /// <summary>
        /// Uses decimal.ToString with the current culture, so the separator may be "," or ".".
        /// </summary>
        public static implicit operator string(DonneeDecimal x)
        {
            if (x != null)
                return x.ValeurAsString;
            else
                return null;
        }
        #endregion


        /// <summary>
        /// Constructeur d'une donnée decimale
        /// </summary>
        /// <param name="value"></param>
        protected DonneeDecimal(decimal value) { this.Valeur = value; }


        /// <summary>
        /// Constructeur par défaut 
        /// </summary>
        public DonneeDecimal() : base() { }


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
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Ecriture XML de la donnée
        /// </summary>
        /// <param name="writer"></param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // Zero is not written, so an explicit 0 and an unset value both give an empty element.
            if (ValeurInterne != null && Valeur != 0)
                writer.WriteValue(Valeur);
        }
        #endregion


        /// <summary>
        /// Valeur de la donnée Decimal/Double
        /// </summary>
        public decimal Valeur { get { return (ValeurInterne == null ? 0 : (decimal)ValeurInterne); } set { ValeurInterne = value; } }

        /// <summary>
        /// Retourne la valeur sous forme de chaine
        /// </summary>
        public override string ValeurAsString { get { return Valeur.ToString(); } }


        /// <summary>
        /// NbChiffres max. pour les décimaux
        /// </summary>
        protected virtual int NbChiffres { get { return -1; } }

        /// <summary>
        /// NbDécimales max. pour les décimaux
        /// </summary>
        protected virtual int NbDecimales { get { return -1; } }


        /// <summary>
        /// Validation du type de la donnée
        /// </summary>
        /// <returns></returns>
        protected override bool ValidationType()
        {
            // Decimals are checked first. A value failing both limits reports the decimals
            // message. Both checks count characters of the culture string, and decimal keeps its
            // scale, so 12.50m counts as 2 decimals and 4 digits. A value of -1 means no limit.
            if (NbDecimales != -1 && !Contraintes.ValideNbDecimales(this, NbDecimales))
                return false;

            if (NbChiffres != -1 && !Contraintes.ValideNbChiffres(this, NbChiffres))
                return false;

            return true;
        }


        /// <summary>
        /// Constructeur d'instance
        /// </summary>
        /// <param name="nom">nom de la donnée</param>
        /// <param name="testeValeur">délégué pour méthode externe de test de la valeur</param>
        public DonneeDecimal(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
    }


    public class DonneeDecimalConverter : DecimalConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Unwraps to decimal only. A null value throws at GetType, and other destinations go
            // to DecimalConverter.
            if (typeof(DonneeDecimal).IsAssignableFrom(value.GetType()) && destinationType == typeof(decimal))
                return ((DonneeDecimal)value).Valeur;

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
