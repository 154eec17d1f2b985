namespace Sage.Shared.MetaModel
{
  /// <summary>
  /// Context in which a compiled expression of the model is evaluated.
  /// </summary>
  public interface IMetaEvaluationContext
  {
  }
}
