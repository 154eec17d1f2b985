using CalneLia.Core.Model.CloudConnector;
using CalneLia.MireVan.Services.Models.Archiving;

namespace CalneLia.MireVan.Services.Models.CompanyActivation
{
    /// <summary>
    /// ligne applications 
    /// </summary>
    public class ApplicationActivation
    {
        /// <summary>
        /// affecter le nom de la collone tres important pour la recuperation de la valeur cochée pour chaque ligne
        /// </summary>
        public string DataPropertyName { get; }

        public IApplication Application { get; }

        public ApplicationActivation(IApplication application, int order)
        {
            Application = application;

            ArchivLibrary lArchivLibrary = new ArchivLibrary();

            // The column name is made of the alphanumeric characters of the application name
            // followed by the order number, so the order keeps columns apart when two names reduce
            // to the same text.
            DataPropertyName = $"{lArchivLibrary.GetAlphaNumericCharacters(application.Name)}{order}";
        }
    }
}
