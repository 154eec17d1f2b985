namespace AlteTra.Model.Main
{
    using System;

    /// <summary>
    /// Mode de sérialisation d'une classe métier.
    /// </summary>
    public enum SerializationTypeEnum
    {
        /// <summary>Reprend le mode de la classe parente.</summary>
        Inherit,
        /// <summary>La classe est sérialisée.</summary>
        Serialized,
        /// <summary>La classe n'est pas sérialisée.</summary>
        NotSerialized
    }

    /// <summary>
    /// Description d'une classe métier : table, libellés et mode de sérialisation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false)]
    public sealed class UbiClassInfoAttribute : Attribute
    {
        /// <summary>
        /// Les deux premiers indicateurs sont gardés tels que les déclarations les donnent.
        /// </summary>
        public UbiClassInfoAttribute(bool indicateur1, bool indicateur2, SerializationTypeEnum serialisation)
        {
            this.Indicateur1 = indicateur1;
            this.Indicateur2 = indicateur2;
            this.Serialisation = serialisation;
        }

        public bool Indicateur1 { get; }

        public bool Indicateur2 { get; }

        public SerializationTypeEnum Serialisation { get; }

        public string NomLibelle { get; set; }

        public string NomLibellePluriel { get; set; }

        public string NomTable { get; set; }

        public string ShortNom { get; set; }
    }

    /// <summary>
    /// Nom court (gabarit) de la classe métier.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false)]
    public sealed class UbiClassMakoAttribute : Attribute
    {
        public UbiClassMakoAttribute(string nom)
        {
            this.Nom = nom;
        }

        public string Nom { get; }
    }

    /// <summary>
    /// Indique si la valeur de la propriété est unique.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class UniqueAttribute : Attribute
    {
        public UniqueAttribute(bool unique)
        {
            this.Unique = unique;
        }

        public bool Unique { get; }
    }

    /// <summary>
    /// Indique si la propriété est sérialisée.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class SerializableMemberAttribute : Attribute
    {
        public SerializableMemberAttribute(bool serialisable)
        {
            this.Serialisable = serialisable;
        }

        public bool Serialisable { get; }
    }

    /// <summary>
    /// Liste d'objets possédés par l'objet (supprimés avec lui).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class CompositionAttribute : Attribute
    {
        public CompositionAttribute(Type typeElement) : this(typeElement, false)
        {
        }

        public CompositionAttribute(Type typeElement, bool saisie)
        {
            this.TypeElement = typeElement;
            this.Saisie = saisie;
        }

        public Type TypeElement { get; }

        public bool Saisie { get; }
    }

    /// <summary>
    /// Liste d'objets liés par une table d'association.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AggregationAttribute : Attribute
    {
        public AggregationAttribute(Type typeElement, Type typeAssociation)
        {
            this.TypeElement = typeElement;
            this.TypeAssociation = typeAssociation;
        }

        public Type TypeElement { get; }

        public Type TypeAssociation { get; }
    }

    /// <summary>
    /// Liste d'objets liés mais non possédés par l'objet.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AssociationAttribute : Attribute
    {
        public AssociationAttribute(Type typeElement)
        {
            this.TypeElement = typeElement;
        }

        public Type TypeElement { get; }
    }
}
