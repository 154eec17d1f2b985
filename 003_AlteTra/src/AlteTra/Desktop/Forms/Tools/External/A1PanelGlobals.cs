namespace AlteTra.Desktop.Forms.Tools.External
{
    /// <summary>
    /// Classe gérant les informations d'interface graphique pour l'onglet A1.
    /// </summary>
    class A1PanelGlobals
    {
		/// <summary>
		/// Category name used to group the A1 tab's interface entries.
		/// </summary>
		public const string A1Category = "A1";
    }
}
