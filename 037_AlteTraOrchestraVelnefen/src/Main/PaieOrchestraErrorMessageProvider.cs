/*
 * Supplies the French message shown when the database meta-model version does not match the
 * application's; both version numbers are received, but the text is fixed.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Velnefen.Autorisations;

namespace AlteTra.Orchestra.Velnefen.Main {
    /// <summary>
    /// Messages d'erreurs de Ubiquis.
    /// </summary>
    public class PaieOrchestraErrorMessageProvider : UbiDetailedMessageProvider {

        protected override string VelnefenMetaModelVersionMismatch(int databaseVelnefenVersion, int applicationVelnefenVersion) =>
          $"Vous ne pouvez pas ouvrir la base Orchestra car elle a été ouverte avec une version plus récente.";
    }
}
