namespace Valdera.Winforms.Controls
{
    using System;

    /// <summary>
    /// Internal contract for the library's controls: a design-mode flag, Init and Load methods, an
    /// AfterLoad event, and the owning UbiForm.
    /// </summary>
    internal interface IUbiControl
    {
        /// <summary>
        /// Indicateur de mode de conception.
        /// </summary>
        bool UbiDesignMode { get; }

        /// <summary>
        /// Méthode d'initialisation.
        /// </summary>
        void Init();

        /// <summary>
        /// Event d'après chargement.
        /// </summary>
        event EventHandler AfterLoad;

        /// <summary>
        /// Méthode de chargement.
        /// </summary>
        void Load();

        /// <summary>
        /// Formulaire parent.
        /// </summary>
        UbiForm ParentForm
        {
            // Read-only here, so callers cannot reassign the parent form through this interface.
            get;
        }
    }
}
