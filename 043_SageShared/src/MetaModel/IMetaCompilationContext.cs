namespace Sage.Shared.MetaModel
{
  /// <summary>
  /// Context in which an expression of the model is compiled.
  /// </summary>
  public interface IMetaCompilationContext
  {
  }
}
