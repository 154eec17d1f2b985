using System;
using System.Collections.Generic;

namespace CalneLia.Kernel.Core.Gui.SwitchLocalisation
{
    /// <summary>
    /// Interface d'affichage du formulaire permettant de basculer d'un environnement à un autre.
    /// </summary>
    public interface ISwitchableLocalisationForm
    {
        /// <summary>
        /// Implemented by the form; the view raises events and the caller handles them.
        /// </summary>
        event EventHandler Load;
        void NotifyUserLocalisationNotPossible();
        void NotifyUserSaveLocalisationFailed();
        void InitializeLocalisations(List<LocalisationInfo> localisations);
        /// <summary>
        /// Holds the localisation the user picked in the list.
        /// </summary>
        string SelectedLocalisation { get; }
        LocalisationInfo CurrentLocalisation { get; set; }
        void Close();

        /// <summary>
        /// Evènement levé quand on clique sur une localisation de la liste.
        /// </summary>
        event Action LocalisationSelected;

        /// <summary>
        /// Evènement levé quand on clique sur le bouton "Sauvegarder".
        /// </summary>
        event Action SaveClicked;

        /// <summary>
        /// Evènement levé quand on clique sur le bouton "Annuler".
        /// </summary>
        event Action CancelClicked;
    }
}
