using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools;
using System;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
	internal interface IPaieAssistant
    {
		PaieAssistantHelper.ModeOuvertureEnum ModeOuverture { get; }

        /// <summary>
        /// Multipage
        /// </summary>
        PaieMultiPage MultiPage { get; }

        /// <summary>
        /// Bouton de navigation
        /// </summary>
        PaieButton BtSuivant { get; }

        /// <summary>
        /// Bouton de navigation
        /// </summary>
        PaieButton BtPrecedent { get; }

        /// <summary>
        /// Bouton de navigation
        /// </summary>
        PaieButton BtEnregistrer { get; }

        /// <summary>
        /// Bouton de navigation
        /// </summary>
        PaieButton BtEnregistrerQuitter { get; }

        /// <summary>
        /// Bouton de navigation
        /// </summary>
        PaieButton BtAnnuler { get; }

        /// <summary>
        /// The key is the name of the page inside the multipage.
        /// </summary>
        void AddPage (string key, PaieMultiPage_Page contenu);

        PaieMultiPage.SetAvancementDelegate SetAvancement { get; }
        PaieAssistantHelper.TraitementAnnuleDelegate TraitementAnnule { get; }

        /// <summary>
        /// Par defaut "" (Aucune page)
        /// </summary> 
        System.Type PageApresEnregistrerQuitter { get; set; }

        /// <summary>
        /// Si annule
        /// </summary>
        PaieAssistantHelper.TraitementEnregistreQuitteDelegate TraitementEnregistreQuitte { get; }

        /// <summary>
        /// Si annule
        /// </summary>
        PaieAssistantHelper.TraitementEnregistreDelegate TraitementEnregistre { get; }
    }
}
