/*
 * The client software's editor, brand, name and version, used when building the default
 * authentication token.
 */
namespace AlteTra.Service.ControlDsn.Data
{
    public class InfoLogiciel
    {
        public string NomEditeurPaie { get; set; }

        public string MarqueLogicielPaie { get; set; }

        public string NomLogicielPaie { get; set; }

        public string VersionLogicielPaie { get; set; }
    }
}
