using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    #region DSN VOLONTAIRE

    /// <summary>
    /// Véhicule la propriété element qui permet d'afficher des objets IDSNMensuelle dans une liste déroulante et
    /// de renvoyer un libellé lisible par l'utilisateur
    /// </summary>
    internal class DsnDTO
    {
        public DsnDTO(IDSNMensuelle dsn)
        {
            DSN = dsn;
        }
        public IDSNMensuelle DSN { get; }

        /// <summary>
        /// For example, NumeroFraction 2 gives "Fraction 2". DSN must not be null, or reading this
        /// throws.
        /// </summary>
        public string Description => $"Fraction {DSN.NumeroFraction}";
    }
    #endregion
}
