using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Jours fériés légaux applicables à la collectivité.
    /// @stereotype { entity, guidrule, standard, query, propertiesdescription }
    /// @key { PK_Jour_Ferie, CONST, InstanceId }
    /// @key { SK_Jour_Ferie, CONST, Jour }
    /// @property { Identifiant_fiche, Hidden, guid, id_fiche, required }
    /// @property { Libelle, string(50), required }
    /// @property { Jour, date }
    /// @property { Fixe, bool }
    /// </summary>
    public interface IJourFerie : IPaieTransactable
    {
        #region Properties
        /// <summary>
        /// Libellé.
        /// </summary>
        string Libelle { get; set; }
        /// <summary>
        /// Jour.
        /// </summary>
        UbiDate Jour { get; set; }
        /// <summary>
        /// Indique si le jour férié est fixe ou religieux.
        /// </summary>
        bool Fixe { get; set; }
        #endregion Properties
    }
}
