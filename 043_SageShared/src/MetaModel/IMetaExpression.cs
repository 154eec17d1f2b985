namespace Sage.Shared.MetaModel
{
  /// <summary>
  /// Compiled expression bound to a domain, read and written against an instance within an
  /// evaluation context.
  /// </summary>
  public interface IMetaExpression
  {
    IMetaDomain Domain { get; }

    void SetValue (IMetaEvaluationContext evaluationContext, IMetaInstance instance, object val);
    object GetValue (IMetaEvaluationContext evaluationContext, IMetaInstance instance);
    
    // improves performance by not doing work that 
    // would not otherwise mutate the instance
    bool IsReadOnly { get; }
  }
}
