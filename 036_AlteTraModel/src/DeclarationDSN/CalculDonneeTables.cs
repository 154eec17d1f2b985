namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Table des calculs DSN, telle que CalculDSNModel la déclare.
    /// </summary>
    public static class CalculDonneeTables
    {
        public const string DSN_CALCUL_TABLE_NAME = "CalculDSN";
    }
}
