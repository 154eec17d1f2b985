namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// Interface de l'import des infos libres, issus du concret des données externes associées aux salariés.
    /// </summary>
    public interface ISalarieDonneeExterneImport : AlteTra.Model.ImportPaie.IDonneeImport, AlteTra.Model.Main.IPaieTransactable
    {
        /// <summary>
        /// Nom de la donnée externe.
        /// </summary>
        string Nom
        {
            // The name picks the extra field; one employee can have several rows, one per name.
            get;
            set;
        }

        /// <summary>
        /// Matricule du salarié.
        /// </summary>
        string CodeSalarie
        {
            // Employee code, matched against the Code of an imported employee.
            get;
            set;
        }

        /// <summary>
        /// Valeur de la donnée externe.
        /// </summary>
        string Valeur
        {
            // Stored as a string whatever the field holds.
            get;
            set;
        }
    }
}
