/*
 * Drives the Wizard control through its page sequence. Pages are added between BeginInit and
 * EndInit, and the wizard is shown before navigation, so its buttons and title exist when
 * NextPage, PreviousPage or the Next button move the selection. The tests check page order and
 * that a ValidatePage handler setting Cancel stops Next. They also check the layout and French
 * captions of the five buttons, and that the welcome control, the thanks control and the grid
 * popup host can be shown on a form.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.Gui.Widgets.Wizard;
using Xunit;

namespace CalneLia.Kernel.Core.Gui.Tests
{
    public class WizardTests
    {
        [Fact]
        public void NextAndBackStepThroughThePagesInOrder()
        {
            using (var wizard = new Wizard())
            {
                var first = new WizardPage { Title = "Dossier" };
                var second = new WizardPage { Title = "Options" };
                var last = new WizardPage { Title = "Fin", FinishVisible = true, FinishEnabled = true };
                wizard.BeginInit();
                wizard.AddPage(first);
                wizard.AddPage(second);
                wizard.AddPage(last);
                wizard.EndInit();

                wizard.Show();

                Assert.Same(first, wizard.SelectedPage);
                wizard.NextPage();
                Assert.Same(second, wizard.SelectedPage);
                // TitleLabel shows the selected page's Title, so it changes with each step.
                Assert.Equal("Options", wizard.TitleLabel.Text);
                wizard.NextPage();
                Assert.Same(last, wizard.SelectedPage);
                // FinishVisible on the last page makes the shared Finish button visible once that
                // page is selected.
                Assert.True(wizard.WizardFinishButton.Visible);
                wizard.PreviousPage();
                Assert.Same(second, wizard.SelectedPage);
            }
        }

        [Fact]
        public void APageThatFailsValidationKeepsTheWizardOnIt()
        {
            using (var wizard = new Wizard())
            {
                var first = new WizardPage();
                var second = new WizardPage();
                // The handler cancels every validation of the first page, so NextPage must stay on
                // it and the second page is never reached.
                first.ValidatePage += (sender, e) => e.Cancel = true;
                wizard.BeginInit();
                wizard.AddPage(first);
                wizard.AddPage(second);
                wizard.EndInit();
                wizard.Show();

                wizard.NextPage();

                Assert.Same(first, wizard.SelectedPage);
            }
        }

        [Fact]
        public void TheWizardGoesFromItsWelcomePageToItsThanksPageWithItsNextButton()
        {
            using (var wizard = new Wizard())
            {
                var welcome = new WizardWelcomePage { Title = "Bienvenue" };
                var thanks = new WizardThanksPage { Title = "Fin" };
                wizard.BeginInit();
                wizard.AddPage(welcome);
                wizard.AddPage(thanks);
                wizard.EndInit();
                wizard.Show();

                Button[] buttons = { wizard.WizardHelpButton, wizard.WizardBackButton, wizard.WizardNextButton, wizard.WizardFinishButton, wizard.WizardCancelButton };
                // Each button's client rectangle is mapped to the screen and back into the
                // wizard's client coordinates, so buttons nested in panels are compared in one
                // frame.
                Rectangle[] bounds = buttons.Select(b => wizard.RectangleToClient(b.RectangleToScreen(b.ClientRectangle))).ToArray();
                Assert.Equal(new[] { "Aide", "< Précédent", "Suivant >", "Terminer", "Annuler" }, buttons.Select(b => b.Text));
                Assert.All(bounds, r => Assert.True(wizard.ClientRectangle.Contains(r), r.ToString()));
                // Every rectangle must intersect exactly one rectangle of the set, itself, which
                // proves that no two buttons overlap.
                Assert.All(bounds, r => Assert.Single(bounds, o => o.IntersectsWith(r)));
                Assert.Same(welcome, wizard.SelectedPage);

                // PerformClick goes through the button's Click handling rather than calling
                // NextPage, so the wiring of the Next button is covered too.
                wizard.WizardNextButton.PerformClick();

                Assert.Same(thanks, wizard.SelectedPage);
                Assert.True(thanks.Visible);
                Assert.True(wizard.WizardFinishButton.Visible);
            }
        }

        [Fact]
        public void TheWelcomeAndThanksControlsAndTheGridPopupHostOpen()
        {
            var welcome = new WizardWelcomeControl();
            var thanks = new WizardThanksControl();
            // Each control gets its own form; disposing the form at the end of the using also
            // disposes the control added to it.
            foreach (Control control in new Control[] { welcome, thanks, new WGridPopupHost() })
            {
                using (var form = new Form())
                {
                    form.Controls.Add(control);
                    form.Show();
                    Assert.True(control.Visible);
                }
            }
            Assert.False(welcome.TitleLabel.Bounds.IntersectsWith(welcome.BannerPanel.Bounds));
            Assert.False(thanks.TitleLabel.Bounds.IntersectsWith(thanks.BannerPanel.Bounds));
        }
    }
}
