/*
 * Edits one end-of-contract record, held by the form's BindingSource, while a second source,
 * _linkedBindingSource, holds the linked employment contract whose rupture date, last worked day
 * and rupture reason are entered. The constructor fills the reason combo from a technical-spec
 * table and the contract combo from a contract list filtered by DSN confidentiality. OnLoad and
 * the contract combo's BindingComplete both call _loadContratSalarie, which fetches the selected
 * contract, binds it to _linkedBindingSource and enables or disables the three fields.
 * SpecificCommitTransaction validates the entries and, for a new record, passes the record and its
 * contract to DSNCreationHelper.CreeSignalementFinContratAuto.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sage.Common.Tools;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Desktop.Forms.Tools;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Binding;
using AlteTra.Report.BindingObjects;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
	internal class SignalFinContratDSN_Fiche : PaieFicheFromListe	
	{
		#region declaration
		private IContainer components = null;
		private PaieCollapsiblePanel _panelIdentification;
		private PaiePanelNew _panelSaisiesInformation;
		private PaieTextBox _tbContratSalarie;
		private PaieCBListe _cbContratSalarie;
		private PaiePanelNew _panelLabelsInformation;
		private PaieCollapsiblePanel panelFinContrat;
		private PaiePanelNew _pnLabelsFinContrat;
		private PaiePanelNew _pnStatutFinContrat;
		private PaieCheckBox _ckANePasSignaler;
		private PaieCBDate _dtDateDernierJourTravaille;
		private PaieTextBox _tbLibelleMotifRuptureContrat;
		private PaieCBListe _cbMotifRuptureContrat;
		private PaieCBDate _dtDateDateFinContrat;
		/// <summary>
		/// Receives a SalarieContratTravailDSNBindingObject from _loadContratSalarie, either
		/// wrapping the fetched contract or empty; both date pickers and the reason combo bind to
		/// it.
		/// </summary>
		private UbiBindingSource _linkedBindingSource;
		private PaieTextBox _tbContratSalarieLibelle2;
		private PaiePanelNew _pnSaisiesFinContrat;
		private PaieLabelNew _lbDateRupture;
		private PaieLabelNew _lbMotifRupture;
		private PaieLabelNew _lbDJT;
		private PaieLabelNew _lbContratSalarie;
		#endregion
		#region methodes propriétés privées
		private TypeDeclarationConfidentialite _confidentialiteDSNMensuelle
		{
			get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle); }
		}

		private TypeDeclarationConfidentialite _confidentialiteDSNEvenementielle
		{
			get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle); }
		}

		/// <summary>
		/// The filter applies only when monthly DSN access is not authorised and event-DSN
		/// filtering is on; if monthly access is authorised, the result is false whatever the event
		/// setting.
		/// </summary>
		private bool _filtreSalariesActive
		{ get { return (!_confidentialiteDSNMensuelle.Autorise && _confidentialiteDSNEvenementielle.FiltreSalariesActive); } }

		/// <summary>
		/// Passed with the filter flag to the contract list builder, which uses it per employee
		/// key.
		/// </summary>
		private Predicate<string> _estSalarieAutorise
		{ get { return _confidentialiteDSNEvenementielle.EstSalarieAutorise; } }
		#endregion
		#region constructeurs
		public SignalFinContratDSN_Fiche()
			: this(null)
		{
		}

		public SignalFinContratDSN_Fiche(SignalFinContratDSN_Liste owner)
			: base(owner)
		{
			InitializeComponent();
			Title = "DSN";
			Titre = "Fin du contrat de travail";

			// LectureXMLs must run before GetTableByNumero, which reads the loaded spec tables.
			DADSUBase moteurCalculDSU = new DADSUCahierTechnique(DADSUVersion.CurrentCahierVersion);
			moteurCalculDSU.LectureXMLs(null, MessageDADSU_Cahier.Aucun);
			SxxTable sxxListMotifRupture = moteurCalculDSU.GetTableByNumero("S48.G55.00.001");
			// The class type and external source are set before Load, which fills the combo from
			// them.
			_cbMotifRuptureContrat.SetClasseTypeFromPaieObject(typeof(SxxTable));
			_cbMotifRuptureContrat.DataSourceExterne = sxxListMotifRupture.Valeurs;
            _cbMotifRuptureContrat.Load();

			VersionDSN_Cahier versionCahier = DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager);
			// The contract list is built once here, so the employees shown depend on the
			// confidentiality settings at construction time.
			_cbContratSalarie.DataSourceExterne = DSNListeHelper.ListeVuesContratTravail.RemplitListeContratsTravail(CurrentPaieMainManager, _filtreSalariesActive, _estSalarieAutorise, versionCahier);
			_cbContratSalarie.AfterLoad += _cbContratSalarie_AfterLoad;
		}
		#endregion
		#region gestion des evenements
		/// <summary>
		/// Loads the linked contract after the base load has run, reading Current for the record
		/// being edited.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			_loadContratSalarie();
		}

		private void _cbContratSalarie_AfterLoad(object sender, EventArgs e)
		{
			// The contract cannot be changed in Edit mode. In that mode the combo is
			// disabled after it loads.
			_cbContratSalarie.Enabled = BindingSource.EditMode != UbiDataBindingManager.EditMode.Edit;
		}
		#endregion
		#region methodes
		/// <summary>
		/// Returns null when Current is not a SalarieFinContratDSNBindingObject, for example when
		/// nothing is bound.
		/// </summary>
		private ISalarieFinContratDSN _getCurrentFinContrat()
		{
			var dsnContract = Current as SalarieFinContratDSNBindingObject;
			return dsnContract != null ? dsnContract.SalarieFinContratDSNInstance : null;
		}

		private ISalarieContratTravailDSN _getCurrentContratTravail()
		{
			var binding = _linkedBindingSource.DataSource as SalarieContratTravailDSNBindingObject;
			return binding != null ? binding.SalarieContratTravailDSNInstance : null;
		}

		/// <summary>
		/// With a non-empty contract id that the query resolves, binds the contract and enables the
		/// fields. In every other case, a null record, Guid.Empty or a query returning null, it
		/// binds an empty object and disables them, so no date or reason can be entered without a
		/// contract.
		/// </summary>
		private void _loadContratSalarie()
		{
			ISalarieFinContratDSN dsn = _getCurrentFinContrat();
			if (dsn != null && dsn.IdSalarieContratTravailDSN != Guid.Empty)
			{
				ISalarieContratTravailDSN contratTravail = PaieQueriesHelper.GetSalarieContratTravailDSN(dsn.IdSalarieContratTravailDSN, CurrentPaieMainManager, true);
				if (contratTravail != null)
				{
					SalarieContratTravailDSNBindingObject bindingObject = new SalarieContratTravailDSNBindingObject();
					bindingObject.SetBusinessObject(contratTravail);
					_linkedBindingSource.DataSource = bindingObject;

					_dtDateDateFinContrat.Enabled = true;
					_dtDateDernierJourTravaille.Enabled = true;
					_cbMotifRuptureContrat.Enabled = true;
					return;
				}
			}

			_linkedBindingSource.DataSource = new SalarieContratTravailDSNBindingObject();
			_dtDateDateFinContrat.Enabled = false;
			_dtDateDernierJourTravaille.Enabled = false;
			_cbMotifRuptureContrat.Enabled = false;
		}

		/// <summary>
		/// Runs after the contract combo's binding to IdSalarieContratTravailDSN completes, so
		/// picking another contract reloads the linked contract and field states.
		/// </summary>
		private void _cbContratSalarie_BindingComplete(object sender, EventArgs e)
		{
			_loadContratSalarie();
		}

		/// <summary>
		/// Checks run in order and the first failure shows its message and returns false. The two
		/// date checks read the controls, which are bound to the linked contract, not to the
		/// end-of-contract record.
		/// </summary>
		protected override bool SpecificCommitTransaction()
		{
			ISalarieFinContratDSN dsn = _getCurrentFinContrat();
			//vérification obligatoire
			//#1 contrat salarié obligatoire
			if (dsn.IsNew && dsn.IdSalarieContratTravailDSN == Guid.Empty)
			{
				PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez sélectionner un contrat.");
				return false;
			}

			//#2 date de fin obligatoire
			if (_dtDateDateFinContrat.ValueAsUbiDate == null)
			{
				PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez saisir une date de rupture.");
				return false;
			}

			//#3 dernier jour travaillé
			if (_dtDateDernierJourTravaille.ValueAsUbiDate == null)
			{
				PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Vous devez saisir une date de dernier jour travaille.");
				return false;
			}
			// Only a new record copies the contract's IdSalarieDADSU and triggers the automatic
			// creation; an edited record just returns true.
			if (dsn.IsNew) 
			{
				ISalarieContratTravailDSN ctDsn = _getCurrentContratTravail();
				dsn.IdSalarieDadsu = ctDsn.IdSalarieDADSU;
				AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNCreationHelper.CreeSignalementFinContratAuto(dsn, ctDsn, CurrentPaieMainManager);
				// With no owning list form, the cast yields null and the flag is left unset.
				SignalFinContratDSN_Liste owner = PaieOwnerForm as SignalFinContratDSN_Liste;
				if (owner != null)
					owner.NouvellesDSN = true;
			}
			return true;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// The contract combo and the checkbox bind to the end-of-contract record
		/// (IdSalarieContratTravailDSN, NePasSignaler); the two dates and the reason bind to the
		/// linked contract (DateRupture, DernierJourTravaille, MotifRupture).
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout _cbContratSalarie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbMotifRuptureContrat_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignalFinContratDSN_Fiche));
			this._panelIdentification = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._panelSaisiesInformation = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._tbContratSalarieLibelle2 = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._cbContratSalarie = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._tbContratSalarie = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._panelLabelsInformation = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._lbContratSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this.panelFinContrat = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._pnSaisiesFinContrat = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._dtDateDateFinContrat = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
			this._dtDateDernierJourTravaille = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
			this._tbLibelleMotifRuptureContrat = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._cbMotifRuptureContrat = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._pnLabelsFinContrat = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._lbMotifRupture = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._lbDJT = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._lbDateRupture = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._pnStatutFinContrat = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._ckANePasSignaler = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
			this._linkedBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this._panelIdentification.PnContenu.SuspendLayout();
			this._panelIdentification.SuspendLayout();
			this._panelSaisiesInformation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbContratSalarie)).BeginInit();
			this._panelLabelsInformation.SuspendLayout();
			this.panelFinContrat.PnContenu.SuspendLayout();
			this.panelFinContrat.SuspendLayout();
			this._pnSaisiesFinContrat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._linkedBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbMotifRuptureContrat)).BeginInit();
			this._pnLabelsFinContrat.SuspendLayout();
			this._pnStatutFinContrat.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Controls.Add(this.panelFinContrat);
			this.PnFicheContainer.Controls.Add(this._panelIdentification);
			this.PnFicheContainer.Size = new System.Drawing.Size(741, 241);
			// 
			// BindingSource
			// 
			this.BindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.SalarieFinContratDSNBindingObject);
			this.BindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.SalarieFinContratDSNBindingObject);
			// 
			// BtOK
			// 
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
			this.BtOK.TabIndex = 0;
			// 
			// PnContenu
			// 
			this.PnContenu.AutoScroll = true;
			this.PnContenu.Size = new System.Drawing.Size(761, 241);
			// 
			// PnActions
			// 
			this.PnActions.Location = new System.Drawing.Point(0, 241);
			this.PnActions.Size = new System.Drawing.Size(761, 50);
			// 
			// _panelIdentification
			// 
			this._panelIdentification.Dock = System.Windows.Forms.DockStyle.Top;
			this._panelIdentification.Location = new System.Drawing.Point(1, 1);
			this._panelIdentification.Name = "_panelIdentification";
			// 
			// _panelIdentification.PnContenu
			// 
			this._panelIdentification.PnContenu.Controls.Add(this._panelSaisiesInformation);
			this._panelIdentification.PnContenu.Controls.Add(this._panelLabelsInformation);
			this._panelIdentification.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panelIdentification.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._panelIdentification.PnContenu.Name = "Contenu";
			this._panelIdentification.PnContenu.Size = new System.Drawing.Size(738, 78);
			this._panelIdentification.Size = new System.Drawing.Size(738, 108);
			this._panelIdentification.TabIndex = 0;
			this._panelIdentification.Titre = "Identification";
			// 
			// _panelSaisiesInformation
			// 
			this._panelSaisiesInformation.Controls.Add(this._tbContratSalarieLibelle2);
			this._panelSaisiesInformation.Controls.Add(this._tbContratSalarie);
			this._panelSaisiesInformation.Controls.Add(this._cbContratSalarie);
			this._panelSaisiesInformation.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panelSaisiesInformation.Location = new System.Drawing.Point(170, 0);
			this._panelSaisiesInformation.Name = "_panelSaisiesInformation";
			this._panelSaisiesInformation.Size = new System.Drawing.Size(568, 78);
			this._panelSaisiesInformation.TabIndex = 1;
			// 
			// _tbContratSalarieLibelle2
			// 
			this._tbContratSalarieLibelle2.CbAssocie = this._cbContratSalarie;
			this._tbContratSalarieLibelle2.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbContratSalarieLibelle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._tbContratSalarieLibelle2.Location = new System.Drawing.Point(6, 40);
			this._tbContratSalarieLibelle2.Name = "_tbContratSalarieLibelle2";
			this._tbContratSalarieLibelle2.ProprieteAssociee = "LabelContrat";
			this._tbContratSalarieLibelle2.Size = new System.Drawing.Size(541, 22);
			this._tbContratSalarieLibelle2.TabIndex = 2;
			this._tbContratSalarieLibelle2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbContratSalarie
			// 
			this._cbContratSalarie.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.SalarieContratTravailDSN;
			this._cbContratSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbContratSalarie.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdSalarieContratTravailDSN", true));
			this._cbContratSalarie.DataSourceExterne = null;
			_cbContratSalarie_DesignTimeLayout.LayoutString = resources.GetString("_cbContratSalarie_DesignTimeLayout.LayoutString");
			this._cbContratSalarie.DesignTimeLayout = _cbContratSalarie_DesignTimeLayout;
			this._cbContratSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbContratSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._cbContratSalarie.Location = new System.Drawing.Point(6, 12);
			this._cbContratSalarie.Name = "_cbContratSalarie";
			this._cbContratSalarie.SelectedIndex = -1;
			this._cbContratSalarie.SelectedItem = null;
			this._cbContratSalarie.Size = new System.Drawing.Size(96, 22);
			this._cbContratSalarie.TabIndex = 0;
			this._cbContratSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this._cbContratSalarie.BindingComplete += new System.EventHandler(this._cbContratSalarie_BindingComplete);
			// 
			// _tbContratSalarie
			// 
			this._tbContratSalarie.CbAssocie = this._cbContratSalarie;
			this._tbContratSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbContratSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._tbContratSalarie.Location = new System.Drawing.Point(105, 12);
			this._tbContratSalarie.Name = "_tbContratSalarie";
			this._tbContratSalarie.ProprieteAssociee = "LabelSalarie";
			this._tbContratSalarie.Size = new System.Drawing.Size(442, 22);
			this._tbContratSalarie.TabIndex = 1;
			this._tbContratSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _panelLabelsInformation
			// 
			this._panelLabelsInformation.Controls.Add(this._lbContratSalarie);
			this._panelLabelsInformation.Dock = System.Windows.Forms.DockStyle.Left;
			this._panelLabelsInformation.Location = new System.Drawing.Point(0, 0);
			this._panelLabelsInformation.Name = "_panelLabelsInformation";
			this._panelLabelsInformation.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
			this._panelLabelsInformation.Size = new System.Drawing.Size(170, 78);
			this._panelLabelsInformation.TabIndex = 0;
			// 
			// _lbContratSalarie
			// 
			this._lbContratSalarie.AutoEllipsis = true;
			this._lbContratSalarie.AutoSize = true;
			this._lbContratSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
			this._lbContratSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbContratSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbContratSalarie.Location = new System.Drawing.Point(139, 17);
			this._lbContratSalarie.Name = "_lbContratSalarie";
			this._lbContratSalarie.Size = new System.Drawing.Size(48, 14);
			this._lbContratSalarie.TabIndex = 0;
			this._lbContratSalarie.Text = "Salarié";
			// 
			// panelFinContrat
			// 
			this.panelFinContrat.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFinContrat.Location = new System.Drawing.Point(1, 109);
			this.panelFinContrat.Name = "panelFinContrat";
			// 
			// panelFinContrat.PnContenu
			// 
			this.panelFinContrat.PnContenu.Controls.Add(this._pnSaisiesFinContrat);
			this.panelFinContrat.PnContenu.Controls.Add(this._pnLabelsFinContrat);
			this.panelFinContrat.PnContenu.Controls.Add(this._pnStatutFinContrat);
			this.panelFinContrat.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFinContrat.PnContenu.Location = new System.Drawing.Point(0, 30);
			this.panelFinContrat.PnContenu.Name = "Contenu";
			this.panelFinContrat.PnContenu.Size = new System.Drawing.Size(738, 100);
			this.panelFinContrat.Size = new System.Drawing.Size(738, 130);
			this.panelFinContrat.TabIndex = 1;
			this.panelFinContrat.Titre = "Fin du contrat de travail";
			// 
			// _pnSaisiesFinContrat
			// 
			this._pnSaisiesFinContrat.Controls.Add(this._dtDateDateFinContrat);
			this._pnSaisiesFinContrat.Controls.Add(this._dtDateDernierJourTravaille);
			this._pnSaisiesFinContrat.Controls.Add(this._tbLibelleMotifRuptureContrat);
			this._pnSaisiesFinContrat.Controls.Add(this._cbMotifRuptureContrat);
			this._pnSaisiesFinContrat.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnSaisiesFinContrat.Location = new System.Drawing.Point(170, 0);
			this._pnSaisiesFinContrat.Name = "_pnSaisiesFinContrat";
			this._pnSaisiesFinContrat.Size = new System.Drawing.Size(436, 100);
			this._pnSaisiesFinContrat.TabIndex = 45;
			// 
			// _dtDateDateFinContrat
			// 
			this._dtDateDateFinContrat.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this._linkedBindingSource, "DateRupture", true));
			// 
			// 
			// 
			this._dtDateDateFinContrat.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._dtDateDateFinContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._dtDateDateFinContrat.Location = new System.Drawing.Point(6, 7);
			this._dtDateDateFinContrat.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			this._dtDateDateFinContrat.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this._dtDateDateFinContrat.Name = "_dtDateDateFinContrat";
			this._dtDateDateFinContrat.NullButtonText = "Aucune";
			this._dtDateDateFinContrat.Size = new System.Drawing.Size(96, 20);
			this._dtDateDateFinContrat.TabIndex = 0;
			this._dtDateDateFinContrat.TodayButtonText = "Aujourd\'hui";
			this._dtDateDateFinContrat.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// _linkedBindingSource
			// 
			this._linkedBindingSource.AllowNew = true;
			this._linkedBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.SalarieContratTravailDSNBindingObject);
			this._linkedBindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.SalarieContratTravailDSNBindingObject);
			this._linkedBindingSource.ParentContainer = this;
			// 
			// _dtDateDernierJourTravaille
			// 
			this._dtDateDernierJourTravaille.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this._linkedBindingSource, "DernierJourTravaille", true));
			// 
			// 
			// 
			this._dtDateDernierJourTravaille.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._dtDateDernierJourTravaille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._dtDateDernierJourTravaille.Location = new System.Drawing.Point(6, 33);
			this._dtDateDernierJourTravaille.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
			this._dtDateDernierJourTravaille.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this._dtDateDernierJourTravaille.Name = "_dtDateDernierJourTravaille";
			this._dtDateDernierJourTravaille.NullButtonText = "Aucune";
			this._dtDateDernierJourTravaille.Size = new System.Drawing.Size(96, 20);
			this._dtDateDernierJourTravaille.TabIndex = 1;
			this._dtDateDernierJourTravaille.TodayButtonText = "Aujourd\'hui";
			this._dtDateDernierJourTravaille.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// _tbLibelleMotifRuptureContrat
			// 
			this._tbLibelleMotifRuptureContrat.CbAssocie = this._cbMotifRuptureContrat;
			this._tbLibelleMotifRuptureContrat.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbLibelleMotifRuptureContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._tbLibelleMotifRuptureContrat.Location = new System.Drawing.Point(105, 59);
			this._tbLibelleMotifRuptureContrat.Name = "_tbLibelleMotifRuptureContrat";
			this._tbLibelleMotifRuptureContrat.ProprieteAssociee = "Libelle";
			this._tbLibelleMotifRuptureContrat.Size = new System.Drawing.Size(316, 22);
			this._tbLibelleMotifRuptureContrat.TabIndex = 3;
			this._tbLibelleMotifRuptureContrat.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbMotifRuptureContrat
			// 
			this._cbMotifRuptureContrat.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbMotifRuptureContrat.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._linkedBindingSource, "MotifRupture", true));
			this._cbMotifRuptureContrat.DataSourceExterne = null;
			_cbMotifRuptureContrat_DesignTimeLayout.LayoutString = resources.GetString("_cbMotifRuptureContrat_DesignTimeLayout.LayoutString");
			this._cbMotifRuptureContrat.DesignTimeLayout = _cbMotifRuptureContrat_DesignTimeLayout;
			this._cbMotifRuptureContrat.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbMotifRuptureContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._cbMotifRuptureContrat.Location = new System.Drawing.Point(6, 59);
			this._cbMotifRuptureContrat.Name = "_cbMotifRuptureContrat";
			this._cbMotifRuptureContrat.SelectedIndex = -1;
			this._cbMotifRuptureContrat.SelectedItem = null;
			this._cbMotifRuptureContrat.Size = new System.Drawing.Size(96, 22);
			this._cbMotifRuptureContrat.TabIndex = 2;
			this._cbMotifRuptureContrat.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _pnLabelsFinContrat
			// 
			this._pnLabelsFinContrat.Controls.Add(this._lbMotifRupture);
			this._pnLabelsFinContrat.Controls.Add(this._lbDJT);
			this._pnLabelsFinContrat.Controls.Add(this._lbDateRupture);
			this._pnLabelsFinContrat.Dock = System.Windows.Forms.DockStyle.Left;
			this._pnLabelsFinContrat.Location = new System.Drawing.Point(0, 0);
			this._pnLabelsFinContrat.Name = "_pnLabelsFinContrat";
			this._pnLabelsFinContrat.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
			this._pnLabelsFinContrat.Size = new System.Drawing.Size(170, 100);
			this._pnLabelsFinContrat.TabIndex = 44;
			// 
			// _lbMotifRupture
			// 
			this._lbMotifRupture.AutoEllipsis = true;
			this._lbMotifRupture.AutoSize = true;
			this._lbMotifRupture.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
			this._lbMotifRupture.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbMotifRupture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbMotifRupture.Location = new System.Drawing.Point(127, 64);
			this._lbMotifRupture.Name = "_lbMotifRupture";
			this._lbMotifRupture.Size = new System.Drawing.Size(97, 14);
			this._lbMotifRupture.TabIndex = 2;
			this._lbMotifRupture.Text = "Motif de rupture";
			// 
			// _lbDJT
			// 
			this._lbDJT.AutoEllipsis = true;
			this._lbDJT.AutoSize = true;
			this._lbDJT.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
			this._lbDJT.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbDJT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbDJT.Location = new System.Drawing.Point(109, 36);
			this._lbDJT.Name = "_lbDJT";
			this._lbDJT.Size = new System.Drawing.Size(115, 14);
			this._lbDJT.TabIndex = 1;
			this._lbDJT.Text = "Dernier jour travaillé";
			// 
			// _lbDateRupture
			// 
			this._lbDateRupture.AutoEllipsis = true;
			this._lbDateRupture.AutoSize = true;
			this._lbDateRupture.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
			this._lbDateRupture.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbDateRupture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._lbDateRupture.Location = new System.Drawing.Point(105, 10);
			this._lbDateRupture.Name = "_lbDateRupture";
			this._lbDateRupture.Size = new System.Drawing.Size(96, 14);
			this._lbDateRupture.TabIndex = 0;
			this._lbDateRupture.Text = "Date de rupture";
			// 
			// _pnStatutFinContrat
			// 
			this._pnStatutFinContrat.BackColor = System.Drawing.Color.Silver;
			this._pnStatutFinContrat.Controls.Add(this._ckANePasSignaler);
			this._pnStatutFinContrat.Dock = System.Windows.Forms.DockStyle.Right;
			this._pnStatutFinContrat.Location = new System.Drawing.Point(606, 0);
			this._pnStatutFinContrat.Name = "_pnStatutFinContrat";
			this._pnStatutFinContrat.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
			this._pnStatutFinContrat.Size = new System.Drawing.Size(132, 100);
			this._pnStatutFinContrat.TabIndex = 44;
			// 
			// _ckANePasSignaler
			// 
			this._ckANePasSignaler.AutoSize = true;
			this._ckANePasSignaler.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "NePasSignaler", true));
			this._ckANePasSignaler.Font = new System.Drawing.Font("Tahoma", 9F);
			this._ckANePasSignaler.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._ckANePasSignaler.Location = new System.Drawing.Point(11, 9);
			this._ckANePasSignaler.Name = "_ckANePasSignaler";
			this._ckANePasSignaler.Size = new System.Drawing.Size(118, 18);
			this._ckANePasSignaler.TabIndex = 4;
			this._ckANePasSignaler.Text = "A ne pas signaler";
			this._ckANePasSignaler.UseVisualStyleBackColor = true;
			// 
			// SignalFinContratDSN_Fiche
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(761, 351);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SignalFinContratDSN_Fiche";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Arrêt de travail";
			this.Title = "Arrêt de travail";
			this.PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			this._panelIdentification.PnContenu.ResumeLayout(false);
			this._panelIdentification.ResumeLayout(false);
			this._panelSaisiesInformation.ResumeLayout(false);
			this._panelSaisiesInformation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbContratSalarie)).EndInit();
			this._panelLabelsInformation.ResumeLayout(false);
			this._panelLabelsInformation.PerformLayout();
			this.panelFinContrat.PnContenu.ResumeLayout(false);
			this.panelFinContrat.ResumeLayout(false);
			this._pnSaisiesFinContrat.ResumeLayout(false);
			this._pnSaisiesFinContrat.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._linkedBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbMotifRuptureContrat)).EndInit();
			this._pnLabelsFinContrat.ResumeLayout(false);
			this._pnLabelsFinContrat.PerformLayout();
			this._pnStatutFinContrat.ResumeLayout(false);
			this._pnStatutFinContrat.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
