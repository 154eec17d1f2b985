namespace CalneLia.Core.Model.Contact
{
    /// <summary>
    /// Collects messages during contact synchronisation. The report is written to FileName.
    /// </summary>
    public interface IContactsMaintenanceReport
    {
        /// <summary>
        /// Nom du fichier à enregistrer pour produire le rapport de synchronisation
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Ajouter un message au rapport de synchronisation
        /// </summary>
        /// <param name="msg"></param>
        void AddMessage(string msg);
    }
}
