/*
 * Static helpers for assistant-style forms that implement IPaieAssistant. They forward page
 * management to the assistant's MultiPage and drive its action buttons. Initialisation must run
 * first: it sets the form's edit mode from ModeOuverture, shows or hides the save buttons, copies
 * the header and navigation options onto the multipage, and hands it the assistant's
 * SetAvancement. The click helpers then route to private routines that call the optional
 * Traitement* hook and require MultiPage.SaisieValide before committing the PaieForm's
 * transaction. Some of them then close the form through MDIParentForm.
 */
using System;
using AlteTra.Desktop.Forms.Tools.Controls;
using Valdera.Winforms.Binding;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
  /// <summary>
  /// Helpers pour tout ce qui concerne la gestion des pages dans les composants multipage
  /// </summary>
  internal static class PaieAssistantHelper
  {
    #region MultiPage

    /// <summary>
    /// Libère la mémoire et les références allouées aux datasources
    /// Attention: ne doit pas être utilisé pour des fiches qui sont cachées (Visible = False) prochainement réaffichées
    /// </summary>
    internal static void FreeDataSources(IPaieAssistant assistant)
    {
      assistant.MultiPage.FreeDataSources();
    }


    /// <summary>
    /// pour ajouter les pages qui ne sont pas dans le designer
    /// </summary>
    internal static void AddPage(IPaieAssistant assistant, string key, PaieMultiPage_Page contenu)
    {
      assistant.MultiPage.AddPage(key, contenu);
    }

    /// <summary>
    /// Each Set* helper assigns the multipage's delegate instead of adding to it, so a later call
    /// replaces an earlier one.
    /// </summary>
    internal static void SetNextPage(IPaieAssistant assistant, PaieMultiPage.NextPageDelegate value)
    {
      assistant.MultiPage.NextPage = value;
    }

    internal static void SetPreviousPage(IPaieAssistant assistant, PaieMultiPage.PreviousPageDelegate value)
    {
      assistant.MultiPage.PreviousPage = value;
    }

    internal static void SetAfterSelect(IPaieAssistant assistant, PaieMultiPage.AfterSelectDelegate value)
    {
      assistant.MultiPage.AfterSelect = value;
    }

    internal static void SetAfterDesign(IPaieAssistant assistant, PaieMultiPage.AfterDesignDelegate value)
    {
      assistant.MultiPage.AfterDesign = value;
    }

    internal static void SetCanQuit(IPaieAssistant assistant, PaieMultiPage.CanQuitDelegate value)
    {
      assistant.MultiPage.CanQuit = value;
    }

    internal static void SetPageVisible(IPaieAssistant assistant, PaieMultiPage.PageVisibleDelegate value)
    {
      assistant.MultiPage.PageVisible = value;
    }

    internal static void SetSwitchPage(IPaieAssistant assistant, PaieMultiPage.SwitchPageDelegate value)
    {
      assistant.MultiPage.SwitchPage = value;
    }

    /// <summary>
    /// Finalise l'affichage (calcule le create les headers+séparateurs)
    /// </summary>
    internal static void FinaliseAffichage(IPaieAssistant assistant)
    {
      assistant.MultiPage.FinaliseAffichage();
    }

    /// <summary>
    /// Finalise l'affichage (calcule le create les headers+séparateurs)
    /// reset tous les nextPage qui sont après key: car on suppose qu'on choisi saisiValide
    /// key = page par defaut au démarrage
    /// </summary>
    internal static void FinaliseAffichage(IPaieAssistant assistant, string key)
    {
      assistant.MultiPage.FinaliseAffichage(key);
    }

    internal static PaieMultiPage_Page CurrentPageContenu(IPaieAssistant assistant)
    {
      return assistant.MultiPage.CurrentPageContenu;
    }

    internal static string CurrentPageKey(IPaieAssistant assistant)
    {
      return assistant.MultiPage.CurrentPageKey;
    }

    internal static UbiBindingSource BindingSource(IPaieAssistant assistant)
    {
      return assistant.MultiPage.BindingSource;
    }

    internal static void SelectPage(IPaieAssistant assistant, string key)
    {
      assistant.MultiPage.SelectPage(key);
    }

    #endregion

    /// <summary>
    /// Initialisation pour fiche de type Assistant...
    /// </summary>
    internal static void Initialisation(IPaieAssistant assistant, PaiePanelNew pnActions, bool headerTitle, bool headerToolbar, bool showPreviousNext)
    {
      // The as-cast gives null when the assistant is not a PaieForm, and the OpenMode assignments
      // below would then throw, so callers must pass a PaieForm.
      PaieForm paieForm = assistant as PaieForm;
      // Any mode other than Consultation, that is Modification, opens the form for editing;
      // Consultation sets navigation-only mode, hides both save buttons and relabels Annuler as
      // Fermer.
      if (assistant.ModeOuverture == ModeOuvertureEnum.Consultation)
      {
        paieForm.OpenMode = Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.Nav;
        // BtEnregistrer is optional and null-checked at every use, while BtEnregistrerQuitter and
        // BtAnnuler must exist.
        if (assistant.BtEnregistrer != null)
          assistant.BtEnregistrer.Visible = false;
        assistant.BtEnregistrerQuitter.Visible = false;
        assistant.BtAnnuler.Text = "Fermer";
      }
      else
      {
        paieForm.OpenMode = Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.Change;
        if (assistant.BtEnregistrer != null)
          assistant.BtEnregistrer.Visible = true;
        assistant.BtEnregistrerQuitter.Visible = true;
        assistant.BtAnnuler.Text = "Annuler";
      }

      assistant.MultiPage.ShowTitleAsHeader = headerTitle;
      assistant.MultiPage.ShowHeaderToolbar = headerToolbar;
      assistant.MultiPage.ShowPreviousNext = showPreviousNext;
      // Gives the multipage the assistant's SetAvancement, so the multipage can update the header
      // title and navigation buttons.
      assistant.MultiPage.SetAvancement = assistant.SetAvancement;

      // Buttons are right-aligned in the listed order; Enregistrer joins the row only when the
      // form has one.
      if (assistant.BtEnregistrer != null)
      {
        PaieFiche.AlignRight(pnActions, new[] { assistant.BtAnnuler, assistant.BtEnregistrerQuitter, assistant.BtEnregistrer }, PaieButton.PaieStyle.Classic);
      }
      else
      {
        PaieFiche.AlignRight(pnActions, new[] { assistant.BtAnnuler, assistant.BtEnregistrerQuitter }, PaieButton.PaieStyle.Classic);
      }
    }

    /// <summary>
    /// Hook signatures: true lets the matching action go on, false stops it; a null hook counts as
    /// true.
    /// </summary>
    internal delegate bool TraitementAnnuleDelegate();
    internal delegate bool TraitementEnregistreDelegate();
    internal delegate bool TraitementEnregistreQuitteDelegate();

    private static void _annule(IPaieAssistant assistant)
    {
      // The hook runs first and can veto the cancel; AllowClose then has the last word before
      // MDIParentForm.CancelPage closes the form.
      if (assistant.TraitementAnnule == null || assistant.TraitementAnnule())
      {
        PaieForm paieForm = (PaieForm)assistant;
        if (paieForm.AllowClose())
        {
          MDIParentForm.CancelPage(paieForm);
        }
      }
    }

    private static void _enregistre(IPaieAssistant assistant)
    {
      // Saving keeps the form open: once the hook agrees, the multipage must report valid input,
      // otherwise nothing is committed.
      if (assistant.TraitementEnregistre == null || assistant.TraitementEnregistre())
      {
        if (assistant.MultiPage.SaisieValide())
        {
          ((PaieForm)assistant).CommitTransaction();
        }
      }
    }

    private static void _enregistreQuitte(IPaieAssistant assistant)
    {
      // Same checks as saving, then after the commit the form is ended through MDIParentForm with
      // PageApresEnregistrerQuitter.
      if (assistant.TraitementEnregistreQuitte == null || assistant.TraitementEnregistreQuitte())
      {
        if (assistant.MultiPage.SaisieValide())
        {
          PaieForm paieForm = (PaieForm)assistant;
          paieForm.CommitTransaction();
          MDIParentForm.EndPage(paieForm, assistant.PageApresEnregistrerQuitter);
        }
      }
    }

    public static void SetAvancement(IPaieAssistant assistant, string titre)
    {
      assistant.MultiPage.HeaderTitle = titre;
      // Each arrow shows only when navigation is enabled and a page exists in that direction: on
      // the first page with ShowPreviousNext true, Précédent is hidden and Suivant shown unless
      // that page is also the last.
      assistant.BtPrecedent.Visible = assistant.MultiPage.ShowPreviousNext && !assistant.MultiPage.IsFirstPage();
      assistant.BtSuivant.Visible = assistant.MultiPage.ShowPreviousNext && !assistant.MultiPage.IsLastPage();
    }

    /// <summary>
    /// The click helpers only forward; the moving and saving rules live in the multipage and the
    /// private routines above.
    /// </summary>
    internal static void BtPrecedentClick(IPaieAssistant assistant)
    {
      assistant.MultiPage.SelectPreviousPage();
    }

    internal static void BtSuivantClick(IPaieAssistant assistant)
    {
      assistant.MultiPage.SelectNextPage();
    }

    internal static void BtEnregistrerClick(IPaieAssistant assistant)
    {
      PaieAssistantHelper._enregistre(assistant);
    }

    internal static void BtEnregistrerQuitterClick(IPaieAssistant assistant)
    {
      _enregistreQuitte(assistant);
    }

    internal static void BtAnnulerClick(IPaieAssistant assistant)
    {
      _annule(assistant);
    }

    /// <summary>
    /// Enum pour choix du mode d'ouverture de la fiche
    /// </summary>
    public enum ModeOuvertureEnum
    {
      /// <summary>
      /// Ouverture en mode Modification
      /// </summary>
      Modification,

      /// <summary>
      /// Ouverture en mode Consultation uniquement
      /// </summary>
      Consultation
    }
  }
}
