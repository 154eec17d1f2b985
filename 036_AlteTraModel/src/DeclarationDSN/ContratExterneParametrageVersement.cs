namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Table du paramétrage de versement des contrats externes (ContratExterneParametrageVersementModel).
    /// </summary>
    public static class ContratExterneParametrageVersement
    {
        public const string TABLE_NAME = "ContratExterneParametrageVersement";
    }
}
