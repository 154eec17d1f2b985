/*
 * Runs the foreign-key check on the main manager's cache and returns its string result.
 * `mainManager` must be a PaieMainManagerObject, or the cast yields null and the access fails.
 */
namespace AlteTra.Velnefen.Main
{
  using AlteTra.Model.Main;
  using Valdera.Kernel.Core;

  public static class CoherenceDonnees
  {
    #region methodes
    public static string Corrections(IPaieMainManager mainManager, UbiErrorContainer errorContainer, bool withCreateVitalSubObjects)
    {
      return (mainManager as PaieMainManagerObject).Cache.VerifyForeignKeys(errorContainer, withCreateVitalSubObjects);
    }
    #endregion methodes
  }
}
