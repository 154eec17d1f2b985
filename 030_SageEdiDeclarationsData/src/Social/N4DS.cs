using Newtonsoft.Json;
using Sage.Edi.Declarations.Data.Common;

namespace Sage.Edi.Declarations.Data.Social
{
    /// <summary>
    /// Mode de la déclaration
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Mode : byte
    {
        /// <summary>
        /// Test
        /// </summary>
        Test = 1,

        /// <summary>
        /// Reels
        /// </summary>
        Reel = 2
    }

    /// <summary>
    /// Classe métier dfinissant une déclaration DSN
    /// </summary>
    public abstract class N4DS : Declaration
    {
        /// <summary>
        /// Période de déclaration
        /// </summary>
        public Periode PeriodeDeclaration { get; set; }

        /// <summary>
        /// Version de la déclaration
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Mode de la déclaration
        /// </summary>
        public Mode Mode { get; set; }

        /// <summary>
        /// Type de la déclaration
        /// </summary>
        public string TypeN4DS { get; set; }
    }
}
