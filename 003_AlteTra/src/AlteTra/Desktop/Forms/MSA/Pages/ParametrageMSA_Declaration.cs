/*
 * Code-behind for the "Emetteur" page, where two bound radio buttons choose whether declarations
 * are sent by the main establishment or by one picked from a list, and a read-only coordinates
 * panel mirrors that choice. Radio changes, list value changes, panel submits and the page's
 * AfterDesignPage callback all end in _afficheCoordonneesEmetteur, which shows the chosen
 * establishment or empties the panel. The list is enabled only while "another establishment" is
 * checked, and that state is recomputed once binding completes and once the list has loaded.
 * SaisieValide rejects the page when that option has no selection.
 */
using System;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using AlteTra.Velnefen.Dossier;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Winforms.Controls;



namespace AlteTra.Desktop.Forms.MSA.Pages
{
  internal partial class ParametrageMSA_Declaration : PaieMultiPage_Page
  {
    #region Propriétés

    private IEtablissement _etablissementPrincipal
    {
      get { return CurrentPaieMainManager.DossierManager.EtablissementPrincipal; }
    }

    private IEtablissement _getEtablissement(Guid idEtablissement)
    {
      return CurrentPaieMainManager.DossierManager.GetEtablissementByPK(idEtablissement);
    }
    private ITiersDeclarant _tiersDeclarant
    {
      get { return CurrentPaieMainManager.GetFirstQuery(CstTiersDeclarant.InstanceName, null, null, null) as ITiersDeclarant; }
    }
    #endregion

    #region Overrides

    public override string Titre
    {
      get { return "Emetteur"; }
    }

    public ParametrageMSA_Declaration()
    {
      InitializeComponent();
      // Submits from the coordinates panel and the AfterDesignPage callback both route through the
      // null-guarded refresh below.
      _coordonneesEmetteur.TypeCoordonnees = "Emetteur";
      _coordonneesEmetteur.AfterSubmit = _afficheCoordonnees;
      AfterDesignPage = _afficheCoordonnees;

      // Both events recompute the list's Enabled from the radio, so bound values that arrive after
      // construction get the right state, not only user clicks.
      _rbEmetteur_AutreEtablissement.BindingComplete += _rbEmetteur_AutreEtablissement_BindingComplete;
      _cbEmetteur_ListeEtablissements.AfterLoad += _cbEmetteur_ListeEtablissements_AfterLoad;
    }

    public override void LoadDataSources()
    {
      // Each of the three binding sources is loaded with its single instance.
      BindingSource.SelectSingleton();
      _linkParametrageDeclarant.SelectSingleton();
      _linkParametrageResultat.SelectSingleton();
    }

    #endregion


    #region Affichage coordonnées
    private void _afficheCoordonnees()
    {
      // Without a manager there is no dossier to read establishments from, and the getters above
      // would dereference it.
      if (CurrentPaieMainManager == null)
        return;

      _afficheCoordonneesEmetteur();
    }
    private void _afficheCoordonneesEmetteur()
    {
      // The main-establishment radio wins; with neither radio checked, or with "another" checked
      // but no list selection (SelectedInstanceId null), the panel is emptied.
      if (_rbEmetteur_EtablissementPrincipal.Checked)
      {
        FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmetteur, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, _etablissementPrincipal);
      }
      else if (_rbEmetteur_AutreEtablissement.Checked)
      {
        if (_cbEmetteur_ListeEtablissements.SelectedInstanceId != null)
          FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmetteur, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, _getEtablissement(_cbEmetteur_ListeEtablissements.SelectedInstanceId.Value));
        else
          FicheCoordonnees_Visu.VideCoordonnees(_coordonneesEmetteur);
      }
      else
        FicheCoordonnees_Visu.VideCoordonnees(_coordonneesEmetteur);
    }
    #endregion

    #region Emetteur

    private void _rbEmetteur_EtablissementPrincipal_CheckedChanged(object sender, EventArgs e)
    {
        _afficheCoordonneesEmetteur();
    }
    private void _rbEmetteur_AutreEtablissement_CheckedChanged(object sender, EventArgs e)
    {
      if (_rbEmetteur_AutreEtablissement.Checked)
        _cbEmetteur_ListeEtablissements.Enabled = true;
      else
      {
        _cbEmetteur_ListeEtablissements.Enabled = false;
        // Clearing the selection keeps the disabled list from still holding, and showing, a
        // previously chosen establishment.
        _cbEmetteur_ListeEtablissements.SelectedIndex = -1;
      }

      _afficheCoordonneesEmetteur();
    }
    private void _rbEmetteur_Tiers_CheckedChanged(object sender, EventArgs e)
    {
      _afficheCoordonneesEmetteur();
    }
    private void _cbEmetteur_ListeEtablissements_ValueChanged(object sender, EventArgs e)
    {
        _afficheCoordonneesEmetteur();
    }

    private void _setEnabledStatus(PaieRadioButton rb, PaieCBListe cb)
    {
      cb.Enabled = rb.Checked;
    }
    private void _rbEmetteur_AutreEtablissement_BindingComplete(object sender, EventArgs e)
    {
      _setEnabledStatus(_rbEmetteur_AutreEtablissement, _cbEmetteur_ListeEtablissements);
    }
    private void _cbEmetteur_ListeEtablissements_AfterLoad(object sender, EventArgs e)
    {
      _setEnabledStatus(_rbEmetteur_AutreEtablissement, _cbEmetteur_ListeEtablissements);
    }

    #endregion
    #region Validation de la saisie

    public override bool SaisieValide()
    {
      // Etablissement
      if (_rbEmetteur_AutreEtablissement.Checked && _cbEmetteur_ListeEtablissements.SelectedItem == null)
      {
        PaieMessageBoxHelper.PaieMessageBoxAttention((PaieForm)this.ParentForm, "Emetteur : vous devez sélectionner un établissement.");
        // Focus goes to the list so the user can pick the missing establishment right away;
        // returning false rejects the page's input.
        _cbEmetteur_ListeEtablissements.Focus();
        return false;
      }
      return true;
    }

    #endregion
  }
}
