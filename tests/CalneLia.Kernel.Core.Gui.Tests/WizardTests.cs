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
                Assert.Equal("Options", wizard.TitleLabel.Text);
                wizard.NextPage();
                Assert.Same(last, wizard.SelectedPage);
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
    }
}
