using System;
using System.Xml;
using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Booléen assujetie au règles de la nouvelle DSIJ
    /// </summary>
    [Serializable]
    public class DonneeBooleen : Donnee, IXmlSerializable
    {
        /// <summary>
        /// Constructeur de donnée booléenne
        /// </summary>
        /// <param name="value"></param>
        protected DonneeBooleen(bool value) { this.Valeur = value; }

        #region Conversions implicites
        /// <summary>
        /// Valeur never returns null, so an instance with no value converts to false, not null.
        /// </summary>
        public static implicit operator bool? (DonneeBooleen x)
        {
            if (x != null)
                return x.Valeur;
            else
                return null;
        }

        public static implicit operator DonneeBooleen(bool? y)
        {
            if (y != null)
                return new DonneeBooleen((bool)y);
            else
                return null;
        }


        public static implicit operator bool(DonneeBooleen x)
        {
            if (x != null)
                return x.Valeur;
            else
                throw new Exception("bool can't be null");
        }

        public static implicit operator DonneeBooleen(bool y)
        {
            return new DonneeBooleen(y);
        }

        /// <summary>
        /// Gives "True" or "False" from bool.ToString. This is not the lowercase form written to
        /// XML.
        /// </summary>
        public static implicit operator string(DonneeBooleen x)
        {
            if (x != null)
                return x.ValeurAsString;
            else
                return null;
        }
        #endregion


        /// <summary>
        /// Constructeur par défaut de la classe
        /// </summary>
        public DonneeBooleen() : base() { }


        #region IXmlSerializable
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
            // XmlWriter writes a bool as "true" or "false". An unset value writes nothing, while
            // an explicit false is written.
            if (ValeurInterne != null)
                writer.WriteValue(Valeur);
        }
        #endregion


        /// <summary>
        /// An unset value reads as false. Only ValeurInterne tells unset apart from false.
        /// </summary>
        public bool Valeur { get { return ValeurInterne != null && (bool)ValeurInterne; } set { ValeurInterne = value; } }


        /// <summary>
        /// Retourne la valeur sous forme de chaine
        /// </summary>
        public override string ValeurAsString { get { return Valeur.ToString(); } }


        /// <summary>
        /// Validation du type de la donnée
        /// </summary>
        /// <returns></returns>
        protected override bool ValidationType()
        {
            // There is no type rule. Any bool passes unless a Pattern or the delegate rejects it.
            return true;
        }


        /// <summary>
        /// Constructeur d'instance
        /// </summary>
        /// <param name="nom">nom de la donnée</param>
        /// <param name="testeValeur">délégué pour méthode externe de test de la valeur</param>
        public DonneeBooleen(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
    }
}
