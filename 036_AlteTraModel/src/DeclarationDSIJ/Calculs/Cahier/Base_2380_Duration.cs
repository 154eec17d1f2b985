using System;
using System.Xml.Serialization;


namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Classe de base pour les montants (durées) décimaux assujeties aux règles des dsij.
    /// </summary>
    [Serializable]
    public class DonneeDuree : DonneeDecimal, IXmlSerializable
    {
        /// <summary>
        /// Types de durées possibles
        /// </summary>
        public enum TypeDureeEnum
        {
            Heures,             // On représente ici un 'nombre d'heures' ('n') sur les DSIJ servies, par la valeur 'PTnH'.
            HeuresMinutes,      // On représente ici le 'nombre d'heures' ('h') et le 'nombre de minutes' ('m') par la valeur 'P0YTnHmM' pour les DSIJ servies.
            Mois                // On représente ici le 'nombre de mois' ('n') par la valeur 'PnM'.
        }


        /// <summary>
        /// Set only by the named constructor. The default constructor leaves it at Heures, the
        /// first member, so such an instance writes "PTnH". The value constructor passes a null
        /// name, so its error messages show an empty zone name.
        /// </summary>
        private TypeDureeEnum _typeDuree; // type de l'objet duree


        /// <summary>
        /// Constructeur de durée 
        /// </summary>
        protected DonneeDuree(TypeDureeEnum typeDuree, decimal value) : this(typeDuree, null, null) { Valeur = value; }

        /// <summary>
        /// Constructeur par défaut 
        /// </summary>
        public DonneeDuree() : base() { }


        /// <summary>
        /// Ecriture XML de la donnée
        /// </summary>
        /// <param name="writer"></param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // Listing IXmlSerializable again maps the interface's WriteXml to this method instead
            // of the DonneeDecimal one. A zero duration is therefore written, for example "PT0H",
            // while ReadXml and GetSchema still come from DonneeDecimal. An unset value writes
            // nothing.
            if (ValeurInterne != null)
            {
                // There is no default case, so a type outside the enum writes nothing.
                switch (_typeDuree)
                {
                    case TypeDureeEnum.Heures :
                        writer.WriteValue(_valeurAsHeuresISO8601);
                        break;

                    case TypeDureeEnum.HeuresMinutes:
                        writer.WriteValue(_valeurAsHeuresMinutesISO8601);
                        break;

                    case TypeDureeEnum.Mois:
                        writer.WriteValue(_valeurAsMoisISO8601);
                        break;
                }
            }
        }


        /// <summary>
        /// Propriété privée permetant de retourner la valeur comptée en heures au format ISO 8601
        /// </summary>
        private string _valeurAsHeuresISO8601
        {
            get
            {
                if (ValeurInterne == null)
                {
                    return null;
                }
                else
                {
                    // The fraction is dropped: 7.5 gives "PT7H", and -7.5 gives "-PT7H". Because
                    // Floor is applied after Abs, negative values are truncated toward zero.
                    if (Valeur >= 0)
                        return String.Format("PT{0}H", Decimal.Floor(Valeur));
                    else
                        return String.Format("-PT{0}H", Decimal.Floor(Math.Abs(Valeur)));
                }
            }
        }

        /// <summary>
        /// Propriété privée permetant de retourner la valeur comptée en heures et minutes au format ISO 8601
        /// </summary>
        private string _valeurAsHeuresMinutesISO8601
        {
            get
            {
                if (ValeurInterne == null)
                {
                    return null;
                }
                else
                {
                    // The minutes are always written as 0, and any fraction of an hour is lost:
                    // 7.75 gives "P0YT7H0M".
                    if (Valeur >= 0)
                        return String.Format("P0YT{0}H0M", Decimal.Floor(Valeur));
                    else
                        return String.Format("-P0YT{0}H0M", Decimal.Floor(Math.Abs(Valeur)));
                }
            }
        }

        /// <summary>
        /// Propriété privée permetant de retourner la valeur comptée en mois au format ISO 8601
        /// </summary>
        private string _valeurAsMoisISO8601
        {
            get
            {
                if (ValeurInterne == null)
                {
                    return null;
                }
                else
                {
                    // There is no sign branch here, so Floor rounds down: -2.5 gives "P-3M", and
                    // 2.9 gives "P2M".
                    return String.Format("P{0}M", Decimal.Floor(Valeur));
                }
            }
        }


        /// <summary>
        /// Validation du type de la donnée
        /// </summary>
        /// <returns></returns>
        protected override bool ValidationType()
        {
            // This replaces the DonneeDecimal check, so any NbChiffres or NbDecimales limit on a
            // duration is never applied.
            return true;
        }


        /// <summary>
        /// Constructeur d'instance
        /// </summary>
        /// <param name="nom">nom de la donnée</param>
        /// <param name="testeValeur">délégué pour méthode externe de test de la valeur</param>
        public DonneeDuree(TypeDureeEnum typeDuree, string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) 
        {
            // The kind is fixed at construction and decides which ISO 8601 form WriteXml uses.
            _typeDuree = typeDuree;
        }
    }



    /// <summary>
    /// Shared base of the month, hour and hour-minute durations. It adds no rule of its own.
    /// </summary>
    [Serializable]
    public abstract class Base_2380Duration : DonneeDuree
    {
        protected Base_2380Duration(TypeDureeEnum typeDuree, decimal value) : base(typeDuree, value) { }
        public Base_2380Duration() : base() { }
        public Base_2380Duration(TypeDureeEnum typeDuree, string nom, TesteValeurDelegate testeValeur) : base(typeDuree, nom, testeValeur) { }
    }



    [Serializable]
    public class Base_2380Duration_Mois : Base_2380Duration
    {
        /// <summary>
        /// A month count written as "PnM". It is used by the implicit conversions below.
        /// </summary>
        protected Base_2380Duration_Mois(decimal value) : base(DonneeDuree.TypeDureeEnum.Mois, value) { }

        #region Conversions implicites
        public static implicit operator decimal? (Base_2380Duration_Mois x)
        {
            if (x != null)
                return x.Valeur;
            else
                return null;
        }

        /// <summary>
        /// A null decimal? gives a null reference, so no element value is produced.
        /// </summary>
        public static implicit operator Base_2380Duration_Mois(decimal? y)
        {
            if (y != null)
                return new Base_2380Duration_Mois((decimal)y);
            else
                return null;
        }

        /// <summary>
        /// Throws on a null instance, unlike the nullable conversion above.
        /// </summary>
        public static implicit operator decimal(Base_2380Duration_Mois x)
        {
            if (x != null)
                return x.Valeur;
            else
                throw new Exception("Decimal can't be null");
        }

        public static implicit operator Base_2380Duration_Mois(decimal y)
        {
            return new Base_2380Duration_Mois(y);
        }
        #endregion

        public Base_2380Duration_Mois() : base(DonneeDuree.TypeDureeEnum.Mois, null, null) { }
        public Base_2380Duration_Mois(string nom, TesteValeurDelegate testeValeur) : base(DonneeDuree.TypeDureeEnum.Mois, nom, testeValeur) { }
    }




    [Serializable]
    public class Base_2380Duration_HeuresX : Base_2380Duration
    {
        /// <summary>
        /// An hour count written as "PTnH", with the fraction dropped.
        /// </summary>
        protected Base_2380Duration_HeuresX(decimal value) : base(DonneeDuree.TypeDureeEnum.Heures, value) { }

        #region Conversions implicites
        public static implicit operator decimal? (Base_2380Duration_HeuresX x)
        {
            if (x != null)
                return x.Valeur;
            else
                return null;
        }

        public static implicit operator Base_2380Duration_HeuresX(decimal? y)
        {
            if (y != null)
                return new Base_2380Duration_HeuresX((decimal)y);
            else
                return null;
        }

        public static implicit operator decimal(Base_2380Duration_HeuresX x)
        {
            if (x != null)
                return x.Valeur;
            else
                throw new Exception("Decimal can't be null");
        }

        public static implicit operator Base_2380Duration_HeuresX(decimal y)
        {
            return new Base_2380Duration_HeuresX(y);
        }
        #endregion

        public Base_2380Duration_HeuresX() : base() { }
        public Base_2380Duration_HeuresX(string nom, TesteValeurDelegate testeValeur) : base(DonneeDuree.TypeDureeEnum.Heures, nom, testeValeur) { }
    }



    [Serializable]
    public class Base_2380Duration_HeuresMinutes : Base_2380Duration
    {
        /// <summary>
        /// Written as "P0YTnH0M". Only whole hours survive.
        /// </summary>
        protected Base_2380Duration_HeuresMinutes(decimal value) : base(DonneeDuree.TypeDureeEnum.HeuresMinutes, value) { }

        #region Conversions implicites
        public static implicit operator decimal? (Base_2380Duration_HeuresMinutes x)
        {
            if (x != null)
                return x.Valeur;
            else
                return null;
        }

        public static implicit operator Base_2380Duration_HeuresMinutes(decimal? y)
        {
            // A null decimal? gives a null reference rather than a zero duration.
            if (y != null)
                return new Base_2380Duration_HeuresMinutes((decimal)y);
            else
                return null;
        }

        public static implicit operator decimal(Base_2380Duration_HeuresMinutes x)
        {
            if (x != null)
                return x.Valeur;
            else
                throw new Exception("Decimal can't be null");
        }

        public static implicit operator Base_2380Duration_HeuresMinutes(decimal y)
        {
            return new Base_2380Duration_HeuresMinutes(y);
        }
        #endregion

        public Base_2380Duration_HeuresMinutes() : base(DonneeDuree.TypeDureeEnum.HeuresMinutes, null, null) { }
        public Base_2380Duration_HeuresMinutes(string nom, TesteValeurDelegate testeValeur) : base(DonneeDuree.TypeDureeEnum.HeuresMinutes, nom, testeValeur) { }
    }
}
