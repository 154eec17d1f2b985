/*
 * Wraps DSIJ dates as Base_2380Date, a DonneeDate whose implicit conversions let callers assign
 * DateTime or DateTime? directly, and supplies the type converters for it. Base_2380DateConverter
 * builds instances from loose input through Convert.ToDateTime, while the shared
 * DonneeDateConverter unwraps any DonneeDate back to its DateTime.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Globalization;


namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Classe de base pour les dates assujeties aux règles
    /// des dsij.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(Base_2380DateConverter))]
    public class Base_2380Date : DonneeDate
    {
        protected Base_2380Date(DateTime value) : base(value) { }

        #region Conversions implicites
        public static implicit operator DateTime? (Base_2380Date x)
        {
            // A null wrapper gives a null DateTime?; otherwise the stored Valeur is returned.
            if (x != null)
                return x.Valeur;
            else
                return null;
        }

        public static implicit operator Base_2380Date(DateTime? y)
        {
            if (y != null)
                return new Base_2380Date((DateTime)y);
            else
                return null;
        }

        public static implicit operator DateTime(Base_2380Date x)
        {
            // Unlike the nullable form, there is no DateTime for a null wrapper, so this throws a
            // plain Exception; use DateTime? where the field may be empty.
            if (x != null)
                return x.Valeur;
            else
                throw new Exception("DateTime can't be null");
        }

        public static implicit operator Base_2380Date(DateTime y)
        {
            return new Base_2380Date(y);
        }
        #endregion

        public Base_2380Date() : base() { }
        public Base_2380Date(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
    }



    public class DonneeDateConverter : DateTimeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // True for DateTime and for any type DateTime can be assigned to, such as object;
            // other sources fall back to DateTimeConverter.
            if (sourceType.IsAssignableFrom(typeof(DateTime)))
                return true;

            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (typeof(DonneeDate).IsAssignableFrom(value.GetType()) && destinationType == typeof(DateTime))
                return ((DonneeDate)value).Valeur;

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }


    internal class Base_2380DateConverter : DonneeDateConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Null stays null; strings are parsed by Convert.ToDateTime with the current culture,
            // and the resulting DateTime is wrapped through the implicit operator.
            if (value != null)
                return (Base_2380Date)Convert.ToDateTime(value);
            else
                return null;
        }
    }

}
