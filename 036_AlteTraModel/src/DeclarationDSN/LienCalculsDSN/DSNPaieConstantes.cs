namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Numéros des groupes de la norme DSN que le moteur traite à part.
    /// </summary>
    public static class DSNPaieConstantes
    {
        /// <summary>Envoi.</summary>
        public const string S10_G00_00 = "S10.G00.00";
        /// <summary>Déclaration.</summary>
        public const string S20_G00_05 = "S20.G00.05";
        /// <summary>Etablissement.</summary>
        public const string S21_G00_11 = "S21.G00.11";
        /// <summary>Individu.</summary>
        public const string S21_G00_30 = "S21.G00.30";
        /// <summary>Contrat de travail.</summary>
        public const string S21_G00_40 = "S21.G00.40";
        /// <summary>Autre suspension de l'exécution du contrat.</summary>
        public const string S21_G00_65 = "S21.G00.65";
        /// <summary>Total de l'envoi.</summary>
        public const string S90_G00_90 = "S90.G00.90";
    }
}
