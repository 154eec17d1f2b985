namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Contrôle: Générique (Pour les Exceptions sur les contrôles génériques)
    /// </summary>
    public enum ControleGenerique
    {
        /// <summary>
        /// Contrôle Inconnu
        /// </summary>
        CUnknown = 0,
        /// <summary>
        /// Pour les Exceptions sur les contrôles génériques (par rubrique) "SanctionTotal" (Afficher les Incohérences)
        /// </summary>
        CST = 1,
        /// <summary>
        /// Pour les Exceptions sur les contrôles génériques (par rubrique) "SanctionLigne" (Afficher les double en CID)
        /// </summary>
        CSL = 2,
        /// <summary>
        /// Pour les Exceptions sur les contrôles génériques (par rubrique) "ContrôleCheckRubrique"
        /// </summary>
        CCH = 3,
        /// <summary>
        /// Contrôle Générique: Rubriques Exclusives
        /// </summary>
        CRE = 4,
        /// <summary>
        /// Contrôle Générique: Minimum d'occurences / Maximum d'occurences
        /// </summary>
        CME = 5,
        /// <summary>
        /// Contrôle Générique: Affichage des Rubriques en Double (Affecté à l'affichage des comptages)
        /// </summary>
        CID = 6,
        /// <summary>
        /// Contrôle Générique: Affichage des Incohérences
        /// </summary>
        SIG = 7,
        /// <summary>
        /// Contrôle Générique: Minimum d'occurences
        /// </summary>
        SIM = 8,
        UI = 9,
    }
}
