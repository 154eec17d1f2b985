namespace Valdera.Kernel.Meta
{
  using System;

  /// <summary>
  /// Table d'une entité du plan de paie et le mappeur qui la lit.
  /// </summary>
  [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false)]
  public sealed class EntitesAttribute : Attribute
  {
    public string Table { get; set; }

    public Type MappeurType { get; set; }
  }

  /// <summary>
  /// Donnée stockée d'une entité : colonne, taille, nullabilité, valeur par défaut et écart
  /// d'historisation.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class DonneesAttribute : Attribute
  {
    public DonneesAttribute()
    {
    }

    public DonneesAttribute(string column)
    {
      this.Column = column;
    }

    /// <summary>
    /// Nom de la colonne quand il diffère du nom de la propriété.
    /// </summary>
    public string Column { get; set; }

    public int Size { get; set; }

    public bool Nullable { get; set; }

    public object DefaultValue { get; set; }

    public int DeltaValue { get; set; }

    public bool DeltaForced { get; set; }
  }

  /// <summary>
  /// Nom SQL de la colonne d'une propriété.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class SqlFieldNameAttribute : Attribute
  {
    public SqlFieldNameAttribute(string name)
    {
      this.Name = name;
    }

    public string Name { get; }
  }

  /// <summary>
  /// Traduction d'une liste liée ; Addition : les éléments s'ajoutent à la liste traduite.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class TraductionAttribute : Attribute
  {
    public bool Addition { get; set; }
  }

  /// <summary>
  /// Propriété ignorée par le mappage.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
  public sealed class UbiIgnoreAttribute : Attribute
  {
  }

  /// <summary>
  /// Propriété écrite à la création seulement.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class CreateOnlyAttribute : Attribute
  {
  }

  /// <summary>
  /// Cardinalité d'une relation entre entités.
  /// </summary>
  public enum EnumCardinalite
  {
    UnUn,
    UnN,
    NN
  }

  /// <summary>
  /// Relation d'une propriété vers une autre entité.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class RelationAttribute : Attribute
  {
    public EnumCardinalite Cardinalite { get; set; }

    public Type RelationInterface { get; set; }

    /// <summary>
    /// Propriété de l'entité liée qui porte la relation inverse.
    /// </summary>
    public string RelationProperty { get; set; }

    public bool Implemented { get; set; }
  }
}
