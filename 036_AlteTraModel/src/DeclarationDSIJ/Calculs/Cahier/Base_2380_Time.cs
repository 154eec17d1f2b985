using System;
using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// The value is a nullable DateTime, and unset means null. Only writing is supported.
    /// </summary>
    [Serializable]
    public class DonneeTime : Donnee, IXmlSerializable
    {
        /// <summary>
        /// Constructeur par défaut 
        /// </summary>
        public DonneeTime()
            : base()
        { }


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
            // The boxed DateTime is written in XML date-time form, so the date part goes out too.
            // The culture-dependent ValeurAsString is not used here.
            if (ValeurInterne != null)
                writer.WriteValue(Valeur);
        }


        /// <summary>
        /// Valeur de la donnée Time
        /// </summary>
        public DateTime? Valeur { get { return (DateTime?)ValeurInterne; } set { ValeurInterne = value; } }

        /// <summary>
        /// Retourne la valeur sous forme de chaine
        /// </summary>
        public override string ValeurAsString { get { return Valeur == null ? null : Valeur.Value.ToShortTimeString(); } }


        /// <summary>
        /// Validation du type de la donnée
        /// </summary>
        /// <returns></returns>
        protected override bool ValidationType()
        {
            // There is no type check. Only a Pattern or the external test can reject a time.
            return true;
        }


        /// <summary>
        /// Constructeur d'instance
        /// </summary>
        /// <param name="nom">nom de la donnée</param>
        /// <param name="testeValeur">délégué pour méthode externe de test de la valeur</param>
        public DonneeTime(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
    }


    /// <summary>
    /// Adds no rule to DonneeTime. Limits come only from the delegate passed in.
    /// </summary>
    [Serializable]
    public class Base_2380Time : DonneeTime
    {
        public Base_2380Time() : base() { }
        public Base_2380Time(string nom, TesteValeurDelegate testeValeur) : base(nom, testeValeur) { }
    }
}
