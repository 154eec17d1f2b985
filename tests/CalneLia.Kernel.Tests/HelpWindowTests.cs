/*
 * Checks that FenetreAide shows help text once it is the window held in EditeurGlobalContext.Aide,
 * and that closing it empties that slot. The first MajAide_depuis_ call comes before the window is
 * registered, and only the second text must be shown at the end.
 */
using CalneLia.Kernel.Gui.Editors;
using Xunit;

namespace CalneLia.Kernel.Tests
{
    public class HelpWindowTests
    {
        [Fact]
        public void HelpWindowShowsTheHelpItIsSentAndOnlyTheOpenOneTakesIt()
        {
            // The window is built through its class object, then initialized top view before
            // sub-views, so its RichTextBox exists before help is sent.
            var aide = (FenetreAide)FenetreAide.fenetreAideClass.NewInstance();
            aide.Initialize();
            aide.InitTopView();
            aide.InitSubViews();

            aide.MajAide_depuis_("ignored", null);
            EditeurGlobalContext.Aide = aide;
            aide.MajAide_depuis_("Saisir le code du dossier", null);

            Assert.Equal("Saisir le code du dossier", aide.RichTextBox.Text);
            aide.CloseNotifyFrom_(aide);
            Assert.Null(EditeurGlobalContext.Aide);
        }
    }
}
