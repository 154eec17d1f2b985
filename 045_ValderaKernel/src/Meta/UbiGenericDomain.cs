/*
 * Narrows the collection factories of the base domain so that a domain for T produces UbiList<T>
 * instances. The override feeds UbiCollection's virtual factory, while the hiding method gives
 * typed results to callers holding a generic-domain reference.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;
using System;

namespace Valdera.Kernel.Meta
{
/// <summary>
/// Base domain class giving better type control for collection methods
/// </summary>
/// <typeparam name="T"></typeparam>
public abstract class UbiGenericDomain<T> : UbiDomain
{
  protected internal UbiGenericDomain(byte typeCode,Type type,string key,bool isNullable) : base(typeCode,type,key,isNullable) {}

  public override UbiCollection NewCollection(object[] contents,UbiExpression[] sortExpressions,int sortBits,object[] restrictingValues,bool readOnly)
  {
    return new UbiList<T>(this,contents,sortExpressions,sortBits,restrictingValues,readOnly);
  }

  /// <summary>
  /// Hides rather than overrides the base method, so it runs only through a
  /// UbiGenericDomain&lt;T&gt; reference; the cast throws if ForDomain returns any other collection
  /// type.
  /// </summary>
  public new UbiList<T> NewCollection()
  {
    return (UbiList<T>)UbiCollection.ForDomain(this, UbiExpression.EmptyArray, 0);
  }
}

}
