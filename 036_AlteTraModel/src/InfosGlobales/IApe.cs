using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Code NAF ou NAS de l'établissement principal.
    /// @stereotype { entity, guidrule, standard, query, propertiesdescription }
    /// @key { PK_APE, CONST, InstanceId }
    /// @key { SK_APE, CONST, Code}
    /// @property { Identifiant_fiche, Hidden, guid, id_fiche, required }
    /// @property { Code, string(5), required, sagevista }
    /// @property { Libelle, string(500), required, sagevista }
    /// </summary>
    public interface IApe : IPaieTransactable
    {
        #region Properties
        /// <summary>
        /// Code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Libellé.
        /// </summary>
        string Libelle { get; set; }
        #endregion Properties
    }
}
