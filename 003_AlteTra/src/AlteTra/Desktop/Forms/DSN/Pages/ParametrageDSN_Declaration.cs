/*
 * Provides the "Emetteur" page of the DSN settings. On it the user picks who sends the
 * declarations (the main establishment, another establishment chosen in a list, or the tiers
 * déclarant), who receives the business reports (the sender or a grid of other contacts), the bank
 * identities per payment type, and the Net entreprise sending account. LoadDataSources fills four
 * binding sources as singletons, and the radio buttons are bound to their properties. Each radio
 * or combo change recomputes the coordinate panels through the _affiche… helpers. Grid add, edit
 * and delete actions run inside a UbiTransactionScope, commit only when something changed, and
 * then reload the grid's list with SelectAll. The PASRAU flag hides the Net entreprise panel and
 * keeps _afficheCoordonnees from refreshing it.
 */
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Dossier;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Outils;
using AlteTra.Report.BindingObjects;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Binding;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Page de paramétrage de la DSN : Emetteur
    /// </summary>
    internal class ParametrageDSN_Declaration : PaieMultiPage_Page
    {
        #region - Champs associés aux modèles -
       /// <summary>
       /// Set once in the constructor. When true, the Net entreprise panel is hidden and
       /// _afficheCoordonnees skips afficheCoordonneesNetEntreprise.
       /// </summary>
       private bool _dsnPASRAU;

        /// <summary>
        /// Etablissement principal
        /// </summary>
        /// <remarks>on ne gère pas le InstanceId qui pourrait être null</remarks>
        private IEtablissement _etablissementPrincipal
        {
            get
            {
                // Read from the manager on every access with no caching, so each display call sees
                // the current dossier's main establishment.
                return CurrentPaieMainManager.DossierManager.EtablissementPrincipal;
            }
        }

        /// <summary>
        /// Looks an establishment up by primary key. Callers pass SelectedInstanceId.Value only
        /// after checking it is not null.
        /// </summary>
        private IEtablissement _getEtablissement(Guid idEtablissement)
        {
            return CurrentPaieMainManager.DossierManager.GetEtablissementByPK(idEtablissement);
        }

        /// <summary>
        /// Tiers déclarant
        /// </summary>
        /// <remarks>le tiers déclarant est 'collé' au dossier en cours, il a donc toujours un InstanceId non null</remarks>
        private ITiersDeclarant _tiersDeclarant
        {
            get
            {
                return CurrentPaieMainManager.DeclarationsManager.TiersDeclarant;
            }
        }

        /// <summary>
        /// Autre banque du dossier paramétrée pour le paiement de l'indemnité de maladie pour la DSN.
        /// </summary>
        private IAutreBanqueIndemniteMaladie _autreBanqueIndemniteMaladie
        {
            get
            {
                // The `as` cast yields null when the first query result is missing or is not an
                // IAutreBanqueIndemniteMaladie.
                return CurrentPaieMainManager.GetFirstQuery(CstAutreBanqueIndemniteMaladie.InstanceName, null, null) as IAutreBanqueIndemniteMaladie;
            }
        }

        #endregion

        #region - Constructeur -

        /// <summary>
        /// Constructeur
        /// </summary>
        public ParametrageDSN_Declaration(bool dsnPASRAU)
        {
            // Must run first: every line below uses controls that the designer code creates.
            InitializeComponent();

            _coordonneesEmetteur.TypeCoordonnees = "Emetteur";
            // After a submit in either coordinate panel, and after the page is designed, all
            // coordinate displays are recomputed through the same method.
            _coordonneesEmetteur.AfterSubmit = _afficheCoordonnees;
            _coordonneesNetEntreprise.AfterSubmit = _afficheCoordonnees;
            AfterDesignPage = _afficheCoordonnees;

            _dsnPASRAU = dsnPASRAU;

            if (_dsnPASRAU)
            {
                // PASRAU declarations have no Net entreprise account section.
                _pnCoordNetEntreprise.Visible = false;
            }

            _pnContact.Collapsed = true;
            _pnBanque.Collapsed = true;
            // Both events reapply the combo's Enabled state from the "autre établissement" radio.
            // This keeps the combo in step with the bound value once binding and list loading
            // finish, overriding the designer's Enabled = false.
            _rbEmetteur_AutreEtablissement.BindingComplete += new EventHandler(_rbEmetteur_AutreEtablissement_BindingComplete);
            _cbEmetteur_ListeEtablissements.AfterLoad += new EventHandler(_cbEmetteur_ListeEtablissements_AfterLoad);
            // Add and edit go through delegates. SupprimerLignes stays null because contact
            // deletion is handled by the BtSupprimer click handler that LoadDataSources attaches.
            _grilleContactsDeclares.Actions = PaieGrille.PaieAction.Supprimer | PaieGrille.PaieAction.Modifier | PaieGrille.PaieAction.Ajouter;
            _grilleContactsDeclares.AjouterLigne = AjouterLigneAutreContactDeclare;
            _grilleContactsDeclares.ModifierLigne = ModifierLigneAutreContactDeclare;
            _grilleContactsDeclares.SupprimerLignes = null;
            _grilleContactsDeclares.AvantSupprimerLignes = null;

            _grilleIdentitesBancaires.Actions = PaieGrille.PaieAction.Ajouter | PaieGrille.PaieAction.Modifier | PaieGrille.PaieAction.Supprimer;
            _grilleIdentitesBancaires.AjouterLigne = AjouterLigneIdentiteBancaire;
            _grilleIdentitesBancaires.ModifierLigne = ModifierLigneIdentiteBancaire;
            _grilleIdentitesBancaires.SupprimerLignes = null;
            // Runs before the grid deletes rows and can cancel it, which protects the indemnité
            // maladie identity.
            _grilleIdentitesBancaires.AvantSupprimerLignes = AvantSuppressionIdentiteBancaire;
        }

        #endregion

        #region - Méthodes associées aux IHM et modèles -

        /// <summary>
        /// Rafraîchir la liste Autres Contacts Déclarés
        /// </summary>
        public void RafraichirListeContactsDeclares()
        {
            // Reloads the contact list source so the grid shows the committed state.
            _linkListeContactDeclareCRM.SelectAll();
        }

        /// <summary>
        /// Clic sur suppression de ligne Autre contact déclaré
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SupprimerLigneAutreContactDeclareClick(object sender, EventArgs e)
        {
            // Set when at least one row is really deleted. It decides whether the transaction is
            // committed.
            bool _EditionParametresNonVide = false;
            // Acts only when the delete button exists and is enabled, and only in "Autres
            // contacts" mode. Otherwise the click does nothing and the grid is not refreshed.
            if (_grilleContactsDeclares.BtSupprimer != null && _grilleContactsDeclares.BtSupprimer.Enabled && _rbContact_Autre.Checked)
            {
                //On commence la transaction
                using (UbiTransactionScope trans = new UbiTransactionScope(CurrentPaieMainManager))
                {
                    UbiErrorContainer errors = new UbiErrorContainer();

                    // Pour chaque ligne
                    foreach (Janus.Windows.GridEX.GridEXRow row in _grilleContactsDeclares.GetDataRows())
                    {
                        // Only rows in the Checked state are handled.
                        if (row.CheckState == Janus.Windows.GridEX.RowCheckState.Checked)
                        {
                            // A direct cast, so a row of another type throws. A null DataRow stays
                            // null and is skipped below.
                            AutreContactDeclareCRMBindingObject bo = (AutreContactDeclareCRMBindingObject)row.DataRow;
                            if (bo != null && bo != null)
                            {
                                IAutreContactDeclareCRM params_ = bo.AutreContactDeclareCRMInstance;
                                // Only contacts whose FlagSage is Sage are deleted. Checked rows
                                // with any other flag are left untouched without a message.
                                if (params_ != null && params_.FlagSage == FlagSageEnum.Sage)
                                {
                                    if (bo != null)
                                        bo.AutreContactDeclareCRMInstance.Delete();
                                    _EditionParametresNonVide = true;
                                }
                            }
                        }
                    }

                    // With no deletion, the scope is disposed without a commit.
                    if(_EditionParametresNonVide)
                        trans.Commit(errors, true);

                }
                // Refreshes even when nothing was committed, so the checkboxes reset from the
                // reloaded list.
                RafraichirListeContactsDeclares();
            }
        }

        /// <summary>
        /// Ajouter une ligne dans Autres contacts déclarés
        /// </summary>
        protected void AjouterLigneAutreContactDeclare()
        {
            // Creates a new CRM contact and edits it in the contact form.
            if (_coordonneesContactDeclare != null)
            {
                using (UbiTransactionScope trans = new UbiTransactionScope(CurrentPaieMainManager, true))
                {
                    UbiErrorContainer errors = new UbiErrorContainer();
                    // Needs LoadDataSources to have run, because the singleton contact setting
                    // must already be in this source.
                    ParametrageDSNContactDeclareBindingObject bo = (ParametrageDSNContactDeclareBindingObject)_linkParametrageContactDeclare.DataSource;
                    IAutreContactDeclareCRM autreContactDeclareCRM = this.CurrentPaieMainManager.DeclarationDSNManager.CreateAutreContactDeclareCRM();
                    // Links the new contact to the singleton contact setting through its
                    // InstanceId.
                    autreContactDeclareCRM.IdParametrageDSNContactDeclare = bo.ParametrageDSNContactDeclareInstance.InstanceId;

                    // Modifier returns true only when the user validated the form. If it returns
                    // false, the new contact is never committed.
                    if (_coordonneesContactDeclare.Modifier(autreContactDeclareCRM, true))
                    {
                        trans.Commit(errors, true);
                    }
                    // Runs whether or not the commit happened.
                    RafraichirListeContactsDeclares();
                }
            }
        }

        /// <summary>
        /// Modifier une ligne de BO par double clic ou clic sur "Détail" dans Autres Contacts Déclarés
        /// </summary>
        protected void ModifierLigneAutreContactDeclare(object dataRow)
        {
            AutreContactDeclareCRMBindingObject bo = (AutreContactDeclareCRMBindingObject)dataRow;
            // Existing contacts can be edited only in "Autres contacts" mode. In emitter mode a
            // double click does nothing.
            if ((bo != null) && (_rbContact_Autre.Checked))
            {
                using (UbiTransactionScope trans = new UbiTransactionScope(CurrentPaieMainManager))
                {
                    UbiErrorContainer errors = new UbiErrorContainer();

                    // The false argument, against true in the add path, tells Modifier that this
                    // is an existing instance.
                    if (_coordonneesContactDeclare.Modifier(bo?.AutreContactDeclareCRMInstance, false))
                    {
                        trans.Commit(errors, true);
                    }
                }
                RafraichirListeContactsDeclares();
            }
        }

        /// <summary>
        /// Scans the rows that are checked or selected. If any of them is the IndemniteMaladie
        /// identity, the whole deletion is cancelled, including the other targeted rows. The loop
        /// stops at the first match.
        /// </summary>
        private void AvantSuppressionIdentiteBancaire(PaieRowActionCancelEventArgs e)
        {
            bool _EditionParametresNonVide = false;
            foreach (Janus.Windows.GridEX.GridEXRow row in _grilleIdentitesBancaires.GetDataRows())
            {
                // A row is targeted when it is in the Checked state or when it is selected.
                if (row.CheckState == Janus.Windows.GridEX.RowCheckState.Checked || row.Selected)
                {
                    ParametrageDSNIdentiteBancaireSpecifiqueBindingObject bo = row.DataRow as ParametrageDSNIdentiteBancaireSpecifiqueBindingObject;
                    if (bo != null && bo.ParametrageDSNIdentiteBancaireSpecifiqueInstance.TypePaiement == TypePaiementDSN.IndemniteMaladie)
                    {
                        _EditionParametresNonVide = true;
                        break;
                    }
                }
            }
            if (_EditionParametresNonVide)
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(PaieParentForm, "L'identité bancaire indemnité maladie-subrogation ne peut être supprimée.");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Checks every row whatever its check state. It returns true as soon as one row has the
        /// IndemniteMaladie payment type.
        /// </summary>
        private bool LigneIndemniteSubrogationExiste()
        {
            foreach (Janus.Windows.GridEX.GridEXRow row in _grilleIdentitesBancaires.GetDataRows())
            {
                ParametrageDSNIdentiteBancaireSpecifiqueBindingObject bo = row.DataRow as ParametrageDSNIdentiteBancaireSpecifiqueBindingObject;
                if(bo != null && bo.ParametrageDSNIdentiteBancaireSpecifiqueInstance.TypePaiement == TypePaiementDSN.IndemniteMaladie)
                {
                    return true;
                }
            }

            return false;
        }

        public void RafraichirListeIdentitesBancaires()
        {
            _linkListeIdentitesBancaires.SelectAll();
        }

        /// <summary>
        /// Ajouter une ligne BO dans Identité bancaire 
        /// </summary>
        protected void AjouterLigneIdentiteBancaire()
        {
            // Adding is allowed when the grid has fewer than 2 rows or has no indemnité row. For
            // example: 1 row of type IndemniteMaladie is allowed (count 1 < 2), 2 rows without it
            // are allowed, and 2 rows including it are refused with the message below.
            if (_grilleIdentitesBancaires.GetDataRows().Count() < 2 || !LigneIndemniteSubrogationExiste())
            { 
                using (UbiTransactionScope trans = new UbiTransactionScope(CurrentPaieMainManager, true))
                {
                    UbiErrorContainer errors = new UbiErrorContainer();

                    // Creates the instance before the dialog opens. It is persisted only if the
                    // commit below runs.
                    IParametrageDSNIdentiteBancaireSpecifique IParametrageDSNIdentiteBancaireSpecifique = CurrentPaieMainManager.DeclarationDSNManager.CreateParametrageDSNIdentiteBancaireSpecifique();
                    bool edit = false;
                    // affichage de la fiche
                    using (AlteTra.Desktop.Forms.Commun.Tools.FicheIdentiteBancaireMultiple_Saisie fiche = new AlteTra.Desktop.Forms.Commun.Tools.FicheIdentiteBancaireMultiple_Saisie(PaieParentForm, IParametrageDSNIdentiteBancaireSpecifique, LigneIndemniteSubrogationExiste(), true))
                    {
                        // Commits only when the user confirms with OK and the dialog reports a
                        // real change. Cancel, or OK with no change, leaves the scope uncommitted.
                        if (fiche.ShowDialog() == DialogResult.OK && fiche.DonneesModifiees)
                        {
                            edit = true;
                        }
                    }

                    if (edit)
                    {
                        trans.Commit(errors, true);
                    }
                }

                // Reloads the list whether or not the commit happened.
                RafraichirListeIdentitesBancaires();
            }
            else
            {
                PaieMessageBoxHelper.PaieMessageBox(this.PaieParentForm, "Tous les types de paiement sont définis.", "Ajout impossible");
            }
        }

        /// <summary>
        /// Modifier une ligne BO dans Identité bancaire 
        /// </summary>
        protected void ModifierLigneIdentiteBancaire(object dataRow)
        {
            ParametrageDSNIdentiteBancaireSpecifiqueBindingObject bo = (ParametrageDSNIdentiteBancaireSpecifiqueBindingObject)dataRow;
            if (bo != null)
            {
                using (UbiTransactionScope trans = new UbiTransactionScope(CurrentPaieMainManager, true))
                {
                    UbiErrorContainer errors = new UbiErrorContainer();

                    IParametrageDSNIdentiteBancaireSpecifique IParametrageDSNIdentiteBancaireSpecifique = bo.ParametrageDSNIdentiteBancaireSpecifiqueInstance;
                    bool edit = false;
                    // affichage de la fiche
                    using (AlteTra.Desktop.Forms.Commun.Tools.FicheIdentiteBancaireMultiple_Saisie fiche = new AlteTra.Desktop.Forms.Commun.Tools.FicheIdentiteBancaireMultiple_Saisie(PaieParentForm, IParametrageDSNIdentiteBancaireSpecifique, false, false))
                    {
                        if (fiche.ShowDialog() == DialogResult.OK && fiche.DonneesModifiees)
                        {
                            edit = true;
                        }
                    }

                    if (edit)
                    {
                        trans.Commit(errors, true);
                    }
                }

                RafraichirListeIdentitesBancaires();
            }
        }

        /// <summary>
        /// Each SelectSingleton loads the single settings object of its source type: sender, bank,
        /// declared contact and company.
        /// </summary>
        public override void LoadDataSources()
        {
            //EMETTEUR
            BindingSource.SelectSingleton();
            
            //IDENTITE BANCAIRE
            _linkParametrageBanque.SelectSingleton();
            
            //CONTACTS DECLARATION
            _linkParametrageContactDeclare.SelectSingleton();
            // Read after its SelectSingleton, so it holds the loaded contact setting.
            ParametrageDSNContactDeclareBindingObject LparametrageContactDeclare = (ParametrageDSNContactDeclareBindingObject)_linkParametrageContactDeclare.DataSource;
            // When neither contact mode is stored, the emitter mode is forced. Checking the radio
            // also fires its CheckedChanged handler.
            if (LparametrageContactDeclare != null && !LparametrageContactDeclare.PrendreEmetteur && !LparametrageContactDeclare.UI_PrendreAutreContactDeclare)
                _rbContact_Emetteur.Checked = true; //initialisation du choix : Emetteur -> cohérence ACTATTR
            
            //INFO NET ENTREPRISE
            _linkSociete.SelectSingleton();

            RafraichirListeContactsDeclares();

            RafraichirListeIdentitesBancaires();
            // Contact deletion goes only through this handler, because the grid's SupprimerLignes
            // delegate is null.
            _grilleContactsDeclares.BtSupprimer.Click += new EventHandler(SupprimerLigneAutreContactDeclareClick);
        }

        /// <summary>
        /// Affiche les coordonnées de l'emetteur et celles du contact donné dans la DSN
        /// </summary>
        private void _afficheCoordonnees()
        {
            // Every lookup below goes through CurrentPaieMainManager. Without it, nothing is
            // displayed.
            if (CurrentPaieMainManager == null)
                return;

            _afficheCoordonneesEmetteur();
            _afficheCoordonneesContactDeclare();

            if (!_dsnPASRAU)
            {
                // Under PASRAU, the Net entreprise panel is hidden and is not refreshed.
                afficheCoordonneesNetEntreprise();
            }
        }

        /// <summary>
        /// Affiche les coordonnées de l'émetteur dans la DSN
        /// </summary>
        private void _afficheCoordonneesEmetteur()
        {
            // The radios are checked in priority order. "Autre établissement" with no selected id,
            // or no radio checked at all, clears the panel.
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
            else if (_rbEmetteur_Tiers.Checked)
            {
                FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmetteur, IFicheCoordonnees_Helper.AffichageEnum.Tiers, _tiersDeclarant);
            }
            else
            {
                FicheCoordonnees_Visu.VideCoordonnees(_coordonneesEmetteur);
            }
        }

        /// <summary>
        /// The emitter choice also drives the contact panel when the contact is "Emetteur", so
        /// every emitter change recomputes both. In a radio group, CheckedChanged fires for the
        /// radio being unchecked and for the one being checked, so both panels are recomputed twice
        /// per switch.
        /// </summary>
        private void _rbEmetteur_EtablissementPrincipal_CheckedChanged(object sender, EventArgs e)
        {
            _afficheCoordonneesEmetteur();
            _afficheCoordonneesContactDeclare();
        }

        private void _rbEmetteur_AutreEtablissement_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbEmetteur_AutreEtablissement.Checked)
            {
                _cbEmetteur_ListeEtablissements.Enabled = true;
            }
            else
            {
                _cbEmetteur_ListeEtablissements.Enabled = false;
                // Clears the selection when the radio is unchecked. SelectedInstanceId is then
                // null, and the "autre établissement" branches clear the panels instead of showing
                // a stale establishment.
                _cbEmetteur_ListeEtablissements.SelectedIndex = -1;
            }
            _afficheCoordonneesEmetteur();
            _afficheCoordonneesContactDeclare();
        }

        private void _rbEmetteur_Tiers_CheckedChanged(object sender, EventArgs e)
        {
            _afficheCoordonneesEmetteur();
            _afficheCoordonneesContactDeclare();
        }

        private void _cbEmetteur_ListeEtablissements_ValueChanged(object sender, EventArgs e)
        {
            _afficheCoordonneesEmetteur();
            _afficheCoordonneesContactDeclare();
        }

        private void _afficheCoordonneesContactDeclare()
        {
            // In "Emetteur" mode the contact panel is read-only and mirrors the same branches as
            // _afficheCoordonneesEmetteur. It also passes this page to the visu helper.
            if (_rbContact_Emetteur.Checked)
            {
                //affiche les coordonnées de l'emetteur
                _coordonneesContactDeclare.ReadOnly = true;

                if (_rbEmetteur_EtablissementPrincipal.Checked)
                {
                    FicheContactDeclare_Visu.AfficheCoordonnees(_coordonneesContactDeclare, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, _etablissementPrincipal, this);
                }
                else if (_rbEmetteur_AutreEtablissement.Checked)
                {
                    if (_cbEmetteur_ListeEtablissements.SelectedInstanceId != null)
                        FicheContactDeclare_Visu.AfficheCoordonnees(_coordonneesContactDeclare, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, _getEtablissement(_cbEmetteur_ListeEtablissements.SelectedInstanceId.Value), this);
                    else
                        FicheContactDeclare_Visu.VideCoordonnees(_coordonneesContactDeclare);
                }
                else if (_rbEmetteur_Tiers.Checked)
                {
                    FicheContactDeclare_Visu.AfficheCoordonnees(_coordonneesContactDeclare, IFicheCoordonnees_Helper.AffichageEnum.Tiers, _tiersDeclarant, this);
                }
                else
                {
                    FicheContactDeclare_Visu.VideCoordonnees(_coordonneesContactDeclare);
                }
            }

            else if (_rbContact_Autre.Checked)
            {
                //affiche les coordonnées cachées
                _coordonneesContactDeclare.ReadOnly = false;
                AlteTra.Desktop.Forms.Commun.Tools.FicheContactDeclare_Visu.VideCoordonneesInactif(_coordonneesContactDeclare);
            }
            else 
            {
                //viderCoordonnees (cas où _rb Emetteur et _rb Autre contenu Déclaré ne sont pas checked)
                _coordonneesContactDeclare.ReadOnly = false;
                AlteTra.Desktop.Forms.Commun.Tools.FicheContactDeclare_Visu.VideCoordonnees(_coordonneesContactDeclare);
            }
        }

        private void _rbContact_Emetteur_CheckedChanged(object sender, EventArgs e)
        {
            // Emitter mode shows the contact panel and disables the grid. The disabled grid also
            // blocks the add, edit and delete paths that rely on it.
            _coordonneesContactDeclare.pnMain.Visible = true;
            _afficheCoordonneesContactDeclare();
            _grilleContactsDeclares.Enabled = false;
        }

        private void _rbContact_Autre_CheckedChanged(object sender, EventArgs e)
        {
            // The reverse of emitter mode: the panel is hidden and the grid is enabled.
            _coordonneesContactDeclare.pnMain.Visible = false;
            _afficheCoordonneesContactDeclare();
            _grilleContactsDeclares.Enabled = true;
        }

        /// <summary>
        /// Affiche les coordonnées du contact Net Entreprises ou réinitialise le formulaire
        /// </summary>
        private void afficheCoordonneesNetEntreprise()
        {
            string sNomNER = string.Empty;
            string sPrenomNER = string.Empty;
            string sSiretNER = string.Empty;
            bool bIdentifiantNetEntreprisesEditable = true;

            Dictionary<String, object> dicFormInfos = null;

            // In "Utilisateur" mode, name, first name and SIRET come from the current user's saved
            // layout for the DSN send form. A missing key leaves an empty string, and the
            // identifiers stay editable.
            if (_rbCoordNetEntreprise_Utilisateur.Checked)
            {
                dicFormInfos = new Dictionary<string, object>();
                UserSettingsHelper.LoadFormLayout(((PaieForm)this.ParentForm).UserSettingsDocument, DSNEnvoi.GetTypeFormEnvoi(), ref dicFormInfos);
                if (dicFormInfos.ContainsKey("NomNetEntreprises"))
                    sNomNER = dicFormInfos["NomNetEntreprises"].ToString();

                if (dicFormInfos.ContainsKey("PrenomNetEntreprises"))
                    sPrenomNER = dicFormInfos["PrenomNetEntreprises"].ToString();

                if (dicFormInfos.ContainsKey("SiretNetEntreprises"))
                    sSiretNER = dicFormInfos["SiretNetEntreprises"].ToString(); 
            }
            else
            {
                // In any other mode, the identifiers can be edited only when the company's Net
                // entreprise account does not come from the payroll.
                bIdentifiantNetEntreprisesEditable = !CurrentPaieMainManager.DossierManager.Societe.DSNNetEntrepriseOriginePaie;
            }

            // The Dossier radio state is passed twice, in two different parameter positions of the
            // display helper.
            FicheCoordonneesNetEntreprise_Visu.AfficheCoordonnees(_coordonneesNetEntreprise, this.CurrentPaieMainManager.DossierManager.Societe, sNomNER, sPrenomNER, sSiretNER, _rbCoordNetEntreprise_Dossier.Checked, bIdentifiantNetEntreprisesEditable, _rbCoordNetEntreprise_Dossier.Checked);
        }

        private void _rbCoordNetEntreprise_Utilisateur_CheckedChanged(object sender, EventArgs e)
        {
            afficheCoordonneesNetEntreprise();
            // Both Net entreprise radios hide the information label after refreshing the display.
            lb_infosNetEntrepriseDossier.Visible = false;
        }

        private void _rbCoordNetEntreprise_Dossier_CheckedChanged(object sender, EventArgs e)
        {
            afficheCoordonneesNetEntreprise();
            lb_infosNetEntrepriseDossier.Visible = false;
        }
        #endregion

        #region - Méthodes spécifiques de la page -

        /// <summary>
        /// The combo is enabled exactly when its radio is checked.
        /// </summary>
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

        public override string Titre
        {
            // The title this page shows in the multi-page form.
            get { return "Emetteur"; }
        }

        #region Méthodes de IPaiePageBase

        /// <summary>
        ///     Méthode qui indique si la saisie est valide
        /// </summary>
        /// <returns></returns>
        public override bool SaisieValide()
        {
            // This page never blocks validation: it always reports its input as valid.
            return true;
        }

        #endregion

        #region Code généré par le Concepteur

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns the binding sources created with
            // this.components in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four collapsible sections, each docked to the top of PanelContenuFiche. Dock
        /// order follows reverse insertion, which gives Emetteur at Y 0, Contacts at 185, Bank at
        /// 525 and Net entreprise at 685. Radios and the establishment combo are bound to
        /// properties of the sender, declared-contact and company binding sources. Grid and combo
        /// layouts are loaded from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbEmetteur_ListeEtablissements_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParametrageDSN_Declaration));
            Janus.Windows.GridEX.GridEXLayout _grilleIdentitesBancaires_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _grilleContactsDeclares_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnEmetteur = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._tbEmetteurRaisonSociale = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbEmetteur_ListeEtablissements = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._coordonneesEmetteur = new AlteTra.Desktop.Forms.Commun.Tools.FicheCoordonnees_Visu();
            this._lbEmetteur = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._rbEmetteur_Tiers = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbEmetteur_AutreEtablissement = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbEmetteur_EtablissementPrincipal = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._pnBanque = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnGrilleIdentitesBancaires = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._grilleIdentitesBancaires = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._linkListeIdentitesBancaires = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._linkParametrageBanque = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._linkSociete = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._pnContact = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnGrilleContactDeclaration = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._grilleContactsDeclares = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._linkListeContactDeclareCRM = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._coordonneesContactDeclare = new AlteTra.Desktop.Forms.Commun.Tools.FicheContactDeclare_Visu();
            this._rbContact_Autre = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._linkParametrageContactDeclare = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._rbContact_Emetteur = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._pnCoordNetEntreprise = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this.lb_infosNetEntrepriseDossier = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._coordonneesNetEntreprise = new AlteTra.Desktop.Forms.DSN.Tools.DSNCoordonneesNetEntreprise_Visu();
            this._lbCoordNetEntreprise = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._rbCoordNetEntreprise_Utilisateur = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbCoordNetEntreprise_Dossier = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._pnEmetteur.PnContenu.SuspendLayout();
            this._pnEmetteur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbEmetteur_ListeEtablissements)).BeginInit();
            this._pnBanque.PnContenu.SuspendLayout();
            this._pnBanque.SuspendLayout();
            this._pnGrilleIdentitesBancaires.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleIdentitesBancaires)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkListeIdentitesBancaires)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkParametrageBanque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkSociete)).BeginInit();
            this._pnContact.PnContenu.SuspendLayout();
            this._pnContact.SuspendLayout();
            this._pnGrilleContactDeclaration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleContactsDeclares)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkListeContactDeclareCRM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkParametrageContactDeclare)).BeginInit();
            this._pnCoordNetEntreprise.PnContenu.SuspendLayout();
            this._pnCoordNetEntreprise.SuspendLayout();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(ParametrageDSNEmetteurBindingObject);
            this.BindingSource.DataSourceType = typeof(ParametrageDSNEmetteurBindingObject);
            // 
            // PnTools
            // 
            this.PnTools.Size = new System.Drawing.Size(730, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._pnCoordNetEntreprise);
            this.PanelContenuFiche.Controls.Add(this._pnBanque);
            this.PanelContenuFiche.Controls.Add(this._pnContact);
            this.PanelContenuFiche.Controls.Add(this._pnEmetteur);
            this.PanelContenuFiche.Size = new System.Drawing.Size(730, 440);
            // 
            // PnPages
            // 
            this.PnPages.Size = new System.Drawing.Size(730, 0);
            // 
            // _pnEmetteur
            // 
            this._pnEmetteur.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnEmetteur.Location = new System.Drawing.Point(0, 0);
            this._pnEmetteur.Name = "_pnEmetteur";
            // 
            // _pnEmetteur.Contenu
            // 
            this._pnEmetteur.PnContenu.Controls.Add(this._tbEmetteurRaisonSociale);
            this._pnEmetteur.PnContenu.Controls.Add(this._coordonneesEmetteur);
            this._pnEmetteur.PnContenu.Controls.Add(this._lbEmetteur);
            this._pnEmetteur.PnContenu.Controls.Add(this._rbEmetteur_Tiers);
            this._pnEmetteur.PnContenu.Controls.Add(this._cbEmetteur_ListeEtablissements);
            this._pnEmetteur.PnContenu.Controls.Add(this._rbEmetteur_AutreEtablissement);
            this._pnEmetteur.PnContenu.Controls.Add(this._rbEmetteur_EtablissementPrincipal);
            this._pnEmetteur.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnEmetteur.PnContenu.Name = "Contenu";
            this._pnEmetteur.PnContenu.Size = new System.Drawing.Size(713, 155);
            this._pnEmetteur.Size = new System.Drawing.Size(713, 185);
            this._pnEmetteur.TabIndex = 0;
            this._pnEmetteur.Titre = "Emetteur";
            // 
            // _tbEmetteurRaisonSociale
            // 
            this._tbEmetteurRaisonSociale.CbAssocie = this._cbEmetteur_ListeEtablissements;
            this._tbEmetteurRaisonSociale.DecimalKeepZero = false;
            this._tbEmetteurRaisonSociale.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbEmetteurRaisonSociale.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._tbEmetteurRaisonSociale.Location = new System.Drawing.Point(150, 77);
            this._tbEmetteurRaisonSociale.Name = "_tbEmetteurRaisonSociale";
            this._tbEmetteurRaisonSociale.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbEmetteurRaisonSociale.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this._tbEmetteurRaisonSociale.ProprieteAssociee = "RaisonSociale";
            this._tbEmetteurRaisonSociale.Size = new System.Drawing.Size(281, 22);
            this._tbEmetteurRaisonSociale.TabIndex = 13;
            this._tbEmetteurRaisonSociale.TbAssocie = null;
            this._tbEmetteurRaisonSociale.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbEmetteur_ListeEtablissements
            // 
            this._cbEmetteur_ListeEtablissements.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEmetteur_ListeEtablissements.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEmetteur_ListeEtablissements.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdEtablissementFixe", true));
            this._cbEmetteur_ListeEtablissements.DataSourceExterne = null;
            _cbEmetteur_ListeEtablissements_DesignTimeLayout.LayoutString = resources.GetString("_cbEmetteur_ListeEtablissements_DesignTimeLayout.LayoutString");
            this._cbEmetteur_ListeEtablissements.DesignTimeLayout = _cbEmetteur_ListeEtablissements_DesignTimeLayout;
            this._cbEmetteur_ListeEtablissements.DisplayMember = "Label";
            this._cbEmetteur_ListeEtablissements.Enabled = false;
            this._cbEmetteur_ListeEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEmetteur_ListeEtablissements.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._cbEmetteur_ListeEtablissements.Location = new System.Drawing.Point(64, 77);
            this._cbEmetteur_ListeEtablissements.Name = "_cbEmetteur_ListeEtablissements";
            this._cbEmetteur_ListeEtablissements.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbEmetteur_ListeEtablissements.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this._cbEmetteur_ListeEtablissements.SelectedIndex = -1;
            this._cbEmetteur_ListeEtablissements.SelectedItem = null;
            this._cbEmetteur_ListeEtablissements.SelectInDataSource = true;
            this._cbEmetteur_ListeEtablissements.Size = new System.Drawing.Size(83, 22);
            this._cbEmetteur_ListeEtablissements.TabIndex = 9;
            this._cbEmetteur_ListeEtablissements.ValueMember = "InstanceId";
            this._cbEmetteur_ListeEtablissements.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbEmetteur_ListeEtablissements.ValueChanged += new System.EventHandler(this._cbEmetteur_ListeEtablissements_ValueChanged);
            // 
            // _coordonneesEmetteur
            // 
            this._coordonneesEmetteur.Location = new System.Drawing.Point(440, 3);
            this._coordonneesEmetteur.Name = "_coordonneesEmetteur";
            this._coordonneesEmetteur.Size = new System.Drawing.Size(270, 144);
            this._coordonneesEmetteur.TabIndex = 12;
            // 
            // _lbEmetteur
            // 
            this._lbEmetteur.AutoEllipsis = true;
            this._lbEmetteur.AutoSize = true;
            this._lbEmetteur.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEmetteur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEmetteur.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbEmetteur.Location = new System.Drawing.Point(17, 8);
            this._lbEmetteur.Name = "_lbEmetteur";
            this._lbEmetteur.Size = new System.Drawing.Size(161, 14);
            this._lbEmetteur.TabIndex = 11;
            this._lbEmetteur.Text = "Qui envoie les déclarations ?";
            // 
            // _rbEmetteur_Tiers
            // 
            this._rbEmetteur_Tiers.AutoSize = true;
            this._rbEmetteur_Tiers.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "UI_PrendreTiersDeclarant", true));
            this._rbEmetteur_Tiers.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEmetteur_Tiers.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._rbEmetteur_Tiers.Location = new System.Drawing.Point(47, 105);
            this._rbEmetteur_Tiers.Name = "_rbEmetteur_Tiers";
            this._rbEmetteur_Tiers.Size = new System.Drawing.Size(248, 18);
            this._rbEmetteur_Tiers.TabIndex = 10;
            this._rbEmetteur_Tiers.TabStop = true;
            this._rbEmetteur_Tiers.Text = "Un tiers déclarant (expert comptable ...)";
            this._rbEmetteur_Tiers.UseVisualStyleBackColor = true;
            this._rbEmetteur_Tiers.CheckedChanged += new System.EventHandler(this._rbEmetteur_Tiers_CheckedChanged);
            // 
            // _rbEmetteur_AutreEtablissement
            // 
            this._rbEmetteur_AutreEtablissement.AutoSize = true;
            this._rbEmetteur_AutreEtablissement.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "UI_PrendreEtablissementFixe", true));
            this._rbEmetteur_AutreEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEmetteur_AutreEtablissement.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._rbEmetteur_AutreEtablissement.Location = new System.Drawing.Point(47, 57);
            this._rbEmetteur_AutreEtablissement.Name = "_rbEmetteur_AutreEtablissement";
            this._rbEmetteur_AutreEtablissement.Size = new System.Drawing.Size(160, 18);
            this._rbEmetteur_AutreEtablissement.TabIndex = 8;
            this._rbEmetteur_AutreEtablissement.TabStop = true;
            this._rbEmetteur_AutreEtablissement.Text = "Un autre établissement :";
            this._rbEmetteur_AutreEtablissement.UseVisualStyleBackColor = true;
            this._rbEmetteur_AutreEtablissement.CheckedChanged += new System.EventHandler(this._rbEmetteur_AutreEtablissement_CheckedChanged);
            // 
            // _rbEmetteur_EtablissementPrincipal
            // 
            this._rbEmetteur_EtablissementPrincipal.AutoSize = true;
            this._rbEmetteur_EtablissementPrincipal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "PrendreEtablissementPrincipal", true));
            this._rbEmetteur_EtablissementPrincipal.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEmetteur_EtablissementPrincipal.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._rbEmetteur_EtablissementPrincipal.Location = new System.Drawing.Point(47, 31);
            this._rbEmetteur_EtablissementPrincipal.Name = "_rbEmetteur_EtablissementPrincipal";
            this._rbEmetteur_EtablissementPrincipal.Size = new System.Drawing.Size(156, 18);
            this._rbEmetteur_EtablissementPrincipal.TabIndex = 6;
            this._rbEmetteur_EtablissementPrincipal.TabStop = true;
            this._rbEmetteur_EtablissementPrincipal.Text = "L'établissement principal";
            this._rbEmetteur_EtablissementPrincipal.UseVisualStyleBackColor = true;
            this._rbEmetteur_EtablissementPrincipal.CheckedChanged += new System.EventHandler(this._rbEmetteur_EtablissementPrincipal_CheckedChanged);
            // 
            // _pnBanque
            // 
            this._pnBanque.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnBanque.Location = new System.Drawing.Point(0, 525);
            this._pnBanque.Name = "_pnBanque";
            // 
            // _pnBanque.Contenu
            // 
            this._pnBanque.PnContenu.Controls.Add(this._pnGrilleIdentitesBancaires);
            this._pnBanque.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnBanque.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnBanque.PnContenu.Name = "Contenu";
            this._pnBanque.PnContenu.Size = new System.Drawing.Size(713, 130);
            this._pnBanque.Size = new System.Drawing.Size(713, 160);
            this._pnBanque.TabIndex = 1;
            this._pnBanque.Titre = "Identité bancaire";
            // 
            // _pnGrilleIdentitesBancaires
            // 
            this._pnGrilleIdentitesBancaires.BackColor = System.Drawing.Color.Transparent;
            this._pnGrilleIdentitesBancaires.BorderColor = System.Drawing.Color.Transparent;
            this._pnGrilleIdentitesBancaires.Controls.Add(this._grilleIdentitesBancaires);
            this._pnGrilleIdentitesBancaires.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnGrilleIdentitesBancaires.Edge = 0;
            this._pnGrilleIdentitesBancaires.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnGrilleIdentitesBancaires.Image = null;
            this._pnGrilleIdentitesBancaires.Location = new System.Drawing.Point(0, 0);
            this._pnGrilleIdentitesBancaires.Name = "_pnGrilleIdentitesBancaires";
            this._pnGrilleIdentitesBancaires.PanelAOuvrirFermer = null;
            this._pnGrilleIdentitesBancaires.Selected = false;
            this._pnGrilleIdentitesBancaires.Size = new System.Drawing.Size(713, 130);
            this._pnGrilleIdentitesBancaires.TabIndex = 29;
            this._pnGrilleIdentitesBancaires.Titre = null;
            // 
            // _grilleIdentitesBancaires
            // 
            this._grilleIdentitesBancaires.AllowColumnDrag = false;
            this._grilleIdentitesBancaires.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._grilleIdentitesBancaires.AutoFit = false;
            this._grilleIdentitesBancaires.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            this._grilleIdentitesBancaires.BuiltInTextsData = resources.GetString("_grilleIdentitesBancaires.BuiltInTextsData");
            this._grilleIdentitesBancaires.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            this._grilleIdentitesBancaires.DataSource = this._linkListeIdentitesBancaires;
            _grilleIdentitesBancaires_DesignTimeLayout.LayoutString = resources.GetString("_grilleIdentitesBancaires_DesignTimeLayout.LayoutString");
            this._grilleIdentitesBancaires.DesignTimeLayout = _grilleIdentitesBancaires_DesignTimeLayout;
            this._grilleIdentitesBancaires.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleIdentitesBancaires.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._grilleIdentitesBancaires.GroupByBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this._grilleIdentitesBancaires.GroupByBoxVisible = false;
            this._grilleIdentitesBancaires.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._grilleIdentitesBancaires.Location = new System.Drawing.Point(0, 0);
            this._grilleIdentitesBancaires.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this._grilleIdentitesBancaires.Name = "_grilleIdentitesBancaires";
            this._grilleIdentitesBancaires.ScrollBars = Janus.Windows.GridEX.ScrollBars.Automatic;
            this._grilleIdentitesBancaires.Size = new System.Drawing.Size(713, 130);
            this._grilleIdentitesBancaires.TabIndex = 30;
            // 
            // _linkListeIdentitesBancaires
            // 
            this._linkListeIdentitesBancaires.AllowNew = true;
            this._linkListeIdentitesBancaires.DataSource = typeof(ParametrageDSNIdentiteBancaireSpecifiqueBindingObject);
            this._linkListeIdentitesBancaires.DataSourceType = typeof(ParametrageDSNIdentiteBancaireSpecifiqueBindingObject);
            this._linkListeIdentitesBancaires.ParentContainer = this;
            // 
            // _linkParametrageBanque
            // 
            this._linkParametrageBanque.AllowNew = true;
            this._linkParametrageBanque.DataSource = typeof(ParametrageDSNIdentiteBancaireBindingObject);
            this._linkParametrageBanque.DataSourceType = typeof(ParametrageDSNIdentiteBancaireBindingObject);
            this._linkParametrageBanque.ParentContainer = this;
            // 
            // _linkSociete
            // 
            this._linkSociete.AllowNew = true;
            this._linkSociete.DataSource = typeof(SocieteBindingObject);
            this._linkSociete.DataSourceType = typeof(SocieteBindingObject);
            this._linkSociete.ParentContainer = this;
            // 
            // _pnContact
            // 
            this._pnContact.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnContact.Location = new System.Drawing.Point(0, 185);
            this._pnContact.Name = "_pnContact";
            // 
            // _pnContact.Contenu
            // 
            this._pnContact.PnContenu.Controls.Add(this._pnGrilleContactDeclaration);
            this._pnContact.PnContenu.Controls.Add(this._coordonneesContactDeclare);
            this._pnContact.PnContenu.Controls.Add(this._rbContact_Autre);
            this._pnContact.PnContenu.Controls.Add(this._rbContact_Emetteur);
            this._pnContact.PnContenu.Location = new System.Drawing.Point(0, 31);
            this._pnContact.PnContenu.Name = "Contenu";
            this._pnContact.PnContenu.Size = new System.Drawing.Size(713, 309);
            this._pnContact.Size = new System.Drawing.Size(713, 340);
            this._pnContact.TabIndex = 2;
            this._pnContact.Titre = "Contacts destinataires des comptes-rendus métiers";
            // 
            // _pnGrilleContactDeclaration
            // 
            this._pnGrilleContactDeclaration.BackColor = System.Drawing.Color.Transparent;
            this._pnGrilleContactDeclaration.BorderColor = System.Drawing.Color.Transparent;
            this._pnGrilleContactDeclaration.Controls.Add(this._grilleContactsDeclares);
            this._pnGrilleContactDeclaration.Edge = 0;
            this._pnGrilleContactDeclaration.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnGrilleContactDeclaration.Image = null;
            this._pnGrilleContactDeclaration.Location = new System.Drawing.Point(3, 150);
            this._pnGrilleContactDeclaration.Name = "_pnGrilleContactDeclaration";
            this._pnGrilleContactDeclaration.PanelAOuvrirFermer = null;
            this._pnGrilleContactDeclaration.Selected = false;
            this._pnGrilleContactDeclaration.Size = new System.Drawing.Size(707, 159);
            this._pnGrilleContactDeclaration.TabIndex = 13;
            this._pnGrilleContactDeclaration.Titre = null;
            // 
            // _grilleContactsDeclares
            // 
            this._grilleContactsDeclares.AllowColumnDrag = false;
            this._grilleContactsDeclares.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._grilleContactsDeclares.AutoFit = false;
            this._grilleContactsDeclares.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            this._grilleContactsDeclares.BuiltInTextsData = resources.GetString("_grilleContactsDeclares.BuiltInTextsData");
            this._grilleContactsDeclares.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            this._grilleContactsDeclares.DataSource = this._linkListeContactDeclareCRM;
            _grilleContactsDeclares_DesignTimeLayout.LayoutString = resources.GetString("_grilleContactsDeclares_DesignTimeLayout.LayoutString");
            this._grilleContactsDeclares.DesignTimeLayout = _grilleContactsDeclares_DesignTimeLayout;
            this._grilleContactsDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleContactsDeclares.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._grilleContactsDeclares.GroupByBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this._grilleContactsDeclares.GroupByBoxVisible = false;
            this._grilleContactsDeclares.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._grilleContactsDeclares.Location = new System.Drawing.Point(0, 0);
            this._grilleContactsDeclares.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this._grilleContactsDeclares.Name = "_grilleContactsDeclares";
            this._grilleContactsDeclares.ScrollBars = Janus.Windows.GridEX.ScrollBars.Automatic;
            this._grilleContactsDeclares.Size = new System.Drawing.Size(707, 159);
            this._grilleContactsDeclares.TabIndex = 16;
            // 
            // _linkListeContactDeclareCRM
            // 
            this._linkListeContactDeclareCRM.AllowNew = true;
            this._linkListeContactDeclareCRM.DataSource = typeof(AutreContactDeclareCRMBindingObject);
            this._linkListeContactDeclareCRM.DataSourceType = typeof(AutreContactDeclareCRMBindingObject);
            this._linkListeContactDeclareCRM.ParentContainer = this;
            // 
            // _coordonneesContactDeclare
            // 
            this._coordonneesContactDeclare.Location = new System.Drawing.Point(440, 8);
            this._coordonneesContactDeclare.Name = "_coordonneesContactDeclare";
            this._coordonneesContactDeclare.Size = new System.Drawing.Size(270, 102);
            this._coordonneesContactDeclare.TabIndex = 12;
            // 
            // _rbContact_Autre
            // 
            this._rbContact_Autre.AutoSize = true;
            this._rbContact_Autre.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkParametrageContactDeclare, "UI_PrendreAutreContactDeclare", true));
            this._rbContact_Autre.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbContact_Autre.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._rbContact_Autre.Location = new System.Drawing.Point(47, 130);
            this._rbContact_Autre.Name = "_rbContact_Autre";
            this._rbContact_Autre.Size = new System.Drawing.Size(112, 18);
            this._rbContact_Autre.TabIndex = 10;
            this._rbContact_Autre.TabStop = true;
            this._rbContact_Autre.Text = "Autres contacts";
            this._rbContact_Autre.UseVisualStyleBackColor = true;
            this._rbContact_Autre.CheckedChanged += new System.EventHandler(this._rbContact_Autre_CheckedChanged);
            // 
            // _linkParametrageContactDeclare
            // 
            this._linkParametrageContactDeclare.AllowNew = true;
            this._linkParametrageContactDeclare.DataSource = typeof(ParametrageDSNContactDeclareBindingObject);
            this._linkParametrageContactDeclare.DataSourceType = typeof(ParametrageDSNContactDeclareBindingObject);
            this._linkParametrageContactDeclare.ParentContainer = this;
            // 
            // _rbContact_Emetteur
            // 
            this._rbContact_Emetteur.AutoSize = true;
            this._rbContact_Emetteur.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkParametrageContactDeclare, "PrendreEmetteur", true));
            this._rbContact_Emetteur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbContact_Emetteur.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._rbContact_Emetteur.Location = new System.Drawing.Point(47, 10);
            this._rbContact_Emetteur.Name = "_rbContact_Emetteur";
            this._rbContact_Emetteur.Size = new System.Drawing.Size(77, 18);
            this._rbContact_Emetteur.TabIndex = 6;
            this._rbContact_Emetteur.TabStop = true;
            this._rbContact_Emetteur.Text = "Emetteur";
            this._rbContact_Emetteur.UseVisualStyleBackColor = true;
            this._rbContact_Emetteur.CheckedChanged += new System.EventHandler(this._rbContact_Emetteur_CheckedChanged);
            // 
            // _pnCoordNetEntreprise
            // 
            this._pnCoordNetEntreprise.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnCoordNetEntreprise.Location = new System.Drawing.Point(0, 685);
            this._pnCoordNetEntreprise.Name = "_pnCoordNetEntreprise";
            // 
            // _pnCoordNetEntreprise.Contenu
            // 
            this._pnCoordNetEntreprise.PnContenu.Controls.Add(this.lb_infosNetEntrepriseDossier);
            this._pnCoordNetEntreprise.PnContenu.Controls.Add(this._coordonneesNetEntreprise);
            this._pnCoordNetEntreprise.PnContenu.Controls.Add(this._lbCoordNetEntreprise);
            this._pnCoordNetEntreprise.PnContenu.Controls.Add(this._rbCoordNetEntreprise_Utilisateur);
            this._pnCoordNetEntreprise.PnContenu.Controls.Add(this._rbCoordNetEntreprise_Dossier);
            this._pnCoordNetEntreprise.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnCoordNetEntreprise.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnCoordNetEntreprise.PnContenu.Name = "Contenu";
            this._pnCoordNetEntreprise.PnContenu.Size = new System.Drawing.Size(713, 150);
            this._pnCoordNetEntreprise.Size = new System.Drawing.Size(713, 180);
            this._pnCoordNetEntreprise.TabIndex = 3;
            this._pnCoordNetEntreprise.Titre = "Coordonnées du déclarant Net entreprise";
            // 
            // lb_infosNetEntrepriseDossier
            // 
            this.lb_infosNetEntrepriseDossier.AutoEllipsis = true;
            this.lb_infosNetEntrepriseDossier.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.lb_infosNetEntrepriseDossier.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lb_infosNetEntrepriseDossier.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this.lb_infosNetEntrepriseDossier.Location = new System.Drawing.Point(148, 52);
            this.lb_infosNetEntrepriseDossier.Name = "lb_infosNetEntrepriseDossier";
            this.lb_infosNetEntrepriseDossier.Size = new System.Drawing.Size(283, 69);
            this.lb_infosNetEntrepriseDossier.TabIndex = 12;
            this.lb_infosNetEntrepriseDossier.Text = "Si vous souhaitez transmettre l'identifiant de connexion Net entreprise à partir de la Paye, vous devez au préalable supprimer les informations éventuellement saisies manuellement dans DS.";
            // 
            // _coordonneesNetEntreprise
            // 
            this._coordonneesNetEntreprise.Location = new System.Drawing.Point(440, 7);
            this._coordonneesNetEntreprise.Name = "_coordonneesNetEntreprise";
            this._coordonneesNetEntreprise.Size = new System.Drawing.Size(281, 144);
            this._coordonneesNetEntreprise.TabIndex = 0;
            // 
            // _lbCoordNetEntreprise
            // 
            this._lbCoordNetEntreprise.AutoEllipsis = true;
            this._lbCoordNetEntreprise.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbCoordNetEntreprise.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCoordNetEntreprise.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbCoordNetEntreprise.Location = new System.Drawing.Point(17, 8);
            this._lbCoordNetEntreprise.Name = "_lbCoordNetEntreprise";
            this._lbCoordNetEntreprise.Size = new System.Drawing.Size(417, 31);
            this._lbCoordNetEntreprise.TabIndex = 11;
            this._lbCoordNetEntreprise.Text = "Compte d'envoi :";
            // 
            // _rbCoordNetEntreprise_Utilisateur
            // 
            this._rbCoordNetEntreprise_Utilisateur.AutoSize = true;
            this._rbCoordNetEntreprise_Utilisateur.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkSociete, "UI_DSNNetEntrepriseParUtilisateur", true));
            this._rbCoordNetEntreprise_Utilisateur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbCoordNetEntreprise_Utilisateur.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._rbCoordNetEntreprise_Utilisateur.Location = new System.Drawing.Point(47, 91);
            this._rbCoordNetEntreprise_Utilisateur.Name = "_rbCoordNetEntreprise_Utilisateur";
            this._rbCoordNetEntreprise_Utilisateur.Size = new System.Drawing.Size(78, 18);
            this._rbCoordNetEntreprise_Utilisateur.TabIndex = 10;
            this._rbCoordNetEntreprise_Utilisateur.TabStop = true;
            this._rbCoordNetEntreprise_Utilisateur.Text = "Utilisateur";
            this._rbCoordNetEntreprise_Utilisateur.UseVisualStyleBackColor = true;
            this._rbCoordNetEntreprise_Utilisateur.CheckedChanged += new System.EventHandler(this._rbCoordNetEntreprise_Utilisateur_CheckedChanged);
            // 
            // _rbCoordNetEntreprise_Dossier
            // 
            this._rbCoordNetEntreprise_Dossier.AutoSize = true;
            this._rbCoordNetEntreprise_Dossier.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkSociete, "DSNNetEntrepriseParDossier", true));
            this._rbCoordNetEntreprise_Dossier.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbCoordNetEntreprise_Dossier.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._rbCoordNetEntreprise_Dossier.Location = new System.Drawing.Point(47, 52);
            this._rbCoordNetEntreprise_Dossier.Name = "_rbCoordNetEntreprise_Dossier";
            this._rbCoordNetEntreprise_Dossier.Size = new System.Drawing.Size(63, 18);
            this._rbCoordNetEntreprise_Dossier.TabIndex = 6;
            this._rbCoordNetEntreprise_Dossier.TabStop = true;
            this._rbCoordNetEntreprise_Dossier.Text = "Dossier";
            this._rbCoordNetEntreprise_Dossier.UseVisualStyleBackColor = true;
            this._rbCoordNetEntreprise_Dossier.CheckedChanged += new System.EventHandler(this._rbCoordNetEntreprise_Dossier_CheckedChanged);
            // 
            // ParametrageDSN_Declaration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ParametrageDSN_Declaration";
            this.Size = new System.Drawing.Size(730, 498);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._pnEmetteur.PnContenu.ResumeLayout(false);
            this._pnEmetteur.PnContenu.PerformLayout();
            this._pnEmetteur.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbEmetteur_ListeEtablissements)).EndInit();
            this._pnBanque.PnContenu.ResumeLayout(false);
            this._pnBanque.ResumeLayout(false);
            this._pnGrilleIdentitesBancaires.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleIdentitesBancaires)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkListeIdentitesBancaires)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkParametrageBanque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkSociete)).EndInit();
            this._pnContact.PnContenu.ResumeLayout(false);
            this._pnContact.PnContenu.PerformLayout();
            this._pnContact.ResumeLayout(false);
            this._pnGrilleContactDeclaration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleContactsDeclares)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkListeContactDeclareCRM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkParametrageContactDeclare)).EndInit();
            this._pnCoordNetEntreprise.PnContenu.ResumeLayout(false);
            this._pnCoordNetEntreprise.PnContenu.PerformLayout();
            this._pnCoordNetEntreprise.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These controls and binding sources are created and bound in InitializeComponent. The
        /// handlers above read their Checked and selection state directly.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnEmetteur;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEmetteur;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbEmetteur_Tiers;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbEmetteur_ListeEtablissements;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbEmetteur_AutreEtablissement;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbEmetteur_EtablissementPrincipal;
        private AlteTra.Desktop.Forms.Commun.Tools.FicheCoordonnees_Visu _coordonneesEmetteur;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbEmetteurRaisonSociale;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnBanque;
        private Valdera.Winforms.Binding.UbiBindingSource _linkParametrageBanque;
        private Valdera.Winforms.Binding.UbiBindingSource _linkSociete;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnContact;
        private AlteTra.Desktop.Forms.Commun.Tools.FicheContactDeclare_Visu _coordonneesContactDeclare;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbContact_Autre;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbContact_Emetteur;
        private Valdera.Winforms.Binding.UbiBindingSource _linkParametrageContactDeclare;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnCoordNetEntreprise;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbCoordNetEntreprise;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbCoordNetEntreprise_Utilisateur;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbCoordNetEntreprise_Dossier;
        private AlteTra.Desktop.Forms.DSN.Tools.DSNCoordonneesNetEntreprise_Visu _coordonneesNetEntreprise;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew lb_infosNetEntrepriseDossier;
        /// <summary>
        /// This source is reloaded by RafraichirListeContactsDeclares, and the source on the next
        /// line by RafraichirListeIdentitesBancaires, after each change.
        /// </summary>
        private Valdera.Winforms.Binding.UbiBindingSource _linkListeContactDeclareCRM;
        private Valdera.Winforms.Binding.UbiBindingSource _linkListeIdentitesBancaires;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnGrilleContactDeclaration;
        /// <summary>
        /// Its delete button gets the contact deletion handler in LoadDataSources, not through the
        /// grid's delegates.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleContactsDeclares;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnGrilleIdentitesBancaires;
        /// <summary>
        /// Its AvantSupprimerLignes hook blocks deletion of the indemnité maladie row.
        /// </summary>
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleIdentitesBancaires;

        #endregion
    }
}
