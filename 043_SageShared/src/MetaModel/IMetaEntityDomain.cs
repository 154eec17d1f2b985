/*
 * Contract for an entity domain: its properties, identity properties and derived domains, and
 * operations on its instances, which are addressed throughout by string identity values.
 */
namespace Sage.Shared.MetaModel
{
  using System.Collections;

  public interface IMetaEntityDomain : IMetaDomain
  {
    ICollection Properties { get; }
    ICollection IdentityProperties { get; }

    bool IsAbstract { get; }
    ICollection DerivedEntityDomains { get; }

    IMetaModel Model { get; }

    /// <summary>
    /// Contexts from these two factories are passed to CompileExpression and to expression
    /// evaluation.
    /// </summary>
    IMetaCompilationContext CreateCompilationContext ();
    IMetaEvaluationContext CreateEvaluationContext ();

    IMetaInstance GetInstance (string identityValue);
    bool InstanceExists (string identityValue);

    IMetaExpression CompileExpression (IMetaCompilationContext compilationContext, string str);

    IMetaTransaction CreateTransaction ();

    void DeleteIdentity (string identityValue);

    /// <summary>
    /// Enumerates identities using filter, sort and distinct expressions. The next overload pages
    /// from a start key up to a maximum count, and GetAllIdentities applies no restriction.
    /// </summary>
    IMetaIdentityEnumerator GetIdentities (string suchThat, string sortedBy, string distinctOn, bool interactive);
    IMetaIdentityEnumerator GetIdentities (string startKey, int max);
    IMetaIdentityEnumerator GetAllIdentities ();

    object GetPropertyValue (IMetaInstance instance, IMetaProperty property);
    void SetPropertyValue (IMetaInstance instance, IMetaProperty property, object val);

    IMetaProperty LookupProperty (string name);
    
    // true iff the instance is orchestrated by this entity domain
    bool AcceptsInstance (IMetaInstance instance);

    int InstanceCount { get; }

    string GetIdentityDescription (string identityValue);
 }
}
