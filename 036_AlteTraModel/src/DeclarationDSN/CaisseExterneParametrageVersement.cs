namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Table du paramétrage de versement des caisses externes (CaisseExterneParametrageVersementModel).
    /// </summary>
    public static class CaisseExterneParametrageVersement
    {
        public const string TABLE_NAME = "CaisseExterneParametrageVersement";
    }
}
