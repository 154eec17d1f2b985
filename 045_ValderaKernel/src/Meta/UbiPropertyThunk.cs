/*
 * Refers to a property by domain and name without resolving either up front. Each read of Domain
 * resolves the domain thunk again, and a collection domain is replaced by its element domain, so
 * Property finds the name on the element type.
 */
namespace Valdera.Kernel.Meta {
  using System;
  using System.Diagnostics;
  using Kernel.Collections;

  [Serializable]
  [DebuggerDisplay("PropertyThunk {_domainOrThunk}/{_propertyName}")]
  public sealed class UbiPropertyThunk {
    private readonly UbiDomain _domainOrThunk;
    private readonly String _propertyName;

    public UbiPropertyThunk(UbiBaseWorld world, string domainName, string propertyName)
      : this(new UbiDomainThunk(world, domainName), propertyName) { }

    public UbiPropertyThunk(UbiDomain domainOrThunk, String propertyName) {
      _domainOrThunk = domainOrThunk;
      _propertyName = propertyName;
    }

    public UbiDomain Domain {
      get {
        UbiDomain domain = _domainOrThunk.ResolveThunk();
        if (domain is UbiCollection.Domain) {
          domain = ((UbiCollection.Domain)domain).ElementDomain;
        }

        return domain;
      }
    }

    public UbiProperty Property {
      get { return Domain.FindPropertyByName(_propertyName); }
    }
  }
}
