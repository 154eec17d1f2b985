/*
 * Shows the DADSU rubric variables of one employee in a modal grid, where the user can filter them
 * and delete selected rows. The list is built by copying each rubric into a read-only display row.
 * Deletion looks each row's id back up through the main manager and deletes inside one transaction
 * scope. Factory-change notifications may arrive off the UI thread and are marshalled with Invoke.
 * While deleting, refresh is switched off so those notifications don't rebuild the list mid-loop,
 * and a finally block switches it back on and reloads once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
  internal class VariablesSalaries : PaieFiche
  {
    private delegate void _synchroProxyDelegate(bool keepSelection);

    private _synchroProxyDelegate _synchroProxy = null;
    /// <summary>
    /// Gate checked by _refreshListe. It is false only while _supprimerVariables runs.
    /// </summary>
    private bool _canRefreshListe = true;
    private IContainer components;
    private PaiePanelNew _pnListeVariables;
    private PaieGrille _grilleVariables;

    protected override PaieGrille[] GrillesRegisteredForProxies
    {
      get
      {
        // Adds the bulletin entity factory to the grid's registration list each time the getter
        // runs, before returning the single grid.
        _grilleVariables.FactoriesRegisteredForProxies.Add(Model.Bulletins.CstBulletin.EntiteModel);
        return new PaieGrille[] {_grilleVariables};
      }
    }

    /// <summary>
    /// Reloads unconditionally, so one rebuild follows a deletion batch even if no notification was
    /// skipped.
    /// </summary>
    private void _activeRefresh()
    {
      _canRefreshListe = true;
      _remplitListe(Salarie);
    }

    private void _desactiveRefresh()
    {
      _canRefreshListe = false;
    }


    private void _refreshListe(bool bidon)
    {
      if (_canRefreshListe)
      {
        _remplitListe(Salarie);
      }
    }

    protected override void FactoryModifiedEventHandler(UbiBaseObject.Factory factory)
    {
      // A call from a worker thread is run on the UI thread through a delegate cached on first
      // use. Invoke blocks until the refresh finishes. The bool argument is ignored by
      // _refreshListe.
      if (InvokeRequired)
      {
        if (_synchroProxy == null)
          _synchroProxy = _refreshListe;

        Invoke(_synchroProxy, new object[] { true });
      }
      else
       {
        _refreshListe(true);
       }
    }

    protected ISalarie Salarie { get; }

    private VariablesSalaries()
      : this(null, null)
    {
    }

    private VariablesSalaries(PaieForm owner, ISalarie salarie)
      : base(TypeFiche.Fermer, owner)
    {
      InitializeComponent();

      // The title reads salarie before it is stored, so the constructor expects a non-null
      // employee.
      Titre = "Variables du salarié : " + salarie.Code + " " + salarie.Nom + " " + salarie.Prenom;

      Salarie = salarie;
      _initialiseGrille();
      _remplitListe(salarie);
    }

    private bool _isDebug
    {
      get
      {
        return false;
      }
    }

    private void _initialiseGrille()
    {
      _grilleVariables.AllowEdit = InheritableBoolean.True;
      _grilleVariables.Actions = PaieGrille.PaieAction.Filtre | PaieGrille.PaieAction.Supprimer;
      _grilleVariables.GroupByBoxVisible = false;
      // The grid calls back with the rows chosen for deletion.
      _grilleVariables.SupprimerLignes = _supprimerVariables;
      // The first argument of each column matches a VariableAffiche property name, which the grid
      // binds to.
      _grilleVariables.ColumnAdd("Numero", "Numéro", 200, true);
      _grilleVariables.ColumnAdd("DateFinValidite", "Fin de validité", 82, true);
      _grilleVariables.ColumnAdd("Valeur", "Valeur", 200, true);
      _grilleVariables.ConfirmDeleteRowsMessage = "Confirmez-vous la suppression des {0} variables sélectionnées ?";
    }

    private void _remplitListe(ISalarie salarie)
    {
      // With a null employee the grid keeps whatever data source it already had.
      if (salarie != null)
      {
        List<VariableAffiche> data = new List<VariableAffiche>();
        foreach (ISalarieDADSURubrique instance in salarie.SalarieDADSU.SalarieDADSURubriques)
        {
          data.Add(new VariableAffiche(instance));
        }

        // A fresh list replaces the previous data source on every reload.
        _grilleVariables.DataSource = data;
      }
    }

    private void _btAfficherBulletins_Click(object sender, EventArgs e)
    {
      _remplitListe(null);
    }
    
    private void _supprimerVariables(List<GridEXRow> rows)
    {
      try
      {
        using (UbiTransactionScope scope = new UbiTransactionScope(this.CurrentPaieMainManager))
        {
          // Suspends refresh so the deletions below don't each trigger a rebuild through
          // FactoryModifiedEventHandler.
          _desactiveRefresh();

          foreach (GridEXRow row in rows)
          {
            ISalarieDADSURubrique varible = this.CurrentPaieMainManager.DeclarationDADSUManager.GetSalarieDADSURubriqueByPK((row.DataRow as VariableAffiche).IdVariable);
            // A row whose variable can no longer be found is skipped silently.
            if (varible != null)
            {
              varible.Delete();
            }
          }
          
          // Reached only if every delete succeeds. If one throws, the scope is disposed without
          // commit, and the finally block still reloads the list.
          scope.Commit();
        }
      }
      finally
      {
        _activeRefresh();
      }
    }

    /// <summary>
    /// The using block disposes the form once ShowDialog returns.
    /// </summary>
    public static void AfficheModale(PaieForm owner, ISalarie salarie)
    {
      using (VariablesSalaries frm = new VariablesSalaries(owner, salarie))
      {
        if ((frm == null) || (frm.IsDisposed))
        {
          return;
        }

        frm.ShowDialog();
      }
    }
    
    #region Classes de Données
    /// <summary>
    /// A snapshot taken at construction. Later changes to the rubric only appear after the list is
    /// rebuilt.
    /// </summary>
    private class VariableAffiche
    {
      public Guid IdVariable { get; }

      public UbiDate DateFinValidite { get; }

      public string Numero { get; }

      public string Valeur { get; }

      public VariableAffiche(ISalarieDADSURubrique variable)
      {
        this.IdVariable = variable.InstanceId;
        this.DateFinValidite = variable.DateFinValidite;
        this.Numero = variable.Numero;
        this.Valeur = variable.Valeur;
      }
    }
    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // components holds the designer-created container. It is disposed before the base form.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariablesSalaries));
      Janus.Windows.GridEX.GridEXLayout _grilleVariables_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this._pnListeVariables = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
      this._grilleVariables = new AlteTra.Desktop.Forms.Tools.PaieGrille();
      this.PnFicheContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
      this.PnContenu.SuspendLayout();
      this.PnActions.SuspendLayout();
      this._pnListeVariables.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._grilleVariables)).BeginInit();
      this.SuspendLayout();
      // 
      // PnFicheContainer
      // 
      this.PnFicheContainer.Controls.Add(this._pnListeVariables);
      this.PnFicheContainer.Size = new System.Drawing.Size(431, 449);
      // 
      // BtOK
      // 
      this.BtOK.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
      this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
      this.BtOK.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.Black;
      this.BtOK.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
      this.BtOK.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(71)))));
      this.BtOK.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
      // 
      // PnContenu
      // 
      this.PnContenu.Size = new System.Drawing.Size(451, 449);
      // 
      // PnActions
      // 
      this.PnActions.Location = new System.Drawing.Point(0, 449);
      this.PnActions.Size = new System.Drawing.Size(451, 50);
      // 
      // _pnListeVariables
      // 
      this._pnListeVariables.Controls.Add(this._grilleVariables);
      this._pnListeVariables.Dock = System.Windows.Forms.DockStyle.Fill;
      this._pnListeVariables.Location = new System.Drawing.Point(1, 91);
      this._pnListeVariables.Name = "_pnListeVariables";
      this._pnListeVariables.Size = new System.Drawing.Size(428, 356);
      this._pnListeVariables.TabIndex = 1;
      // 
      // _grilleVariables
      // 
      this._grilleVariables.AutoFit = true;
      this._grilleVariables.BuiltInTextsData = resources.GetString("_grilleVariables.BuiltInTextsData");
      this._grilleVariables.CellToolTip = Janus.Windows.GridEX.CellToolTip.DataError;
      this._grilleVariables.ColumnAutoResize = true;
      _grilleVariables_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
      this._grilleVariables.DesignTimeLayout = _grilleVariables_DesignTimeLayout;
      this._grilleVariables.Dock = System.Windows.Forms.DockStyle.Fill;
      this._grilleVariables.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
      this._grilleVariables.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._grilleVariables.Location = new System.Drawing.Point(0, 0);
      this._grilleVariables.Name = "_grilleVariables";
      this._grilleVariables.OnRowCheckChanged = null;
      this._grilleVariables.Size = new System.Drawing.Size(428, 356);
      this._grilleVariables.TabIndex = 0;
      // 
      // VariablesSalaries
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(451, 559);
      this.Name = "VariablesSalaries";
      this.Text = "VariablesSalaries";
      this.PnFicheContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
      this.PnContenu.ResumeLayout(false);
      this.PnActions.ResumeLayout(false);
      this._pnListeVariables.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._grilleVariables)).EndInit();
      this.ResumeLayout(false);

    }
  }
}
