/*
 * Provides a confirmation dialog that clears the delegate-management code and recipient code on
 * the stored establishment contracts. The OK button asks for confirmation, then walks every
 * contract returned by the external link manager and nulls both codes where needed. It commits all
 * changes in one transaction scope and shows a per-contract information log. The static
 * AfficheModale creates, shows and disposes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;


namespace AlteTra.Desktop.Forms.Commun.Tools
{
    ///<summary>Modale Suppression sur les contrats des établissements non liés aux infos sociales de paie</summary>
    internal class NettoyageContratsEtablissement : PaieFicheModale
    {
        #region champs

        private IContainer components;
        /// <summary>
        /// The six labels hold the fixed warning text, stacked vertically in PnFicheContainer by
        /// InitializeComponent.
        /// </summary>
        private PaieLabelNew _lbSelectionEtablissement;
        private PaieLabelNew paieLabelNew3;
        private PaieLabelNew paieLabelNew2;
        private PaieLabelNew paieLabelNew1;
        private PaieLabelNew paieLabelNew5;
        private PaieLabelNew paieLabelNew4;

        #endregion

        #region constructeurs

        /// <summary>Constructeur masqué</summary>
        private NettoyageContratsEtablissement() : this(null)
        {
        }

        /// <summary>Constructeur</summary>
        /// <param name="owner">Formulaire parent</param>
        public NettoyageContratsEtablissement(PaieForm owner) : base(PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            // Runs first so the designer controls exist before the header and title properties of
            // the base fiche are set.
            InitializeComponent();
            ShowHeader = false;
            Title = "Suppression des données contrats sociaux";
        }

        #endregion

        #region methodes


        /// <summary>Afficher le formulaire</summary>
        /// <param name="owner">Fiche parente</param>
        public static void AfficheModale(PaieForm owner)
        {
            // The using block disposes the dialog as soon as ShowDialog returns, whatever the user
            // clicked.
            using (NettoyageContratsEtablissement nettoyageContratsEtablissement = new NettoyageContratsEtablissement(owner))
            {
                if (nettoyageContratsEtablissement == null || nettoyageContratsEtablissement.IsDisposed) return;
                nettoyageContratsEtablissement.ShowDialog();
            }
        }

        /// <summary>
        /// Wired to BtOK.Click in InitializeComponent; nothing changes unless the user confirms the
        /// message box.
        /// </summary>
        private void BtOK_Click(object sender, EventArgs e)
        {
            //Demander confirmation pour lancer le traitement
            if (PaieMessageBoxHelper.PaieMessageBoxOkCancel(this, "Confirmez-vous le lancement de ce traitement ?") == DialogResult.OK)
            {
                // Collects one information message per processed contract; it is passed to Commit
                // and then displayed.
                Valdera.Kernel.Core.UbiErrorContainer err = new();

                // All the nulling below happens inside this scope, so the single Commit after the
                // loop persists every change in one call.
                using (Valdera.Kernel.Meta.UbiTransactionScope tr = new(CurrentPaieMainManager))
                {
                    var listecontratEtab = CurrentPaieMainManager.LienPaieExterneManager.GetAllEtablissementContratExternes();
                    // On parcourt les contrats de tous les établissements
                    foreach (AlteTra.Model.LienPaieExterne.IEtablissementContratExterne etabContrat in listecontratEtab)
                    {
                        // Contracts without an IDContrat are skipped entirely and get no message
                        // in the log.
                        if (etabContrat.IDContrat != null)
                        {
                            // On détermine si l'établissement a un contrat
                            if (CurrentPaieMainManager.LienPaieExterneManager.GetEtablissementContratExterneBySK(etabContrat.IdEtablissement, etabContrat.IdCaisseExterne, null) != null)
                            {
                                // If either code is non-null, both are cleared. For example, with
                                // codes 'X' and null, the log reads "… = 'X' … = ''", because null
                                // concatenates as an empty string.
                                if (etabContrat.CodeDelegataireGestion != null || etabContrat.CodeDestinataire != null)
                                {
                                    // Enregistrement des informations suite traitement
                                    err.AddInformation("Le contrat " + etabContrat.IDContrat + " de l'établissement " + etabContrat.Etablissement?.Code +
                                                  " associé à la caisse " + etabContrat.CaisseExterne?.Code +
                                                  " a été traité." +
                                                  "\nAvant traitement : Code délégataire de gestion = '" +
                                                  etabContrat.CodeDelegataireGestion + "' Code destinataire = '" +
                                                  etabContrat.CodeDestinataire + "'"
                                                 );

                                    etabContrat.CodeDelegataireGestion = null;
                                    etabContrat.CodeDestinataire = null;
                                    // Skips the "needs no processing" message, so each contract
                                    // gets exactly one log line.
                                    continue;
                                }
                            }

                            // Enregistrement des informations suite Non traitement
                            err.AddInformation("Le contrat " + etabContrat.IDContrat + " de l'établissement " + etabContrat.Etablissement?.Code +
                                              " associé à la caisse " + etabContrat.CaisseExterne?.Code +
                                              " ne nécessite pas de traitement.");
                        }

                    }

                    // Receives the error container, so the messages gathered above go into the
                    // commit.
                    tr.Commit(err, true);
                }
                // Shown after the scope is disposed and filtered to Information severity, which is
                // the only kind added above.
                PaieErreursPage.ShowModal("Suppression des données contrats sociaux", err, new[] { Valdera.Kernel.Core.UbiError.SeverityEnum.Information }, this, null);



            }
        }
        #endregion

        #region composants

        /// <summary>Libérer les ressources utilisées</summary>
        /// <param name="disposing">true si les ressources managées doivent être libérées</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always called, so the base fiche releases its own resources even when components is
            // null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and BindingSource initialisation begun before the controls change,
        /// then resumed at the end, so layout is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this._lbSelectionEtablissement = new PaieLabelNew();
            this.paieLabelNew1 = new PaieLabelNew();
            this.paieLabelNew2 = new PaieLabelNew();
            this.paieLabelNew3 = new PaieLabelNew();
            this.paieLabelNew4 = new PaieLabelNew();
            this.paieLabelNew5 = new PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this.paieLabelNew5);
            this.PnFicheContainer.Controls.Add(this.paieLabelNew4);
            this.PnFicheContainer.Controls.Add(this.paieLabelNew3);
            this.PnFicheContainer.Controls.Add(this.paieLabelNew2);
            this.PnFicheContainer.Controls.Add(this.paieLabelNew1);
            this.PnFicheContainer.Controls.Add(this._lbSelectionEtablissement);
            this.PnFicheContainer.Margin = new Padding(4, 4, 4, 4);
            this.PnFicheContainer.Size = new Size(409, 142);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
            this.BtOK.Click += new EventHandler(this.BtOK_Click);
            // 
            // PnContenu
            // 
            this.PnContenu.Margin = new Padding(4, 4, 4, 4);
            this.PnContenu.Size = new Size(429, 142);
            // 
            // PnActions
            // 
            this.PnActions.Location = new Point(0, 142);
            this.PnActions.Margin = new Padding(5, 5, 5, 5);
            this.PnActions.Size = new Size(429, 50);
            // 
            // _lbSelectionEtablissement
            // 
            this._lbSelectionEtablissement.AutoEllipsis = true;
            this._lbSelectionEtablissement.AutoSize = true;
            this._lbSelectionEtablissement.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbSelectionEtablissement.Font = new Font("Tahoma", 9F);
            this._lbSelectionEtablissement.ForeColor = Color.FromArgb(77, 77, 77);
            this._lbSelectionEtablissement.Location = new Point(4, 16);
            this._lbSelectionEtablissement.Name = "_lbSelectionEtablissement";
            this._lbSelectionEtablissement.Size = new Size(68, 14);
            this._lbSelectionEtablissement.TabIndex = 1;
            this._lbSelectionEtablissement.Text = "Attention !";
            // 
            // paieLabelNew1
            // 
            this.paieLabelNew1.AutoEllipsis = true;
            this.paieLabelNew1.AutoSize = true;
            this.paieLabelNew1.CustomStyle = PaieLabelNew.PaieStyle.None;
            this.paieLabelNew1.Font = new Font("Tahoma", 9F);
            this.paieLabelNew1.ForeColor = Color.FromArgb(77, 77, 77);
            this.paieLabelNew1.Location = new Point(4, 39);
            this.paieLabelNew1.Name = "paieLabelNew1";
            this.paieLabelNew1.Size = new Size(401, 14);
            this.paieLabelNew1.TabIndex = 2;
            this.paieLabelNew1.Text = "Ce traitement doit impérativement être lancé avec l’aide de l’assistance.";
            // 
            // paieLabelNew2
            // 
            this.paieLabelNew2.AutoEllipsis = true;
            this.paieLabelNew2.AutoSize = true;
            this.paieLabelNew2.CustomStyle = PaieLabelNew.PaieStyle.None;
            this.paieLabelNew2.Font = new Font("Tahoma", 9F);
            this.paieLabelNew2.ForeColor = Color.FromArgb(77, 77, 77);
            this.paieLabelNew2.Location = new Point(4, 61);
            this.paieLabelNew2.Name = "paieLabelNew2";
            this.paieLabelNew2.Size = new Size(364, 14);
            this.paieLabelNew2.TabIndex = 3;
            this.paieLabelNew2.Text = "Nous vous recommandons de sauvegarder votre dossier avant de";
            // 
            // paieLabelNew3
            // 
            this.paieLabelNew3.AutoEllipsis = true;
            this.paieLabelNew3.AutoSize = true;
            this.paieLabelNew3.CustomStyle = PaieLabelNew.PaieStyle.None;
            this.paieLabelNew3.Font = new Font("Tahoma", 9F);
            this.paieLabelNew3.ForeColor = Color.FromArgb(77, 77, 77);
            this.paieLabelNew3.Location = new Point(4, 76);
            this.paieLabelNew3.Name = "paieLabelNew3";
            this.paieLabelNew3.Size = new Size(118, 14);
            this.paieLabelNew3.TabIndex = 4;
            this.paieLabelNew3.Text = "lancer le traitement.";
            // 
            // paieLabelNew4
            // 
            this.paieLabelNew4.AutoEllipsis = true;
            this.paieLabelNew4.AutoSize = true;
            this.paieLabelNew4.CustomStyle = PaieLabelNew.PaieStyle.None;
            this.paieLabelNew4.Font = new Font("Tahoma", 9F);
            this.paieLabelNew4.ForeColor = Color.FromArgb(77, 77, 77);
            this.paieLabelNew4.Location = new Point(4, 98);
            this.paieLabelNew4.Name = "paieLabelNew4";
            this.paieLabelNew4.Size = new Size(374, 14);
            this.paieLabelNew4.TabIndex = 5;
            this.paieLabelNew4.Text = "Ce traitement va supprimer certaines données obsolètes présentes";
            // 
            // paieLabelNew5
            // 
            this.paieLabelNew5.AutoEllipsis = true;
            this.paieLabelNew5.AutoSize = true;
            this.paieLabelNew5.CustomStyle = PaieLabelNew.PaieStyle.None;
            this.paieLabelNew5.Font = new Font("Tahoma", 9F);
            this.paieLabelNew5.ForeColor = Color.FromArgb(77, 77, 77);
            this.paieLabelNew5.Location = new Point(4, 112);
            this.paieLabelNew5.Name = "paieLabelNew5";
            this.paieLabelNew5.Size = new Size(137, 14);
            this.paieLabelNew5.TabIndex = 6;
            this.paieLabelNew5.Text = "sur les contrats sociaux.";
            // 
            // NettoyageContratsEtablissement
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(429, 252);
            this.Margin = new Padding(7, 6, 7, 6);
            this.Name = "NettoyageContratsEtablissement";
            this.Text = "NettoyageContratsEtablissement";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
