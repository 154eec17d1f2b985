using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace CalneLia.MireVan.Services.Models.Archiving
{
    /// <summary>
    /// Helpers shared by the archiving and activation screens.
    /// </summary>
    public class ArchivLibrary
    {
        /// <summary>
        /// The letters and digits of a text, in order; null gives an empty string.
        /// </summary>
        public string GetAlphaNumericCharacters(string text)
        {
            return new string((text ?? string.Empty).Where(char.IsLetterOrDigit).ToArray());
        }

        /// <summary>
        /// Opens a document with the program the system associates with it.
        /// </summary>
        public void OpenDocument(string path)
        {
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }

        /// <summary>
        /// True when the application (first key) is activated for the company (second key) in the map
        /// of activated applications per company.
        /// </summary>
        public bool IsApplicationActivatedOneCompany(Dictionary<Guid, Dictionary<Guid, Guid>> applicationsCompanies, Guid applicationId, Guid idEtablissement)
        {
            return applicationsCompanies != null
                   && applicationsCompanies.TryGetValue(applicationId, out var companies)
                   && companies != null
                   && companies.ContainsKey(idEtablissement);
        }
    }
}
