using System.Windows.Forms;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Core;
using Valdera.Winforms.Controls.Validators;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Gestion des messages d'erreur dans des fenêtres "pop-up" propres à Paie
    /// </summary>
    internal static class PaieValidationSummaryHelper
    {
        /// <summary>
        /// Déclenche l'affichage de la plainte des problèmes recensés sur screen.ValidationSummary.
        /// </summary>
        /// <param name="errorContainer">Conteneur d'erreurs à afficher.</param>
        /// <param name="message">Message à afficher. Null = Message par défaut zone législative.</param>
        /// <param name="parent">Fenêtre Owner de la boîte de dialogue (Screen)</param>
        internal static void ShowErrors(
            Form parent,
            UbiErrorContainer errorContainer,
            string message)
        {
            // This is set on the shared UbiValidationSummary instance, so it stays in force for
            // every summary shown after this call.
            UbiValidationSummary.Instance.GetObjectLabel = PaieErrorMessageProvider.GetPaieObjectLabel;
            UbiValidationSummary.ShowErrors(parent, message, errorContainer);
        }
    }
}
