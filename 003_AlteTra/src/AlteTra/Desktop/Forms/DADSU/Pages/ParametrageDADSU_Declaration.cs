/*
 * Lets the user choose, in three stacked panels (Emetteur, Déclaration, Déclaration de résultat),
 * who sends, files and reports the result for the declarations, and shows the chosen entity's
 * coordinates in that panel's viewer. Each panel has radio buttons for the main establishment or
 * another establishment picked from a list; only the Emetteur panel adds a third-party declarant
 * option. The radios and list values are data-bound: the Emetteur panel uses the page's own
 * BindingSource, and the other two panels each use their own link. A per-panel display routine
 * reruns when a radio or the list value changes, when any viewer submits, and after the page is
 * designed. Separate handlers keep each list enabled only while its "other establishment" radio is
 * checked.
 */
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Winforms.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Valdera.Kernel.Sql;
using Valdera.Winforms.Binding;
using static AlteTra.Desktop.Forms.Commun.Tools.FicheCoordonnees_Visu;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	internal class ParametrageDADSU_Declaration : PaieMultiPage_Page
	{
		private IContainer components;
		private PaieCollapsiblePanel _pnEmetteur;
		private PaieLabelNew _lbEmetteur;
		private PaieRadioButton _rbEmetteur_Tiers;
		private PaieCBListe _cbEmetteur_ListeEtablissements;
		private PaieRadioButton _rbEmetteur_AutreEtablissement;
		private PaieRadioButton _rbEmetteur_EtablissementPrincipal;
		private DADSUCoordonnees_Visu _coordonneesEmetteur;
		private PaieCollapsiblePanel _pnDeclarant;
		private DADSUCoordonnees_Visu _coordonneesDeclarant;
		private PaieLabelNew _lbDeclarant;
		private PaieCBListe _cbDeclarant_ListeEtablissements;
		private PaieRadioButton _rbDeclarant_AutreEtablissement;
		private PaieRadioButton _rbDeclarant_EtablissementPrincipal;
		private UbiBindingSource _linkParametrageDeclarant;
		private PaieCollapsiblePanel _pnResultat;
		private DADSUCoordonnees_Visu _coordonneesResultat;
		private PaieLabelNew _lbResultat;
		private PaieCBListe _cbResultat_ListeEtablissements;
		private PaieRadioButton _rbResultat_AutreEtablissement;
		private PaieRadioButton _rbResultat_EtablissementPrincipal;
		private UbiBindingSource _linkParametrageResultat;
		private PaieTextBox _tbResultatRaisonSociale;
		private PaieTextBox _tbDeclarantRaisonSociale;
		private PaieTextBox _tbEmetteurRaisonSociale;

		/// <summary>
		/// Not cached: each read goes back through the current main manager, so it reflects the
		/// dossier's main establishment at that moment.
		/// </summary>
		private IEtablissement _etablissementPrincipal => CurrentPaieMainManager.DossierManager.EtablissementPrincipal;
		private IEtablissement _getEtablissement(System.Guid idEtablissement) => CurrentPaieMainManager.DossierManager.GetEtablissementByPK(idEtablissement);
		/// <summary>
		/// Takes the first result of the third-party declarant query; the `as` cast yields null if
		/// that result is not an ITiersDeclarant.
		/// </summary>
		private ITiersDeclarant _tiersDeclarant => CurrentPaieMainManager.GetFirstQuery(CstTiersDeclarant.InstanceName, null, null, null) as ITiersDeclarant;
		public override string Titre => "Emetteur";

		public ParametrageDADSU_Declaration()
		{
			InitializeComponent();

			_coordonneesEmetteur.TypeCoordonnees = "Emetteur";
			// All three viewers share one callback, so a submit in any one of them refreshes all
			// three panels, not just its own.
			_coordonneesEmetteur.AfterSubmit = new AfterSubmitDelegate(_afficheCoordonnees);

			_coordonneesDeclarant.TypeCoordonnees = "Déclarant";
			_coordonneesDeclarant.AfterSubmit = new AfterSubmitDelegate(_afficheCoordonnees);

			_coordonneesResultat.TypeCoordonnees = "Résultat";
			_coordonneesResultat.AfterSubmit = new AfterSubmitDelegate(_afficheCoordonnees);

			// The method group is converted to an Action so it can be wrapped in the page's
			// delegate; this gives the first full display once the page is built.
			AfterDesignPage = new AfterDesignPageDelegate((System.Action)_afficheCoordonnees);

			// These events are wired here rather than in InitializeComponent; they sync each
			// list's enabled state once bound data or list contents arrive.
			_rbEmetteur_AutreEtablissement.BindingComplete += new System.EventHandler(_rbEmetteur_AutreEtablissement_BindingComplete);
			_cbEmetteur_ListeEtablissements.AfterLoad += new System.EventHandler(_cbEmetteur_ListeEtablissements_AfterLoad);
			_rbDeclarant_AutreEtablissement.BindingComplete += new System.EventHandler(_rbDeclarant_AutreEtablissement_BindingComplete);
			_cbDeclarant_ListeEtablissements.AfterLoad += new System.EventHandler(_cbDeclarant_ListeEtablissements_AfterLoad);
			_rbResultat_AutreEtablissement.BindingComplete += new System.EventHandler(_rbResultat_AutreEtablissement_BindingComplete);
			_cbResultat_ListeEtablissements.AfterLoad += new System.EventHandler(_cbResultat_ListeEtablissements_AfterLoad);
		}

		/// <summary>
		/// Each of the three sources selects a single settings record; the radios and lists read
		/// their state from these records.
		/// </summary>
		public override void LoadDataSources()
		{
			base.BindingSource.SelectSingleton();
			_linkParametrageDeclarant.SelectSingleton();
			_linkParametrageResultat.SelectSingleton();
		}

		private void _afficheCoordonnees()
		{
			// The establishment and third-party accessors dereference the manager, so nothing can
			// be shown before it is set.
			if (base.CurrentPaieMainManager == null) { return; }

			_afficheCoordonneesEmetteur();
			_afficheCoordonneesDeclarant();
			_afficheCoordonneesResultat();
		}

		#region GESTION EMETTEUR

		/// <summary>
		/// Checks the radios in order: main establishment, then another establishment, then third
		/// party; if none is checked the viewer is emptied. For example, with "Un autre
		/// établissement" checked and no list row selected, the viewer is emptied rather than
		/// showing an establishment.
		/// </summary>
		private void _afficheCoordonneesEmetteur()
		{
			if (_rbEmetteur_EtablissementPrincipal.Checked)
			{
				FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmetteur, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, _etablissementPrincipal);
			}
			else if (_rbEmetteur_AutreEtablissement.Checked)
			{
				// Null when the list has no selection, which is also the state after the radio's
				// handler resets SelectedIndex to -1.
				if (_cbEmetteur_ListeEtablissements.SelectedInstanceId != null)
				{
					FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmetteur, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, _getEtablissement((System.Guid)_cbEmetteur_ListeEtablissements.SelectedInstanceId));
				}
				else
				{
					FicheCoordonnees_Visu.VideCoordonnees(_coordonneesEmetteur);
				}
			}
			else if (_rbEmetteur_Tiers.Checked)
			{
				FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmetteur, IFicheCoordonnees_Helper.AffichageEnum.Tiers, _tiersDeclarant);
			}
			else { FicheCoordonnees_Visu.VideCoordonnees(_coordonneesEmetteur); }
		}

		private void _rbEmetteur_EtablissementPrincipal_CheckedChanged(object sender, System.EventArgs e)
		{
			_afficheCoordonneesEmetteur();
		}

		/// <summary>
		/// Also fires when the radio loses its check, so unchecking disables the list and clears
		/// its selection; re-checking it later leaves the list empty until the user picks a row.
		/// </summary>
		private void _rbEmetteur_AutreEtablissement_CheckedChanged(object sender, System.EventArgs e)
		{
			if (_rbEmetteur_AutreEtablissement.Checked) { _cbEmetteur_ListeEtablissements.Enabled = true; }
			else
			{
				_cbEmetteur_ListeEtablissements.Enabled = false;
				_cbEmetteur_ListeEtablissements.SelectedIndex = -1;
			}

			_afficheCoordonneesEmetteur();
		}

		private void _rbEmetteur_Tiers_CheckedChanged(object sender, System.EventArgs e)
		{
			_afficheCoordonneesEmetteur();
		}

		private void _cbEmetteur_ListeEtablissements_ValueChanged(object sender, System.EventArgs e)
		{
			_afficheCoordonneesEmetteur();
		}

		#endregion

		#region GESTION DECLARANT

		/// <summary>
		/// This panel has no third-party radio, so anything other than the two establishment
		/// options empties the viewer.
		/// </summary>
		private void _afficheCoordonneesDeclarant()
		{
			if (_rbDeclarant_EtablissementPrincipal.Checked)
			{
				FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesDeclarant, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, _etablissementPrincipal);
			}
			else if (_rbDeclarant_AutreEtablissement.Checked)
			{
				if (_cbDeclarant_ListeEtablissements.SelectedInstanceId != null)
				{
					FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesDeclarant, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, _getEtablissement((System.Guid)_cbDeclarant_ListeEtablissements.SelectedInstanceId));
				}
				else
				{
					FicheCoordonnees_Visu.VideCoordonnees(_coordonneesDeclarant);
				}
			}
			else { FicheCoordonnees_Visu.VideCoordonnees(_coordonneesDeclarant); }
		}

		private void _rbDeclarant_EtablissementPrincipal_CheckedChanged(object sender, System.EventArgs e)
		{
			_afficheCoordonneesDeclarant();
		}

		/// <summary>
		/// Same enable-and-reset pattern as the Emetteur panel, applied to this panel's list.
		/// </summary>
		private void _rbDeclarant_AutreEtablissement_CheckedChanged(object sender, System.EventArgs e)
		{
			if (_rbDeclarant_AutreEtablissement.Checked) { _cbDeclarant_ListeEtablissements.Enabled = true; }
			else
			{
				_cbDeclarant_ListeEtablissements.Enabled = false;
				_cbDeclarant_ListeEtablissements.SelectedIndex = -1;
			}

			_afficheCoordonneesDeclarant();
		}

		private void _cbDeclarant_ListeEtablissements_ValueChanged(object sender, System.EventArgs e)
		{
			_afficheCoordonneesDeclarant();
		}

		#endregion

		#region GESTION RESULTAT

		/// <summary>
		/// Same two-option cascade as the Declarant panel, reading from the result panel's
		/// controls.
		/// </summary>
		private void _afficheCoordonneesResultat()
		{
			if (_rbResultat_EtablissementPrincipal.Checked)
			{
				FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesResultat, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, _etablissementPrincipal);
			}
			else if (_rbResultat_AutreEtablissement.Checked)
			{
				if (_cbResultat_ListeEtablissements.SelectedInstanceId != null)
				{
					FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesResultat, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, _getEtablissement((System.Guid)_cbResultat_ListeEtablissements.SelectedInstanceId));
				}
				else
				{
					FicheCoordonnees_Visu.VideCoordonnees(_coordonneesResultat);
				}
			}
			else { FicheCoordonnees_Visu.VideCoordonnees(_coordonneesResultat); }
		}

		private void _rbResultat_EtablissementPrincipal_CheckedChanged(object sender, System.EventArgs e)
		{
			_afficheCoordonneesResultat();
		}

		/// <summary>
		/// Unchecking disables the result list and clears its selection before the display is
		/// refreshed.
		/// </summary>
		private void _rbResultat_AutreEtablissement_CheckedChanged(object sender, System.EventArgs e)
		{
			if (_rbResultat_AutreEtablissement.Checked) { _cbResultat_ListeEtablissements.Enabled = true; }
			else
			{
				_cbResultat_ListeEtablissements.Enabled = false;
				_cbResultat_ListeEtablissements.SelectedIndex = -1;
			}

			_afficheCoordonneesResultat();
		}

		private void _cbResultat_ListeEtablissements_ValueChanged(object sender, System.EventArgs e)
		{
			_afficheCoordonneesResultat();
		}

		#endregion

		#region ACTIVATION / DESACTIVATION DES CONTROLES LIES

		/// <summary>
		/// The CheckedChanged handlers cover user clicks; this helper is used when the radio's
		/// bound value or the list's contents arrive, so the list's enabled state still matches the
		/// radio.
		/// </summary>
		private void _setEnabledStatus(PaieRadioButton rb, PaieCBListe cb)
		{
			cb.Enabled = rb.Checked;
		}

		private void _rbEmetteur_AutreEtablissement_BindingComplete(object sender, System.EventArgs e)
		{
			_setEnabledStatus(_rbEmetteur_AutreEtablissement, _cbEmetteur_ListeEtablissements);
		}

		private void _cbEmetteur_ListeEtablissements_AfterLoad(object sender, System.EventArgs e)
		{
			_setEnabledStatus(_rbEmetteur_AutreEtablissement, _cbEmetteur_ListeEtablissements);
		}

		private void _rbDeclarant_AutreEtablissement_BindingComplete(object sender, System.EventArgs e)
		{
			_setEnabledStatus(_rbDeclarant_AutreEtablissement, _cbDeclarant_ListeEtablissements);
		}

		private void _cbDeclarant_ListeEtablissements_AfterLoad(object sender, System.EventArgs e)
		{
			_setEnabledStatus(_rbDeclarant_AutreEtablissement, _cbDeclarant_ListeEtablissements);
		}

		private void _rbResultat_AutreEtablissement_BindingComplete(object sender, System.EventArgs e)
		{
			_setEnabledStatus(_rbResultat_AutreEtablissement, _cbResultat_ListeEtablissements);
		}

		private void _cbResultat_ListeEtablissements_AfterLoad(object sender, System.EventArgs e)
		{
			_setEnabledStatus(_rbResultat_AutreEtablissement, _cbResultat_ListeEtablissements);
		}

		#endregion

		/// <summary>
		/// The page adds no input checks of its own and always reports its input as valid.
		/// </summary>
		public override bool SaisieValide()
		{
			return true;
		}

		/// <summary>
		/// components owns the two binding links created with it in InitializeComponent, so
		/// disposing it releases them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each list's Value is bound to IdEtablissementFixe, and the radios' Checked to
		/// PrendreEtablissementPrincipal, UI_PrendreEtablissementFixe or UI_PrendreTiersDeclarant
		/// on their panel's source. The panels are added in reverse order because Top docking
		/// places the last-added panel highest, giving Emetteur, Déclaration and Résultat from the
		/// top at y 0, 180 and 360.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout layoutEmetteur = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout layoutDeclarant = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout layoutResultat = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParametrageDADSU_Declaration));
			_pnEmetteur = new PaieCollapsiblePanel();
			_tbEmetteurRaisonSociale = new PaieTextBox();
			_cbEmetteur_ListeEtablissements = new PaieCBListe();
			_coordonneesEmetteur = new DADSUCoordonnees_Visu();
			_lbEmetteur = new PaieLabelNew();
			_rbEmetteur_Tiers = new PaieRadioButton();
			_rbEmetteur_AutreEtablissement = new PaieRadioButton();
			_rbEmetteur_EtablissementPrincipal = new PaieRadioButton();
			_pnDeclarant = new PaieCollapsiblePanel();
			_tbDeclarantRaisonSociale = new PaieTextBox();
			_cbDeclarant_ListeEtablissements = new PaieCBListe();
			_linkParametrageDeclarant = new UbiBindingSource(components);
			_coordonneesDeclarant = new DADSUCoordonnees_Visu();
			_lbDeclarant = new PaieLabelNew();
			_rbDeclarant_AutreEtablissement = new PaieRadioButton();
			_rbDeclarant_EtablissementPrincipal = new PaieRadioButton();
			_pnResultat = new PaieCollapsiblePanel();
			_tbResultatRaisonSociale = new PaieTextBox();
			_cbResultat_ListeEtablissements = new PaieCBListe();
			_linkParametrageResultat = new UbiBindingSource(components);
			_coordonneesResultat = new DADSUCoordonnees_Visu();
			_lbResultat = new PaieLabelNew();
			_rbResultat_AutreEtablissement = new PaieRadioButton();
			_rbResultat_EtablissementPrincipal = new PaieRadioButton();
			((ISupportInitialize)BindingSource).BeginInit();
			PanelContenuFiche.SuspendLayout();
			_pnEmetteur.PnContenu.SuspendLayout();
			_pnEmetteur.SuspendLayout();
			((ISupportInitialize)_cbEmetteur_ListeEtablissements).BeginInit();
			_pnDeclarant.PnContenu.SuspendLayout();
			_pnDeclarant.SuspendLayout();
			((ISupportInitialize)_cbDeclarant_ListeEtablissements).BeginInit();
			((ISupportInitialize)_linkParametrageDeclarant).BeginInit();
			_pnResultat.PnContenu.SuspendLayout();
			_pnResultat.SuspendLayout();
			((ISupportInitialize)_cbResultat_ListeEtablissements).BeginInit();
			((ISupportInitialize)_linkParametrageResultat).BeginInit();
			SuspendLayout();
			// 
			// BindingSource
			// 
			BindingSource.DataSource = typeof(ParametrageDADSUEmetteurBindingObject);
			BindingSource.DataSourceType = typeof(ParametrageDADSUEmetteurBindingObject);
			// 
			// PnTools
			// 
			PnTools.Size = new System.Drawing.Size(730, 29);
			// 
			// PanelContenuFiche
			// 
			PanelContenuFiche.Controls.Add(_pnResultat);
			PanelContenuFiche.Controls.Add(_pnDeclarant);
			PanelContenuFiche.Controls.Add(_pnEmetteur);
			PanelContenuFiche.Size = new System.Drawing.Size(730, 440);
			// 
			// _pnEmetteur
			// 
			_pnEmetteur.Dock = DockStyle.Top;
			_pnEmetteur.Location = new System.Drawing.Point(0, 0);
			_pnEmetteur.Name = "_pnEmetteur";
			_pnEmetteur.PnContenu.Controls.Add(_tbEmetteurRaisonSociale);
			_pnEmetteur.PnContenu.Controls.Add(_coordonneesEmetteur);
			_pnEmetteur.PnContenu.Controls.Add(_lbEmetteur);
			_pnEmetteur.PnContenu.Controls.Add(_rbEmetteur_Tiers);
			_pnEmetteur.PnContenu.Controls.Add(_cbEmetteur_ListeEtablissements);
			_pnEmetteur.PnContenu.Controls.Add(_rbEmetteur_AutreEtablissement);
			_pnEmetteur.PnContenu.Controls.Add(_rbEmetteur_EtablissementPrincipal);
			_pnEmetteur.PnContenu.Dock = DockStyle.Fill;
			_pnEmetteur.PnContenu.Location = new System.Drawing.Point(0, 30);
			_pnEmetteur.PnContenu.Name = "Contenu";
			_pnEmetteur.PnContenu.Size = new System.Drawing.Size(713, 150);
			_pnEmetteur.Size = new System.Drawing.Size(713, 180);
			_pnEmetteur.TabIndex = 0;
			_pnEmetteur.Titre = "Emetteur";
			// 
			// _tbEmetteurRaisonSociale
			// 
			_tbEmetteurRaisonSociale.CbAssocie = _cbEmetteur_ListeEtablissements;
			_tbEmetteurRaisonSociale.Font = new System.Drawing.Font("Tahoma", 9F);
			_tbEmetteurRaisonSociale.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_tbEmetteurRaisonSociale.Location = new System.Drawing.Point(150, 77);
			_tbEmetteurRaisonSociale.Name = "_tbEmetteurRaisonSociale";
			_tbEmetteurRaisonSociale.ProprieteAssociee = "RaisonSociale";
			_tbEmetteurRaisonSociale.Size = new System.Drawing.Size(281, 22);
			_tbEmetteurRaisonSociale.TabIndex = 13;
			_tbEmetteurRaisonSociale.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _cbEmetteur_ListeEtablissements
			// 
			_cbEmetteur_ListeEtablissements.Classe = PaieCBListe.ClasseType.Etablissement;
			_cbEmetteur_ListeEtablissements.CustomStyle = PaieCBListe.PaieStyle.None;
			_cbEmetteur_ListeEtablissements.DataBindings.Add(new System.Windows.Forms.Binding("Value", BindingSource, "IdEtablissementFixe", true));
			_cbEmetteur_ListeEtablissements.DataSourceExterne = null;
			layoutEmetteur.LayoutString = resources.GetString("_cbEmetteur_ListeEtablissements_DesignTimeLayout.LayoutString");
			_cbEmetteur_ListeEtablissements.DesignTimeLayout = layoutEmetteur;
			_cbEmetteur_ListeEtablissements.DisplayMember = "Label";
			_cbEmetteur_ListeEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
			_cbEmetteur_ListeEtablissements.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			_cbEmetteur_ListeEtablissements.Location = new System.Drawing.Point(64, 77);
			_cbEmetteur_ListeEtablissements.Name = "_cbEmetteur_ListeEtablissements";
			_cbEmetteur_ListeEtablissements.SelectedIndex = -1;
			_cbEmetteur_ListeEtablissements.SelectedItem = null;
			_cbEmetteur_ListeEtablissements.SelectInDataSource = true;
			_cbEmetteur_ListeEtablissements.Size = new System.Drawing.Size(83, 22);
			_cbEmetteur_ListeEtablissements.TabIndex = 9;
			_cbEmetteur_ListeEtablissements.ValueMember = "InstanceId";
			_cbEmetteur_ListeEtablissements.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			_cbEmetteur_ListeEtablissements.ValueChanged += new System.EventHandler(_cbEmetteur_ListeEtablissements_ValueChanged);
			// 
			// _coordonneesEmetteur
			// 
			_coordonneesEmetteur.Location = new System.Drawing.Point(440, 3);
			_coordonneesEmetteur.Name = "_coordonneesEmetteur";
			_coordonneesEmetteur.Size = new System.Drawing.Size(281, 144);
			_coordonneesEmetteur.TabIndex = 12;
			// 
			// _lbEmetteur
			// 
			_lbEmetteur.AutoSize = true;
			_lbEmetteur.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbEmetteur.Font = new System.Drawing.Font("Tahoma", 9F);
			_lbEmetteur.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			_lbEmetteur.Location = new System.Drawing.Point(17, 8);
			_lbEmetteur.Name = "_lbEmetteur";
			_lbEmetteur.Size = new System.Drawing.Size(161, 14);
			_lbEmetteur.TabIndex = 11;
			_lbEmetteur.Text = "Qui envoie les déclarations ?";
			// 
			// _rbEmetteur_Tiers
			// 
			_rbEmetteur_Tiers.AutoSize = true;
			_rbEmetteur_Tiers.DataBindings.Add(new System.Windows.Forms.Binding("Checked", BindingSource, "UI_PrendreTiersDeclarant", true));
			_rbEmetteur_Tiers.Font = new System.Drawing.Font("Tahoma", 9F);
			_rbEmetteur_Tiers.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			_rbEmetteur_Tiers.Location = new System.Drawing.Point(47, 105);
			_rbEmetteur_Tiers.Name = "_rbEmetteur_Tiers";
			_rbEmetteur_Tiers.Size = new System.Drawing.Size(248, 18);
			_rbEmetteur_Tiers.TabIndex = 10;
			_rbEmetteur_Tiers.TabStop = true;
			_rbEmetteur_Tiers.Text = "Un tiers déclarant (expert comptable ...)";
			_rbEmetteur_Tiers.UseVisualStyleBackColor = true;
			_rbEmetteur_Tiers.CheckedChanged += new System.EventHandler(_rbEmetteur_Tiers_CheckedChanged);
			// 
			// _rbEmetteur_AutreEtablissement
			// 
			_rbEmetteur_AutreEtablissement.AutoSize = true;
			_rbEmetteur_AutreEtablissement.DataBindings.Add(new System.Windows.Forms.Binding("Checked", BindingSource, "UI_PrendreEtablissementFixe", true));
			_rbEmetteur_AutreEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
			_rbEmetteur_AutreEtablissement.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			_rbEmetteur_AutreEtablissement.Location = new System.Drawing.Point(47, 57);
			_rbEmetteur_AutreEtablissement.Name = "_rbEmetteur_AutreEtablissement";
			_rbEmetteur_AutreEtablissement.Size = new System.Drawing.Size(160, 18);
			_rbEmetteur_AutreEtablissement.TabIndex = 8;
			_rbEmetteur_AutreEtablissement.TabStop = true;
			_rbEmetteur_AutreEtablissement.Text = "Un autre établissement :";
			_rbEmetteur_AutreEtablissement.UseVisualStyleBackColor = true;
			_rbEmetteur_AutreEtablissement.CheckedChanged += new System.EventHandler(_rbEmetteur_AutreEtablissement_CheckedChanged);
			// 
			// _rbEmetteur_EtablissementPrincipal
			// 
			_rbEmetteur_EtablissementPrincipal.AutoSize = true;
			_rbEmetteur_EtablissementPrincipal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", BindingSource, "PrendreEtablissementPrincipal", true));
			_rbEmetteur_EtablissementPrincipal.Font = new System.Drawing.Font("Tahoma", 9F);
			_rbEmetteur_EtablissementPrincipal.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			_rbEmetteur_EtablissementPrincipal.Location = new System.Drawing.Point(47, 31);
			_rbEmetteur_EtablissementPrincipal.Name = "_rbEmetteur_EtablissementPrincipal";
			_rbEmetteur_EtablissementPrincipal.Size = new System.Drawing.Size(156, 18);
			_rbEmetteur_EtablissementPrincipal.TabIndex = 6;
			_rbEmetteur_EtablissementPrincipal.TabStop = true;
			_rbEmetteur_EtablissementPrincipal.Text = "L'établissement principal";
			_rbEmetteur_EtablissementPrincipal.UseVisualStyleBackColor = true;
			_rbEmetteur_EtablissementPrincipal.CheckedChanged += new System.EventHandler(_rbEmetteur_EtablissementPrincipal_CheckedChanged);
			// 
			// _pnDeclarant
			// 
			_pnDeclarant.Dock = DockStyle.Top;
			_pnDeclarant.Location = new System.Drawing.Point(0, 180);
			_pnDeclarant.Name = "_pnDeclarant";
			_pnDeclarant.PnContenu.Controls.Add(_tbDeclarantRaisonSociale);
			_pnDeclarant.PnContenu.Controls.Add(_coordonneesDeclarant);
			_pnDeclarant.PnContenu.Controls.Add(_lbDeclarant);
			_pnDeclarant.PnContenu.Controls.Add(_cbDeclarant_ListeEtablissements);
			_pnDeclarant.PnContenu.Controls.Add(_rbDeclarant_AutreEtablissement);
			_pnDeclarant.PnContenu.Controls.Add(_rbDeclarant_EtablissementPrincipal);
			_pnDeclarant.PnContenu.Dock = DockStyle.Fill;
			_pnDeclarant.PnContenu.Location = new System.Drawing.Point(0, 30);
			_pnDeclarant.PnContenu.Name = "Contenu";
			_pnDeclarant.PnContenu.Size = new System.Drawing.Size(713, 150);
			_pnDeclarant.Size = new System.Drawing.Size(713, 180);
			_pnDeclarant.TabIndex = 1;
			_pnDeclarant.Titre = "Déclaration";
			// 
			// _tbDeclarantRaisonSociale
			// 
			_tbDeclarantRaisonSociale.CbAssocie = _cbDeclarant_ListeEtablissements;
			_tbDeclarantRaisonSociale.Font = new System.Drawing.Font("Tahoma", 9F);
			_tbDeclarantRaisonSociale.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_tbDeclarantRaisonSociale.Location = new System.Drawing.Point(150, 81);
			_tbDeclarantRaisonSociale.Name = "_tbDeclarantRaisonSociale";
			_tbDeclarantRaisonSociale.ProprieteAssociee = "RaisonSociale";
			_tbDeclarantRaisonSociale.Size = new System.Drawing.Size(281, 22);
			_tbDeclarantRaisonSociale.TabIndex = 14;
			_tbDeclarantRaisonSociale.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _cbDeclarant_ListeEtablissements
			// 
			_cbDeclarant_ListeEtablissements.Classe = PaieCBListe.ClasseType.Etablissement;
			_cbDeclarant_ListeEtablissements.CustomStyle = PaieCBListe.PaieStyle.None;
			_cbDeclarant_ListeEtablissements.DataBindings.Add(new System.Windows.Forms.Binding("Value", _linkParametrageDeclarant, "IdEtablissementFixe", true));
			_cbDeclarant_ListeEtablissements.DataSourceExterne = null;
			layoutDeclarant.LayoutString = resources.GetString("_cbDeclarant_ListeEtablissements_DesignTimeLayout.LayoutString");
			_cbDeclarant_ListeEtablissements.DesignTimeLayout = layoutDeclarant;
			_cbDeclarant_ListeEtablissements.DisplayMember = "Label";
			_cbDeclarant_ListeEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
			_cbDeclarant_ListeEtablissements.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			_cbDeclarant_ListeEtablissements.Location = new System.Drawing.Point(64, 81);
			_cbDeclarant_ListeEtablissements.Name = "_cbDeclarant_ListeEtablissements";
			_cbDeclarant_ListeEtablissements.SelectedIndex = -1;
			_cbDeclarant_ListeEtablissements.SelectedItem = null;
			_cbDeclarant_ListeEtablissements.SelectInDataSource = true;
			_cbDeclarant_ListeEtablissements.Size = new System.Drawing.Size(83, 22);
			_cbDeclarant_ListeEtablissements.TabIndex = 9;
			_cbDeclarant_ListeEtablissements.ValueMember = "InstanceId";
			_cbDeclarant_ListeEtablissements.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			_cbDeclarant_ListeEtablissements.ValueChanged += new System.EventHandler(_cbDeclarant_ListeEtablissements_ValueChanged);
			// 
			// _linkParametrageDeclarant
			// 
			_linkParametrageDeclarant.AllowNew = true;
			_linkParametrageDeclarant.DataSource = typeof(ParametrageDADSUDeclarantBindingObject);
			_linkParametrageDeclarant.DataSourceType = typeof(ParametrageDADSUDeclarantBindingObject);
			_linkParametrageDeclarant.ParentContainer = this;
			// 
			// _coordonneesDeclarant
			// 
			_coordonneesDeclarant.Location = new System.Drawing.Point(440, 3);
			_coordonneesDeclarant.Name = "_coordonneesDeclarant";
			_coordonneesDeclarant.Size = new System.Drawing.Size(281, 144);
			_coordonneesDeclarant.TabIndex = 12;
			// 
			// _lbDeclarant
			// 
			_lbDeclarant.AutoSize = true;
			_lbDeclarant.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbDeclarant.Font = new System.Drawing.Font("Tahoma", 9F);
			_lbDeclarant.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			_lbDeclarant.Location = new System.Drawing.Point(17, 8);
			_lbDeclarant.Name = "_lbDeclarant";
			_lbDeclarant.Size = new System.Drawing.Size(154, 14);
			_lbDeclarant.TabIndex = 11;
			_lbDeclarant.Text = "Qui dépose la déclaration ?";
			// 
			// _rbDeclarant_AutreEtablissement
			// 
			_rbDeclarant_AutreEtablissement.AutoSize = true;
			_rbDeclarant_AutreEtablissement.DataBindings.Add(new System.Windows.Forms.Binding("Checked", _linkParametrageDeclarant, "UI_PrendreEtablissementFixe", true));
			_rbDeclarant_AutreEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
			_rbDeclarant_AutreEtablissement.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			_rbDeclarant_AutreEtablissement.Location = new System.Drawing.Point(47, 61);
			_rbDeclarant_AutreEtablissement.Name = "_rbDeclarant_AutreEtablissement";
			_rbDeclarant_AutreEtablissement.Size = new System.Drawing.Size(160, 18);
			_rbDeclarant_AutreEtablissement.TabIndex = 8;
			_rbDeclarant_AutreEtablissement.TabStop = true;
			_rbDeclarant_AutreEtablissement.Text = "Un autre établissement :";
			_rbDeclarant_AutreEtablissement.UseVisualStyleBackColor = true;
			_rbDeclarant_AutreEtablissement.CheckedChanged += new System.EventHandler(_rbDeclarant_AutreEtablissement_CheckedChanged);
			// 
			// _rbDeclarant_EtablissementPrincipal
			// 
			_rbDeclarant_EtablissementPrincipal.AutoSize = true;
			_rbDeclarant_EtablissementPrincipal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", _linkParametrageDeclarant, "PrendreEtablissementPrincipal", true));
			_rbDeclarant_EtablissementPrincipal.Font = new System.Drawing.Font("Tahoma", 9F);
			_rbDeclarant_EtablissementPrincipal.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			_rbDeclarant_EtablissementPrincipal.Location = new System.Drawing.Point(47, 35);
			_rbDeclarant_EtablissementPrincipal.Name = "_rbDeclarant_EtablissementPrincipal";
			_rbDeclarant_EtablissementPrincipal.Size = new System.Drawing.Size(156, 18);
			_rbDeclarant_EtablissementPrincipal.TabIndex = 6;
			_rbDeclarant_EtablissementPrincipal.TabStop = true;
			_rbDeclarant_EtablissementPrincipal.Text = "L'établissement principal";
			_rbDeclarant_EtablissementPrincipal.UseVisualStyleBackColor = true;
			_rbDeclarant_EtablissementPrincipal.CheckedChanged += new System.EventHandler(_rbDeclarant_EtablissementPrincipal_CheckedChanged);
			// 
			// _pnResultat
			// 
			_pnResultat.Dock = DockStyle.Top;
			_pnResultat.Location = new System.Drawing.Point(0, 360);
			_pnResultat.Name = "_pnResultat";
			_pnResultat.PnContenu.Controls.Add(_tbResultatRaisonSociale);
			_pnResultat.PnContenu.Controls.Add(_coordonneesResultat);
			_pnResultat.PnContenu.Controls.Add(_lbResultat);
			_pnResultat.PnContenu.Controls.Add(_cbResultat_ListeEtablissements);
			_pnResultat.PnContenu.Controls.Add(_rbResultat_AutreEtablissement);
			_pnResultat.PnContenu.Controls.Add(_rbResultat_EtablissementPrincipal);
			_pnResultat.PnContenu.Dock = DockStyle.Fill;
			_pnResultat.PnContenu.Location = new System.Drawing.Point(0, 30);
			_pnResultat.PnContenu.Name = "Contenu";
			_pnResultat.PnContenu.Size = new System.Drawing.Size(713, 150);
			_pnResultat.Size = new System.Drawing.Size(713, 180);
			_pnResultat.TabIndex = 2;
			_pnResultat.Titre = "Déclaration de résultat";
			// 
			// _tbResultatRaisonSociale
			// 
			_tbResultatRaisonSociale.CbAssocie = _cbResultat_ListeEtablissements;
			_tbResultatRaisonSociale.Font = new System.Drawing.Font("Tahoma", 9F);
			_tbResultatRaisonSociale.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			_tbResultatRaisonSociale.Location = new System.Drawing.Point(150, 81);
			_tbResultatRaisonSociale.Name = "_tbResultatRaisonSociale";
			_tbResultatRaisonSociale.ProprieteAssociee = "RaisonSociale";
			_tbResultatRaisonSociale.Size = new System.Drawing.Size(281, 22);
			_tbResultatRaisonSociale.TabIndex = 14;
			_tbResultatRaisonSociale.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _cbResultat_ListeEtablissements
			// 
			_cbResultat_ListeEtablissements.Classe = PaieCBListe.ClasseType.Etablissement;
			_cbResultat_ListeEtablissements.CustomStyle = PaieCBListe.PaieStyle.None;
			_cbResultat_ListeEtablissements.DataBindings.Add(new System.Windows.Forms.Binding("Value", _linkParametrageResultat, "IdEtablissementFixe", true));
			_cbResultat_ListeEtablissements.DataSourceExterne = null;
			layoutResultat.LayoutString = resources.GetString("_cbResultat_ListeEtablissements_DesignTimeLayout.LayoutString");
			_cbResultat_ListeEtablissements.DesignTimeLayout = layoutResultat;
			_cbResultat_ListeEtablissements.DisplayMember = "Label";
			_cbResultat_ListeEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
			_cbResultat_ListeEtablissements.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			_cbResultat_ListeEtablissements.Location = new System.Drawing.Point(64, 81);
			_cbResultat_ListeEtablissements.Name = "_cbResultat_ListeEtablissements";
			_cbResultat_ListeEtablissements.SelectedIndex = -1;
			_cbResultat_ListeEtablissements.SelectedItem = null;
			_cbResultat_ListeEtablissements.SelectInDataSource = true;
			_cbResultat_ListeEtablissements.Size = new System.Drawing.Size(83, 22);
			_cbResultat_ListeEtablissements.TabIndex = 9;
			_cbResultat_ListeEtablissements.ValueMember = "InstanceId";
			_cbResultat_ListeEtablissements.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			_cbResultat_ListeEtablissements.ValueChanged += new System.EventHandler(_cbResultat_ListeEtablissements_ValueChanged);
			// 
			// _linkParametrageResultat
			// 
			_linkParametrageResultat.AllowNew = true;
			_linkParametrageResultat.DataSource = typeof(ParametrageDADSUResultatBindingObject);
			_linkParametrageResultat.DataSourceType = typeof(ParametrageDADSUResultatBindingObject);
			_linkParametrageResultat.ParentContainer = this;
			// 
			// _coordonneesResultat
			// 
			_coordonneesResultat.Location = new System.Drawing.Point(440, 3);
			_coordonneesResultat.Name = "_coordonneesResultat";
			_coordonneesResultat.Size = new System.Drawing.Size(281, 144);
			_coordonneesResultat.TabIndex = 12;
			// 
			// _lbResultat
			// 
			_lbResultat.AutoSize = true;
			_lbResultat.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbResultat.Font = new System.Drawing.Font("Tahoma", 9F);
			_lbResultat.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			_lbResultat.Location = new System.Drawing.Point(17, 8);
			_lbResultat.Name = "_lbResultat";
			_lbResultat.Size = new System.Drawing.Size(224, 14);
			_lbResultat.TabIndex = 11;
			_lbResultat.Text = "Qui effectue la déclaration de résultat ?";
			// 
			// _rbResultat_AutreEtablissement
			// 
			_rbResultat_AutreEtablissement.AutoSize = true;
			_rbResultat_AutreEtablissement.DataBindings.Add(new System.Windows.Forms.Binding("Checked", _linkParametrageResultat, "UI_PrendreEtablissementFixe", true));
			_rbResultat_AutreEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
			_rbResultat_AutreEtablissement.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			_rbResultat_AutreEtablissement.Location = new System.Drawing.Point(47, 61);
			_rbResultat_AutreEtablissement.Name = "_rbResultat_AutreEtablissement";
			_rbResultat_AutreEtablissement.Size = new System.Drawing.Size(160, 18);
			_rbResultat_AutreEtablissement.TabIndex = 8;
			_rbResultat_AutreEtablissement.TabStop = true;
			_rbResultat_AutreEtablissement.Text = "Un autre établissement :";
			_rbResultat_AutreEtablissement.UseVisualStyleBackColor = true;
			_rbResultat_AutreEtablissement.CheckedChanged += new System.EventHandler(_rbResultat_AutreEtablissement_CheckedChanged);
			// 
			// _rbResultat_EtablissementPrincipal
			// 
			_rbResultat_EtablissementPrincipal.AutoSize = true;
			_rbResultat_EtablissementPrincipal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", _linkParametrageResultat, "PrendreEtablissementPrincipal", true));
			_rbResultat_EtablissementPrincipal.Font = new System.Drawing.Font("Tahoma", 9F);
			_rbResultat_EtablissementPrincipal.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			_rbResultat_EtablissementPrincipal.Location = new System.Drawing.Point(47, 35);
			_rbResultat_EtablissementPrincipal.Name = "_rbResultat_EtablissementPrincipal";
			_rbResultat_EtablissementPrincipal.Size = new System.Drawing.Size(156, 18);
			_rbResultat_EtablissementPrincipal.TabIndex = 6;
			_rbResultat_EtablissementPrincipal.TabStop = true;
			_rbResultat_EtablissementPrincipal.Text = "L'établissement principal";
			_rbResultat_EtablissementPrincipal.UseVisualStyleBackColor = true;
			_rbResultat_EtablissementPrincipal.CheckedChanged += new System.EventHandler(_rbResultat_EtablissementPrincipal_CheckedChanged);
			// 
			// ParametrageDADSU_Declaration
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Name = "ParametrageDADSU_Declaration";
			Size = new System.Drawing.Size(730, 498);
			((ISupportInitialize)BindingSource).EndInit();
			PanelContenuFiche.ResumeLayout(false);
			_pnEmetteur.PnContenu.ResumeLayout(false);
			_pnEmetteur.PnContenu.PerformLayout();
			_pnEmetteur.ResumeLayout(false);
			((ISupportInitialize)_cbEmetteur_ListeEtablissements).EndInit();
			_pnDeclarant.PnContenu.ResumeLayout(false);
			_pnDeclarant.PnContenu.PerformLayout();
			_pnDeclarant.ResumeLayout(false);
			((ISupportInitialize)_cbDeclarant_ListeEtablissements).EndInit();
			((ISupportInitialize)_linkParametrageDeclarant).EndInit();
			_pnResultat.PnContenu.ResumeLayout(false);
			_pnResultat.PnContenu.PerformLayout();
			_pnResultat.ResumeLayout(false);
			((ISupportInitialize)_cbResultat_ListeEtablissements).EndInit();
			((ISupportInitialize)_linkParametrageResultat).EndInit();
			ResumeLayout(false);
		}
	}
}
