using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.MSA;
using AlteTra.Desktop.Forms.Orchestra.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.Forms.Orchestra.Pages
{
    /// <summary>
    /// Liste des dossiers déclaratifs enregistrés et possibilité de créer de nouveaux dossiers.
    /// </summary>
    partial class Dossiers_Suivi : PaieFiche
    {
        /// <summary>
        /// Dossier that was open before a restore and must be reconnected afterwards; null when
        /// there is nothing to reconnect.
        /// </summary>
        private IBaseSociete _previousDossier;

        #region Constructeurs

        /// <summary>
        /// Chains to the public constructor with no owner window.
        /// </summary>
        private Dossiers_Suivi() : this(null) { }

        /// <summary>
        /// Crée une nouvelle instance de <see cref="Dossiers_Suivi"/>.
        /// </summary>
        /// <param name="owner">Fenêtre parent.</param>
        public Dossiers_Suivi(PaieForm owner)
            : base(TypeFiche.Fermer, owner)
        {
            InitializeComponent();
            this._btReferencer.Icon = CstIcons.Referencer;
            this._btRestaurer.Icon = CstIcons.Restaurer;
            this._btSauvegarder.Icon = CstIcons.Sauvegarder;

            this.Title = "Administration";
            this.Titre = "Suivi des dossiers";

            // Save and restore stay hidden in both the buttons and the context menu, along with
            // the separator, whatever the selection.
            this._btRestaurer.Visible = false;
            this._btSauvegarder.Visible = false;
            _sauvergardeItem.Visible = false;
            _restaurerItem.Visible = false;
            toolStripSeparator1.Visible = false;

            // When the application is driven through COM, referencing is hidden both as a button
            // and in the context menu.
            if (PaieSettings.AppelCOM)
            {
                this._btReferencer.Visible = false;
                this._referencerItem.Visible = false;
            }

            // The delete column and its confirmation prompt exist only when deleting dossiers is
            // allowed by the settings.
            if (PaieSettings.Autorise_SupprimerDossier)
            {
                _grilleDossiers.AddDeleteColumn(true, "Confirmez-vous la suppression du dossier ?");
                _grilleDossiers.AvantSupprimerLignes = this._onDeleteDossier;
            }

            // On corrige le libellé de la colonne pour SQL Express.
            this._grilleDossiers.GroupByBoxVisible = false;
            // Column captions follow the database engine: a file and its path for SQL Express, a
            // database and its server otherwise.
            this._grilleDossiers.RootTable.Columns["BaseDossier"].Caption = PaieDesktopManager.TypeSGBD == TypeSGBD.SQLEXPRESS ? "Fichier" : "Base";
            this._grilleDossiers.RootTable.Columns["CheminDossier"].Caption = PaieDesktopManager.TypeSGBD == TypeSGBD.SQLEXPRESS ? "Chemin" : "Serveur";
        }

        #endregion

        #region Grille

        /// <summary>
        /// <list type="bullet">
        ///     <listheader>
        ///         <description>Remplit la grille à la création du control</description>
        ///     </listheader>
        ///     <item>
        ///         <description>Fonction déclenchée à la création du control</description>
        ///     </item>
        /// </list>
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this._remplitGrille();
        }

        /// <summary>
        /// <list type="bullet">
        ///     <listheader>
        ///         <description>Déclenche l'enclenchement des commandes des boutons</description>
        ///     </listheader>
        ///     <item>
        ///         <description>Fonction déclenchée au changement de sélection de la grille</description>
        ///     </item>
        /// </list>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _grilleDossiers_SelectionChanged(object sender, EventArgs e)
        {
            this._initCmdButtons();
        }

        /// <summary>
        /// <list type="bullet">
        ///     <listheader>
        ///         <description>Enclenche l’état du boutton actif sélectionné</description>
        ///     </listheader>
        ///     <item>
        ///         <description>Définie l’état du boutton actif dans les options du menu Dossier</description>
        ///     </item>
        /// </list>
        /// </summary>
        private void _initCmdButtons()
        {
            // Save and restore are enabled only when the grid has a current row; with an empty
            // list they stay disabled.
            _btSauvegarder.Enabled = this._grilleDossiers.CurrentRow != null;
            _sauvergardeItem.Enabled = this._grilleDossiers.CurrentRow != null;

            _btRestaurer.Enabled = this._grilleDossiers.CurrentRow != null;
            _restaurerItem.Enabled = this._grilleDossiers.CurrentRow != null;
        }

        /// <summary>
        /// <list type="bullet">
        ///     <listheader>
        ///         <description>Remplit la grille</description>
        ///     </listheader>
        ///     <item>
        ///         <description>Remplit la grille avec les élements de sélection</description>
        ///     </item>
        /// </list>
        /// </summary>
        private void _remplitGrille()
        {
            // Reloads every dossier into the binding source; the current row may change, so button
            // states are recomputed after it.
            BindingSource.SelectAll();

            this._initCmdButtons();
        }

        private bool _verifyConnexions(IBaseSociete baseSociete, bool reconnectDossier)
        {
            // Cleared on every call so a dossier kept by an earlier check is never reconnected
            // after a later, unrelated action.
            _previousDossier = null;

            // Suppression du dossier ouvert.
            if (baseSociete.NbConnexions > 1)
            {
                // NbConnexions counts this session too, so any value above 1 means other users are
                // connected and the action is refused before any prompt.
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Traitement impossible : Des utilisateurs sont connectés à ce dossier.");
                return false;
            }

            if (baseSociete.Helper.EqualsPaieMainManager(CurrentPaieMainManager))
            {
                if (PaieMessageBoxHelper.PaieMessageBoxYesNo(this, "Vous êtes connecté à ce dossier, souhaitez-vous vous déconnecter ?", PaieMessageBoxHelper.CaptionAttention) == DialogResult.Yes)
                {
                    // Suppression du dossier actuellement connecté.
                    PaieDesktopManager.CloseIfCurrentPaieMainManager(baseSociete);
                    // The grid is refilled right after the current dossier is closed, so the list
                    // and button states reflect the closed connection before the caller goes on.
                    this._remplitGrille();

                    // Only callers passing true get the dossier back afterwards; deletion passes
                    // false, so a deleted dossier is never reopened.
                    if (reconnectDossier)
                    {
                        // Le dossier actuel ne sera reconnecté qu'en cas d'action sur le choix sélectionné, ex: sauvegarde, restauration.
                        _previousDossier = baseSociete;
                    }
                }
                else
                {
                    // Declining to disconnect aborts the action; the current dossier stays open.
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region Gestion Menu

        /// <summary>
        ///  Suppression d'un dossier Portail.
        /// </summary>
        private void _onDeleteDossier(PaieRowActionCancelEventArgs e)
        {
            // -- On vérifie que la suppression est autorisée
            if (PaieSettings.Autorise_SupprimerDossier == false)
            {
                // Repeats the constructor check, so the handler does nothing if the setting is off
                // when it runs.
                return;
            }

            // One error container is shared by every selected row and filled by reference, so
            // errors from earlier rows are still in it when later rows are shown.
            UbiErrorContainer _errors = new UbiErrorContainer();

            foreach (GridEXRow row in e.Rows)
            {
                IBaseSociete baseSociete = ((BaseSocieteBindingObject)row.DataRow).BaseSocieteInstance;

                // False is passed because a deleted dossier must not be reconnected.
                if (this._verifyConnexions(baseSociete, false))
                {
                    // Suppression du dossier déclaratif.
                    CurrentOrchestraMainManager.AdministrationManager.SuppressionBaseDonnees(baseSociete, ref _errors);
                    if (PaieErreursPage.ShowErrors("Suppression du dossier", _errors, this))
                    {
                        // As soon as ShowErrors returns true, the remaining selected rows are not
                        // processed at all.
                        break;
                    }
                }
                // Cancel is set for every row reached, whether or not its deletion went ahead; the
                // grid is then rebuilt from the data by the refill below.
                e.Cancel = true;
            }

            this._remplitGrille();
        }
        #endregion

        #region Evenement

        /// <summary>
        /// <list type="bullet">
        ///     <listheader>
        ///         <description>Référence un dossier</description>
        ///     </listheader>
        ///     <item>
        ///         <description>Ouvre la page de geston des référencements</description>
        ///     </item>
        /// </list>
        /// </summary>
        private void _referencer()
        {
            AdministrationHelper.Referencer(this, Guid.Empty);
            _remplitGrille();
        }

        /// <summary>
        /// <list type="bullet">
        ///     <listheader>
        ///         <description>Appel de la méthode _referencer()</description>
        ///     </listheader>
        ///     <item>
        ///         <description>Déclenche la méthode _referencer() permettant le référencement des dossiers</description>
        ///     </item>
        /// </list>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btReferencer_Click(object sender, EventArgs e)
        {
            this._referencer();
        }

        /// <summary>
        /// <list type="bullet">
        ///     <listheader>
        ///         <description>Appel de la méthode _referencer()</description>
        ///     </listheader>
        ///     <item>
        ///         <description>Déclenche la méthode _referencer() permettant le référencement des dossiers</description>
        ///     </item>
        /// </list>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _referencerItem_Click(object sender, EventArgs e)
        {
            this._referencer();
        }

        private void _sauvegarde()
        {
            // Only record rows carry a BaseSocieteBindingObject; group or other row types, and an
            // empty grid, are ignored.
            if (this._grilleDossiers.CurrentRow is null || this._grilleDossiers.CurrentRow.RowType != RowType.Record)
            {
                return;
            }
            IBaseSociete baseSociete = ((BaseSocieteBindingObject)this._grilleDossiers.CurrentRow.DataRow).BaseSocieteInstance;
          
            AdministrationHelper.Sauvegarder(this, baseSociete);
        }

        private void _sauvergardeItem_Click(object sender, EventArgs e)
        {
            this._sauvegarde();
        }

        private void _btSauvegarder_Click(object sender, EventArgs e)
        {
            this._sauvegarde();
        }


        private void _restauration()
        {
            // Same guard as for saving: nothing happens without a current record row.
            if (this._grilleDossiers.CurrentRow is null || this._grilleDossiers.CurrentRow.RowType != RowType.Record)
            {
                return;
            }
            IBaseSociete baseSociete = ((BaseSocieteBindingObject)this._grilleDossiers.CurrentRow.DataRow).BaseSocieteInstance;
            
            // True is passed so that, if the user agreed to disconnect from the dossier being
            // restored, it can be reopened once restoration is done.
            if (this._verifyConnexions(baseSociete, true))
            {
                if (AdministrationHelper.Restaurer(this, baseSociete, Guid.Empty))
                {
                    // Reconnection happens only when Restaurer returned true; a failed or
                    // cancelled restore leaves the application with no dossier open.
                    if (this._previousDossier != null)
                    {
                        // On reconnecte le dossier qui était actuellement connecté.
                        PaieDesktopManager.SetCurrentPaieMainManager(this._previousDossier, true);
                    }
                }
            }
        }

        private void _restaurerItem_Click(object sender, EventArgs e)
        {
            this._restauration();
        }

        private void _btRestaurer_Click(object sender, EventArgs e)
        {
            this._restauration();
        }

        #endregion

        #region methodes
        /// <summary>
        /// Permet de fermer la fiche des dossiers. 
        /// </summary>
        /// <returns>Retourn true si on peut fermer la fiche sinon false  </returns>
        protected override bool SpecificAllowClose()
        {
            if (CurrentPaieMainManager == null)
            {
#pragma warning disable RS0030 // Do not used banned APIs
                // With no dossier open, closing is always allowed; if VerifyConnexion does not
                // succeed, or under COM, the application is flagged to leave instead of running
                // without a dossier.
                if (!PaieSettings.AppelCOM && PaieDesktopHelper.VerifyConnexion(true, this))
#pragma warning restore RS0030 // Do not used banned APIs
                    return true;

                NeedToLeaveApplication = true;
                return true;
            }


            return true;
        }

        private void _grilleDossiers_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Under COM, double-clicking never switches dossier.
            if (!PaieSettings.AppelCOM)
            {
                IBaseSociete baseSociete = ((BaseSocieteBindingObject)_grilleDossiers.CurrentRow.DataRow).BaseSocieteInstance;
                // Double-clicking the dossier already open does nothing and the screen stays open;
                // any other dossier becomes current and the screen closes.
                if (!baseSociete.Helper.EqualsPaieMainManager(CurrentPaieMainManager))
                {
                    PaieDesktopManager.SetCurrentPaieMainManager(baseSociete, true);
                    Close();
                }
            }
        }
        #endregion
    }
}
