namespace AlteTra.Orchestra.Model.Autorisations
{
  /// <summary>
  /// What a right applies to: a menu, a table, or one column of a table.
  /// </summary>
  public enum DroitEnum
  {
    Menu = 0,
    Table = 1,
    Colonne = 2,
  }
}
