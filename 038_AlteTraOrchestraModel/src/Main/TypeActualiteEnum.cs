namespace AlteTra.Orchestra.Model.Exploitation
{
  /// <summary>
  /// News kind domain registered by the world; no code names a member yet.
  /// </summary>
  public enum TypeActualiteEnum
  {
  }
}
