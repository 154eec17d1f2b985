/*
 * Mediates between the parameters view and the stored SFA settings. On load it fills the profile
 * and folder-group lists from the Coala service, then sets a model holding the current defaults.
 * The view's validation requests run the injected FluentValidation validator and push the result
 * back to the view. OpenSfaParameters shows the dialog and, only on OK, writes both defaults back
 * to settings.
 */
using FluentValidation;
using CalneLia.Core.Services;
using CalneLia.Kernel.Core.Gui;
using CalneLia.SfaConnector.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalneLia.SfaConnector.Forms
{
    public class SfaParametersPresenter : AbstractPresenter<ISfaParametersView, SfaParametersPresenter>, ISfaParametersPresenter
    {
        private readonly ISfaSettingsService sfaSettingsService;
        private readonly ICoalaService coalaService;
        private readonly IValidator<SfaParameters> sfaParametersValidator;
        private readonly ISageControlOwnerResolver ownerResolver;

        public SfaParametersPresenter(ISfaParametersView view, ISfaSettingsService sfaSettingsService, ICoalaService coalaService, IValidator<SfaParameters> sfaParametersValidator, ISageControlOwnerResolver ownerResolver)
        {
            View = view;
            View.Load += OnLoad;
            // A failed validation sets Cancel, which keeps focus in the combo and makes the
            // dialog's OK handler keep the dialog open.
            View.ValidateForm += (s, cea) => cea.Cancel = !ValidateForm();
            this.sfaSettingsService = sfaSettingsService;
            this.coalaService = coalaService;
            this.sfaParametersValidator = sfaParametersValidator;
            this.ownerResolver = ownerResolver;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // The lists are set before the model because setting a combo's data source clears its
            // bindings.
            View.SetProfilesList(GetProfilesList());
            View.SetFolderGroupsList(GetFolderGroupsList());

            var model = new SfaParameters
            {
                UserCreation = new UserCreationInfo
                {
                    DefaultProfile = sfaSettingsService.GetDefaultUserProfile()
                },
                FolderCreation = new FolderCreationInfo 
                {
                    DefaultFolderGroup = sfaSettingsService.GetDefaultFolderGroup()
                }
            };

            View.SetModel(model);
        }

        private List<string> GetProfilesList()
        {
            var profiles = coalaService.GetProfiles();
            // An empty first entry is offered ahead of the profiles; the list returned by
            // GetProfiles is modified in place.
            profiles.Insert(0, string.Empty);
            return profiles;
        }

        private List<string> GetFolderGroupsList()
        {
            return coalaService.GetFolderGroups(excludeInactiveFolderGroup: true);
        }

        private bool ValidateForm()
        {
            var model = View.GetModel();
            var result = sfaParametersValidator.Validate(model);
            var isValid = result.IsValid;
            // The view gets the whole result, valid or not, so error icons from an earlier attempt
            // are cleared once the form becomes valid.
            View.SetValidationResult(result);
            return isValid;
        }

        public SfaParameters OpenSfaParameters()
        {
            // On cancel nothing is saved and null is returned.
            if (View.ShowDialog(ownerResolver.ResolveOwner()) == DialogResult.OK)
            {
                var model = View.GetModel();
                sfaSettingsService.SetDefaultUserProfile(model.UserCreation.DefaultProfile);
                sfaSettingsService.SetDefaultFolderGroup(model.FolderCreation.DefaultFolderGroup);
                return model;
            }

            return null;
        }
    }
}
