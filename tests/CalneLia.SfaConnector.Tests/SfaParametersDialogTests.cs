/*
 * Builds the parameters dialog with a presenter fed by mocked settings and mocked lists of
 * profiles and folder groups. It checks that the shown dialog's model carries the stored default
 * profile and folder group, and that validating with an empty default profile cancels.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CalneLia.Core.Services;
using CalneLia.SfaConnector.Forms;
using CalneLia.SfaConnector.Validators;
using Moq;
using Xunit;

namespace CalneLia.SfaConnector.Tests
{
    public class SfaParametersDialogTests
    {
        [Fact]
        public void The_parameters_dialog_shows_the_stored_defaults_and_refuses_an_empty_default_profile()
        {
            var settings = Mock.Of<ISfaSettingsService>(s => s.GetDefaultUserProfile() == "Manager" && s.GetDefaultFolderGroup() == "Clients");
            var coala = Mock.Of<ICoalaService>(c => c.GetProfiles() == new List<string> { "Collaborateur", "Manager" }
                                                    && c.GetFolderGroups(true) == new List<string> { "Clients" });
            using (var dialog = new SfaParametersDialog())
            {
                // The presenter is not kept in a variable; the test relies on it wiring itself to
                // the dialog it is given.
                new SfaParametersPresenter(dialog, settings, coala, new SfaParametersValidator(), Mock.Of<ISageControlOwnerResolver>());
                dialog.Show();

                Assert.Equal("Manager", dialog.GetModel().UserCreation.DefaultProfile);
                Assert.Equal("Clients", dialog.GetModel().FolderCreation.DefaultFolderGroup);

                // The presenter answers the dialog's validation of the profile field: an empty default profile is refused.
                var refusals = new List<bool>();
                dialog.ValidateForm += (s, e) => refusals.Add(e.Cancel);
                dialog.GetModel().UserCreation.DefaultProfile = string.Empty;
                // ValidateChildren raises the validation, the handler records each Cancel value,
                // and true at index 0 means the first validation refused the empty profile.
                dialog.ValidateChildren();

                Assert.True(refusals[0]);
            }
        }
    }
}
