namespace AlteTra.Model.Dossier
{
    /// <summary>
    /// Noms des propriétés de l'établissement (IEtablissement) repris par les exports.
    /// </summary>
    public static class EtablissementProperties
    {
        public const string CODE_ETABLISSEMENT_PROPERTY_NAME = "Code";
    }
}
