/*
 * Connects a localisation-switching view to a LocalisationManager. Each constructor subscribes to
 * the view's load, selection, save and cancel events, so the user's actions drive every call after
 * construction. On load it fills the view's list and shows the manager's current localisation. On
 * selection it looks up the chosen code and hands the result back to the view. On save it applies
 * the view's current localisation and then either closes the view or reports a failure. The
 * displayed localisation lives in the view, and this class keeps no state of its own beyond the
 * view and the manager.
 */
using CalneLia.Kernel.Business.Impl;

namespace CalneLia.Kernel.Core.Gui.SwitchLocalisation
{
    public class SwitchLocalisationPresenter
    {
        private readonly ISwitchableLocalisationForm view;

        private readonly LocalisationManager man;

        public SwitchLocalisationPresenter(ISwitchableLocalisationForm view)
        {
            man = new LocalisationManager();
            this.view = view;
            this.view.Load += (s, e) => LoadData();
            this.view.LocalisationSelected += ShowLocalisation;
            this.view.SaveClicked += SaveData;
            this.view.CancelClicked += Cancel;
        }

        /// <summary>
        /// This overload takes the manager from the caller instead of creating one; the event
        /// wiring is the same as in the first constructor.
        /// </summary>
        public SwitchLocalisationPresenter(ISwitchableLocalisationForm view, LocalisationManager man)
        {
            this.man = man;
            this.view = view;
            this.view.Load += (s, e) => LoadData();
            this.view.LocalisationSelected += ShowLocalisation;
            this.view.SaveClicked += SaveData;
            this.view.CancelClicked += Cancel;
        }

        public void LoadData()
        {
            var localisations = man.GetLocalisations();
            // A null list means localisation cannot be offered, so the user is told and the list
            // is left empty.
            if (localisations == null)
            {
                view.NotifyUserLocalisationNotPossible();
                return;
            }
            view.InitializeLocalisations(localisations);
            // This assignment comes after the list is filled so the view can select the matching
            // code among the items it now holds.
            view.CurrentLocalisation = man.GetCurrentLocalisation();
        }

        public void ShowLocalisation()
        {
            var localisation = view.SelectedLocalisation;
            // SelectedValue is not a string when nothing is selected, so an empty selection is
            // ignored rather than looked up.
            if (!string.IsNullOrEmpty(localisation))
            {
                view.CurrentLocalisation = man.GetLocalisationByCode(localisation);
            }
        }

        public void SaveData()
        {
            try
            {
                // Applying is attempted only when no collaborators are connected; the
                // short-circuit skips ApplyLocalisation otherwise. A refusal and any exception
                // both lead to the same message, and the view stays open.
                if (!man.IsConnectedCollaborators() && man.ApplyLocalisation(view.CurrentLocalisation))
                {
                    view.Close();
                    return;
                }
                view.NotifyUserSaveLocalisationFailed();
            }
            catch
            {
                view.NotifyUserSaveLocalisationFailed();
            }
        }

        public void Cancel()
        {
            view.Close();
        }
    }
}
