using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Wrapper autour d'un entier sur 64 bits.
    /// </summary>
    [Serializable]
    public class DonneeInt64 : Donnee, IXmlSerializable
    {
        #region Implicit conversions + cast

        /// <summary>
        /// Conversion en dur ver le types nullable.
        /// </summary>
        /// <param name="x">Instance wrappee.</param>
        /// <returns>Valeur wrappee.</returns>
        public static implicit operator long? (DonneeInt64 x)
        {
            // A null wrapper becomes a null long? instead of throwing, unlike the conversion to
            // plain long below.
            return x == null ? null : x.Valeur;
        }

        /// <summary>
        /// Conversion en dur du type nullable vers DonneeInt64.
        /// </summary>
        /// <param name="y">Nullable a convertir</param>
        /// <returns>Valeur de retour transformee</returns>
        public static implicit operator DonneeInt64(long? y)
        {
            // A null long? gives a null wrapper, not a wrapper that holds no value.
            if (y.HasValue)
                return new DonneeInt64(y.Value);
            else
                return null;
        }

        /// <summary>
        /// Conversion en dur ver le types de base.
        /// </summary>
        /// <param name="x">Instance wrappee.</param>
        /// <returns>Valeur wrappee.</returns>
        public static implicit operator long (DonneeInt64 x)
        {
            // A plain long cannot stand for a missing value, so a null wrapper throws here.
            if (x == null)
                throw new Exception("Int64 can't be null");
            return x.Valeur;
        }

        /// <summary>
        /// Conversion en dur du type de base vers DonneeInt64.
        /// </summary>
        /// <param name="y">Int64 a convertir</param>
        /// <returns>Valeur de retour transformee</returns>
        public static implicit operator DonneeInt64(long y)
        {
            return new DonneeInt64(y);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur par défaut ; IMPORTANT : utilisé par la sérialisation
        /// </summary>
        public DonneeInt64()
        {
        }

        /// <summary>
        /// Initialise un nouvelle instance de la classe <see cref="DonneeInt64"/>.
        /// </summary>
        /// <param name="value">valeur avec lequel on initialise l'instance</param>
        protected DonneeInt64(long value)
        {
            // Protected so that outside code builds instances through the implicit conversions.
            Valeur = value;
        }

        /// <summary>
        /// Initialise un nouvelle instance de la classe <see cref="DonneeInt64"/> nommee.
        /// </summary>
        /// <param name="nom">nom de la donnee</param>
        /// <param name="testeValeur">delegue de test de la valeur</param>
        public DonneeInt64(string nom, Donnee.TesteValeurDelegate testeValeur)
            : base(nom, testeValeur)
        {
        }
        #endregion

        #region IXmlSerializable Membres

        public XmlSchema GetSchema()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Génère un objet à partir de sa représentation XML.
        /// </summary>
        /// <param name="reader">Le « XmlReader » (lecteur XML) duquel l’objet est désérialisé.</param>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            // The type is only written to XML; deserializing it throws.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Convertit un objet en sa représentation XML.
        /// </summary>
        /// <param name="writer">Le « XmlWriter » (écrivain XML) dans lequel l’objet est sérialisé.</param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // A wrapper with no value writes nothing, which leaves an empty element instead of a
            // zero.
            if (ValeurInterne != null) writer.WriteValue(Valeur);
        }

        #endregion

        /// <summary>
        /// Valeur encapsule.
        /// </summary>
        public long Valeur
        {
            // Throws when no value was ever set, because the null cannot be unboxed to long; check
            // ValeurInterne first.
            get { return (long)ValeurInterne; }
            set { ValeurInterne = value; }
        }

        /// <summary>
        /// Valeur ou représentation de la valeur pour la conversion en string.
        /// </summary>
        public override string ValeurAsString
        {
            get
            {
                // Same as Valeur: throws when the value is unset.
                return Valeur.ToString();
            }
        }

        /// <summary>
        /// Valide le type de donnee.
        /// </summary>
        /// <returns><c>true</c> si la valeur est de se type <c>false</c> sinon.</returns>
        protected override bool ValidationType()
        {
            // Every value is accepted; range checks, if any, come from the test delegate given to
            // the base class.
            return true;
        }

    }
}
