/*
 * Stands in for a domain that is known only by name, so references can be built before the target
 * domain exists. ResolveThunk later finds the target either through the world it was given or,
 * without a world, through the global registry. Every value and SQL operation throws, so callers
 * must resolve the thunk before using it.
 */
using System;

using Valdera.Kernel.Xml;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Meta
{
  [Serializable]
public sealed class UbiDomainThunk : UbiDomain
{
  private readonly UbiBaseWorld _world;
  private readonly string _name;

  public UbiDomainThunk(string name) : this(null,name)
  {
  }

  /// <summary>
  /// The explicit key is the thunk class name plus "/" and the target name, with no "?" even though
  /// the domain is marked nullable.
  /// </summary>
  public UbiDomainThunk(UbiBaseWorld world, string name) : base(2,typeof(UbiDomainThunk),typeof(UbiDomainThunk).FullName + "/" + name,true)
  {
    _world = world;
    _name = name;
  }

  public override bool IsRegistrable()
  {
    // Called from the base constructor before _world and _name are set; returning a constant keeps
    // that safe and keeps thunks out of the shared registry.
    return false; // registration is irrelevant
  }

  public override UbiDomain ResolveThunk()
  {
    // Without a world the global registry is searched, which returns null for an unknown name
    // instead of throwing.
    if(_world == null)
      return Lookup(_name);
    return _world.FindDomain(_name);
  }

  private static UbiException InvalidThunkCall()
  {
    return new UbiException("invalid thunk call");
  }

  public override string GetSqlTypeString(SbfSqlDialect dialect)
  {
    throw InvalidThunkCall();
  }

  public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
  {
    throw InvalidThunkCall();
  }

  public override object ParseValue(string val)
  {
    throw InvalidThunkCall();
  }

  public override int CompareValues(object val1, object val2)
  {
    throw InvalidThunkCall();
  }

  public override object ConvertValue(object val)
  {
    throw InvalidThunkCall();
  }
}

}
