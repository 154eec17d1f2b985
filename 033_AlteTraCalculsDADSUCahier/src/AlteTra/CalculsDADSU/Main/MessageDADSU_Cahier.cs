namespace AlteTra.CalculsDADSU.Main
{
    /// <summary>
    /// The values are short codes and may be stored, so do not renumber them.
    /// </summary>
    public enum MessageDADSU_Cahier : short
    {
        /// <summary>
        /// Aucun 
        /// </summary>
        Aucun = 0,
        /// <summary>
        /// Complete 
        /// </summary>
        Complete = 1,
        /// <summary>
        /// TDS 
        /// </summary>
        TDS = 2,
        /// <summary>
        /// HonorairesSeuls 
        /// </summary>
        HonorairesSeuls = 3,
        /// <summary>
        /// IRC 
        /// </summary>
        IRC = 4,
        /// <summary>
        /// IP 
        /// </summary>
        IP = 5,
        /// <summary>
        /// CaissesCongesIntemperiesBTP 
        /// </summary>
        CaissesCongesIntemperiesBTP = 6,
        /// <summary>
        /// MSA 
        /// </summary>
        MSA = 7,
        /// <summary>
        /// AttestationEmployeur 
        /// </summary>
        AttestationEmployeur = 8
    }
}
