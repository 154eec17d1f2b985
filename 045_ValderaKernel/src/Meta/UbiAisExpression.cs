/*
 * Exposes a kernel expression through the meta-model expression interface. GetValue and SetValue
 * both unwrap the evaluation context and the instance, open a kernel context for the length of the
 * call, and route the value through the expression's mapped domain: wrapped after reading,
 * unwrapped before writing.
 */
using Sage.Shared.MetaModel;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Meta
{
  internal class UbiAisExpression : IMetaExpression
  {
    private readonly UbiSharedMeta _metaModel;
    private readonly UbiExpression _expression;

    internal UbiAisExpression(UbiSharedMeta metaModel, UbiExpression expression)
    {
      _metaModel = metaModel;
      _expression = expression;
    }

    #region Implementation of IMetaExpression
    public bool IsReadOnly
    {
      get { return !_expression.IsAssignable; }
    }
    public object GetValue(IMetaEvaluationContext evaluationContext, IMetaInstance instance)
    {
      // The context must be a UbiAisEvaluationContext and the instance a UbiAisInstance, or the
      // cast throws; a null instance evaluates the expression with no target object.
      var ctx = ((UbiAisEvaluationContext)evaluationContext).EvaluationContext;
      using (var sbfCtx = SbfContext.FromExpressionContext(ctx))
      {
        var tr = (instance == null) ? null : ((UbiAisInstance)instance).Transactable;
        var val = _expression.GetValue(sbfCtx, tr);
        // The domain is mapped again on each call, and the mapped domain must be a UbiAisDomain
        // for this cast to succeed.
        val = ((UbiAisDomain)(Domain)).WrapValue(val);
        return val;
      }
    }
    public void SetValue(IMetaEvaluationContext evaluationContext, IMetaInstance instance, object val)
    {
      var ctx = ((UbiAisEvaluationContext)evaluationContext).EvaluationContext;
      using (var sbfCtx = SbfContext.FromExpressionContext(ctx))
      {
        var tr = (instance == null) ? null : ((UbiAisInstance)instance).Transactable;
        val = ((UbiAisDomain)Domain).UnwrapValue(val);
        _expression.SetValue(sbfCtx, tr, val);
      }
    }

    public IMetaDomain Domain
    {
      get { return _metaModel.MapDomain(_expression.Domain); }
    }
    #endregion
  }
}
