/*
 * Boolean DSIJ field that converts implicitly to and from bool and bool?, with each new value
 * going through the DonneeBooleen constructor.
 */
using System;
using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Serializable]
    public class Base_7364Boolean : DonneeBooleen
    {
        protected Base_7364Boolean(bool value) : base(value) { }

        #region Conversions implicites
        public static implicit operator bool? (Base_7364Boolean x)
        {
            if (x != null)
                return x.Valeur;
            else
                return null;
        }

        public static implicit operator Base_7364Boolean(bool? y)
        {
            if (y != null)
                return new Base_7364Boolean((bool)y);
            else
                return null;
        }


        public static implicit operator bool(Base_7364Boolean x)
        {
            // A null wrapper cannot become a bool, so this throws; an instance whose value was
            // never set gives false, because DonneeBooleen.Valeur treats a missing value as false.
            if (x != null)
                return x.Valeur;
            else
                throw new Exception("bool can't be null");
        }

        public static implicit operator Base_7364Boolean(bool y)
        {
            return new Base_7364Boolean(y);
        }
        #endregion

        public Base_7364Boolean() : base() { }
        public Base_7364Boolean(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
    }
}
