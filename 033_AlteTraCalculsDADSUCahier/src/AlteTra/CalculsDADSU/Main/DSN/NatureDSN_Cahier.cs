namespace AlteTra.CalculsDADSU.Main.DSN
{
    /// <summary>
    /// Nature de la déclaration pour la norme DSN (Déclaration Sociale Nominative)
    /// </summary>
    public enum NatureDSN_Cahier : short
    {
        /// <summary>
        /// Zero is the default when no nature is set.
        /// </summary>
        Aucun = 0,
        DSNMensuelle = 1,
        FinContrat = 2,
        Chomage = 3,
        ArretTravail = 4,
        RepriseSuiteArretTravail = 5,
        RepriseHistorique = 6,
        FinContratUnique = 7,
        SignalAmorcage = 8,
        Mensuelle = DSNMensuelle,
        All = Aucun,
    }
}
