using System;

namespace Valdera.Kernel.Meta
{
  /// <summary>
  /// How a persistent class takes part in transactions.
  /// </summary>
  public enum TransactionLevel
  {
    NotAllowed = 0,
    Allowed = 1,
    Required = 2
  }

  /// <summary>
  /// Marks a model interface whose instances are stored in the central store.
  /// </summary>
  [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false)]
  public sealed class UbiPersistenceAttribute : Attribute
  {
  }

  /// <summary>
  /// Marks a model interface as transactable, with its table name, its transaction level and its flags.
  /// </summary>
  [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false)]
  public sealed class UbiTransactableAttribute : Attribute
  {
    public UbiTransactableAttribute(TransactionLevel level, params bool[] flags) : this("", level, flags) { }

    public UbiTransactableAttribute(string name, TransactionLevel level, params bool[] flags)
    {
      Name = name;
      Level = level;
      Flags = flags;
    }

    public string Name { get; private set; }
    public TransactionLevel Level { get; private set; }
    public bool[] Flags { get; private set; }
  }
}
