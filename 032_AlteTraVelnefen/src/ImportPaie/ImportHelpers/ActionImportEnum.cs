namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Actions possibles sur un enregistrement importé.
    /// </summary>
    public enum ActionImportEnum
    {
        Ajout = 0,
        Modification = 1,
        Suppression = 2,
        Suite = 3,
        Automatique = 4,
    }
}
