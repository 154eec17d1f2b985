namespace AlteTra.Orchestra.Model.IsisCiel
{
  /// <summary>
  /// Brand domain registered by the world; no code names a member yet.
  /// </summary>
  public enum MarqueEnum
  {
  }
}
