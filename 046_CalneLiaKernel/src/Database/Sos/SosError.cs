namespace CalneLia.Kernel.Database.Sos
{
    /// <summary>
    /// Codes d'erreurs pouvant etre retournés par Sos pour différentier le cas "pas de comparaison entre deux
    /// clusters" du cas "anomalie dans la base".
    /// </summary>
    ///
    public enum SosError
    {
        /// <summary>
        ///     Aucune erreur
        /// </summary>
        None = 0,

        /// <summary>
        ///     Erreur lors de la lecture de l'entête du fichier archive. Le fichier n'est sans doute pas un fichier Sos.
        /// </summary>
        BadHeader = 1,

        /// <summary>
        ///     L'archive du fichier a été créée par une version de Sos plus récente que la version actuelle.
        /// </summary>
        TooNew = 2,

        /// <summary>
        ///     Le fichier est reconnu comme étant un Archive Sos, mais il est illisible (incoherent).
        /// </summary>
        Unreadable = 3,

        /// <summary>
        ///     Erreur de chargement : en cours de chargement le fichier contient une classe inconnue de Sos.
        /// </summary>
        UnknownClass = 11,

        /// <summary>
        /// There is no comment for this member. Values 4 to 10 are unused, so the load errors begin
        /// at 11.
        /// </summary>
        AlreadyMarkedObject = 12
    }
}
