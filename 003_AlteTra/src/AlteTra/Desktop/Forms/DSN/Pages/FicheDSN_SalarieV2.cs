/*
 * Shows one employee of a DSN declaration as a set of pages (employee, contracts, pays,
 * contributions, work stoppages, partial unemployment, contract ends, absences), each opened by a
 * button in the page bar. Setting Salarie reloads the employee's group and calls ActualiseInfos,
 * which sets which buttons are visible from the declaration nature, rebuilds the per-page item
 * lists, and fills the numbered drop-down menus from them. Picking a page or a menu entry sets the
 * current contract, pay or contribution, then Affiche rebuilds the panels, and EstVisiblePage
 * keeps only the groups that belong to the checked page and to those current items. When a
 * button's menu is no longer needed, its detachment is posted as a window message and done in
 * WndProc.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
	internal partial class FicheDSN_SalarieV2 : DSNFicheControl, IFicheDSN_Salarie
	{
		/// <summary>
		/// Employee being shown; the property setter below refreshes the form when it changes.
		/// </summary>
		private FDSNSalarie _salarie = null;

		public FDSNSalarie Salarie
		{
			get
			{
				return _salarie;
			}
			set
			{
				
				// Only a different instance triggers the reload, so assigning the same employee
				// again keeps the current page state.
				if (ReferenceEquals(_salarie, value) == false)
				{
					_salarie                 = value;

					// The current selections belong to the previous employee, so they are cleared
					// before the new data is read.
					_contratEnCours          = null;
					_cotisationEnCours       = null;
					_paieEnCours             = null;

					if (_salarie != null)
					{
						// The group's partial load is dropped and done again, so the panels are
						// built from freshly loaded data; this happens before ActualiseInfos reads
						// the contracts and pays.
						_salarie.Groupe.UnloadChargementPartiel(false, false);
						_salarie.Groupe.LoadChargementPartiel();

						_salarie.UpdateTableDynamiqueBaseAssujetti();

						ActualiseInfos(false);
					}
				}
			}
		}

		/// <summary>
		/// Current selections on the contract, pay and contribution pages; EstVisiblePage uses them
		/// to pick which repeated group is shown, and null means "take the first one".
		/// </summary>
		private FDSNContrat _contratEnCours = null;
		private FDSNPaie _paieEnCours = null;
		private FDSNAncetre _cotisationEnCours = null;

		/// <summary>
		/// Resolves the contract owning the zone being edited: the zone's ancestor group numbered
		/// S21.G00.40 is matched by reference against the employee's contracts, and the result
		/// becomes the current contract. Without a current zone or ancestor, the last current
		/// contract is returned unchanged.
		/// </summary>
		public FDSNContrat SalarieContratTravail
		{
			get
			{
				if (CurrentZone != null)
				{
					RubriqueGroupe groupeContratTravail = CurrentZone.Rubrique.FindAncetre("S21.G00.40");
					if (groupeContratTravail != null)
					{
						_contratEnCours = Salarie.Contrats.Find(item => ReferenceEquals(item.Groupe, groupeContratTravail));
					}
				}

				return _contratEnCours;
			}
		}
		public List<FDSNContrat> SalarieContratsTravail
		{
			get
			{
				return _salarie.Contrats;
			}
		}

		/// <summary>
		/// The employee's own group is the root the panels are built from.
		/// </summary>
		public override RubriqueGroupe GroupeEnCours => Salarie.Groupe;

		public List<FDSNSalarie> Salaries => AssistantDsn.DsnPaieManager.Dsn.GetAllSalaries();

		/// <summary>
		/// For example, code "12", name "Martin" and first name "Léa" give "12 - Martin Léa".
		/// </summary>
		public string LabelSalarie => $"{Salarie.Code} - {Salarie.Nom} {Salarie.Prenom}";
		public string LabelContratTravail => SalarieContratTravail.Label;
		/// <summary>
		/// Falls back to a generic "Salarié" title while no employee is set.
		/// </summary>
		public override string Titre
		{
			get
			{
				if (Salarie != null)
				{
					return LabelSalarie;
				}
				else
				{
					return "Salarié";
				}
			}
		}

		/// <summary>
		/// Custom window message id posted by ManageButtonDropDownMenu and recognised in WndProc.
		/// </summary>
		public static uint DELETE_MENU = 20433;

		/// <summary>
		/// Chains to the main constructor with no ribbon page and a monthly nature.
		/// </summary>
		private FicheDSN_SalarieV2()
			: this(null, NatureDSN.Mensuelle)
		{
		}

		/// <summary>
		/// The employee page is checked first, and the other buttons are shown or hidden from the
		/// nature passed in; ActualiseInfos later applies the nature of the stored declaration
		/// instead.
		/// </summary>
		public FicheDSN_SalarieV2(PaieRibbonPage page, NatureDSN nature)
			: base(page)
		{
			InitializeComponent();

			DesignButtonPage(BtPageSalarie);
			DesignButtonPage(_btPageContrats);
			DesignButtonPage(_btPagePaies);
			DesignButtonPage(_btPageCotisations);
			DesignButtonPage(BtPageArretsTravail);
			DesignButtonPage(_btPageChomagesPartiels);
			DesignButtonPage(BtPageFinsContrat);
			DesignButtonPage(BtPageAutresSuspensions);

			BtPageSalarie.Checked = true;
			_updateBtPageFromNature(nature);
		}

		/// <summary>
		/// Contracts in the order of the contract menu: command key n refers to item n - 1.
		/// </summary>
		private List<FDSNAncetre> _contrats = new List<FDSNAncetre>();

		/// <summary>
		/// Values are sent as the wParam of the DELETE_MENU message and cast back in WndProc, so
		/// they must stay distinct.
		/// </summary>
		private enum ButtonDropDownTypeMenu
		{
			Contrat = 1,
			Paie = 2,
			Cotisation = 3,
			Arret = 4,
			Chomage = 5,
			FinContrat = 6,
			AutreSuspension = 7,

		}

		/// <summary>
		/// The number is the command key, parsed back by _synchronise, and also prefixes the text:
		/// key "2" with label "CDI" shows "n°2 - CDI".
		/// </summary>
		private static void _addCommand(Janus.Windows.UI.CommandBars.UIContextMenu menu, string nb, string label)
		{
			menu.Commands.Add(new Janus.Windows.UI.CommandBars.UICommand(nb, $"n°{nb} - {label}"));
		}

		/// <summary>
		/// With two or more commands the button becomes a drop-down showing the count, e.g. three
		/// contracts give "Contrats (3)". With one or none it shows the plain label, and if a menu
		/// was attached, its removal is posted to this window so WndProc detaches it once the
		/// message is processed rather than during this call.
		/// </summary>
		private void ManageButtonDropDownMenu(PaieButton btn, Janus.Windows.UI.CommandBars.UIContextMenu menu, ButtonDropDownTypeMenu typeMenu, string libelleMulti, string libelle)
		{
			if (menu.Commands.Count > 1)
			{
				btn.Text = $"{libelleMulti} ({menu.Commands.Count})";
				btn.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.DropDown;
				btn.DropDownContextMenu = menu;
			}
			else
			{
				btn.Text = libelle;
				btn.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Normal;
				if (btn.DropDownContextMenu != null)
				{
					PostMessage(Handle, DELETE_MENU, (int)typeMenu, 0);
				}
			}
		}

		/// <summary>
		/// Items behind each page's menu, rebuilt by ActualiseInfos; _synchronise indexes them with
		/// the command number.
		/// </summary>
		private List<FDSNAncetre> _paies = new List<FDSNAncetre>();
		private List<FDSNAncetre> _cotisations = new List<FDSNAncetre>();
		private List<FDSNAncetre> _arretsTravail = new List<FDSNAncetre>();
		private List<FDSNAncetre> _autresSuspension = new List<FDSNAncetre>();
		private List<FDSNAncetre> _chomagesPartiels = new List<FDSNAncetre>();
		private List<FDSNAncetre> _finsContrat = new List<FDSNAncetre>();

		/// <summary>
		/// Win32 PostMessage queues the message to the window and returns without waiting for it to
		/// be handled.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern bool PostMessage(IntPtr hWnd, uint Msg, Int32 wParam, Int32 lParam);

		/// <summary>
		/// Rebuilds every menu and item list from the current employee; each list is cleared first
		/// so repeated calls do not accumulate entries.
		/// </summary>
		public override void ActualiseInfos(bool apresSuppression)
		{
			_contextMenuContrats.Commands.Clear();
			_contextMenuPaies.Commands.Clear();
			_contextMenuCotisations.Commands.Clear();
			_contextMenuArretsTravail.Commands.Clear();
			_contextMenuChomagesPartiels.Commands.Clear();
			_contextMenuFinsContrat.Commands.Clear();
			_contextMenuAutresSuspensions.Commands.Clear();

			_contrats.Clear();
			_paies.Clear();
			_cotisations.Clear();
			_arretsTravail.Clear();
			_autresSuspension.Clear();
			_chomagesPartiels.Clear();
			_finsContrat.Clear();

			// Records which page was open before visibility is recomputed, so a page that becomes
			// hidden can be detected.
			bool contrat = _btPageContrats.Visible && _btPageContrats.Checked;
			bool paie = _btPagePaies.Visible && _btPagePaies.Checked;
			bool cotisation = _btPageCotisations.Visible && _btPageCotisations.Checked;
			bool arretTravail = BtPageArretsTravail.Visible && BtPageArretsTravail.Checked;
			bool chomagePartiel = _btPageChomagesPartiels.Visible && _btPageChomagesPartiels.Checked;
			bool finContrat = BtPageFinsContrat.Visible && BtPageFinsContrat.Checked;

			if (AssistantDsn != null && AssistantDsn.DsnStockee != null)
			{
				_updateBtPageFromNature(AssistantDsn.DsnStockee.Nature);

				// If the open page has just been hidden by the nature, the form falls back to the
				// employee page and unchecks the others.
				if ((paie && _btPagePaies.Visible == false) ||
				(contrat && _btPageContrats.Visible == false) ||
				(cotisation && _btPageCotisations.Visible == false) ||
				(arretTravail && BtPageArretsTravail.Visible == false) ||
				(chomagePartiel && _btPageChomagesPartiels.Visible == false) ||
				(finContrat && BtPageFinsContrat.Visible == false))
				{
					BtPageSalarie.Checked = true;
					_btPageContrats.Checked = false;
					_btPagePaies.Checked = false;
					_btPageCotisations.Checked = false;
					BtPageArretsTravail.Checked = false;
					_btPageChomagesPartiels.Checked = false;
					BtPageFinsContrat.Checked = false;
				}
			}

			// Separate counters number each menu from 1; the pay counter continues from contract
			// pays into the employee-level pays below.
			int numeroContrat = 0;
			int numeroPaie = 0;
			int numeroCotisation = 0;
			int numeroArret = 0;
			int numeroAutreSuspension = 0;
			int numeroChomagesPartiel = 0;
			int numeroFinContrats = 0;

			foreach (FDSNContrat item in _salarie.Contrats)
			{
				_contrats.Add(item);
				_addCommand(_contextMenuContrats, (++numeroContrat).ToString(), item.Label);

				// Contract pays are listed when they are not empty and their group is not marked
				// GenerePaieExclu; a group that is not a DSNRubriqueGroupePaie has no status and
				// is kept.
				if (_btPagePaies.Visible)
				{
					foreach (FDSNPaie paieContrat in item.Paies)
					{
						AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees.DSNRubriqueGroupePaie groupePaieContrat
							= paieContrat.Groupe as AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees.DSNRubriqueGroupePaie;

						if (paieContrat.EstVide == false)
						{
							if (groupePaieContrat == null
								|| groupePaieContrat.StatutGroupe != Model.DeclarationDSN.StatutGroupeDSN.GenerePaieExclu)
							{
								_paies.Add(paieContrat);
								_addCommand(_contextMenuPaies, (++numeroPaie).ToString(), paieContrat.Label);
							}
						}
					}
				}

				// The work stoppages of all contracts are gathered in one list, while the menu
				// gets one entry per contract, labelled with the contract.
				if (BtPageArretsTravail.Visible)
				{
					foreach (FDSNArretTravail arret in item.ArretsTravail)
					{
						_arretsTravail.Add(arret);
					}
					_addCommand(_contextMenuArretsTravail, (++numeroArret).ToString(), item.Label);
				}

				if (_btPageChomagesPartiels.Visible)
				{
					foreach (FDSNChomageSansRupture chomage in item.ChomagesSansRupture)
					{
						if (chomage.EstVide == false)
						{
							_chomagesPartiels.Add(chomage);
							_addCommand(_contextMenuChomagesPartiels, (++numeroChomagesPartiel).ToString(), chomage.Label);
						}
					}
				}

				// One contract-end entry per contract, so _finsContrat and the menu both follow
				// the contract order.
				if (BtPageFinsContrat.Visible)
				{
					_finsContrat.Add(item.FinContrat);
					_addCommand(_contextMenuFinsContrat, (++numeroFinContrats).ToString(), item.Label);
				}

				// Like work stoppages: absences are gathered across contracts, and the menu has
				// one entry per contract.
				if (BtPageAutresSuspensions.Visible)
				{
					foreach (FDSNAutreSuspension autreSuspension in item.AutresSuspensions)
					{
						_autresSuspension.Add(autreSuspension);
					}
					_addCommand(_contextMenuAutresSuspensions, (++numeroAutreSuspension).ToString(), item.Label);
				}

			}

			// Employee-level pays are also kept when empty if the user entered them
			// (SaisiUtilisateur), but only those not attached to a contract, so contract pays are
			// not listed twice.
			if (_btPagePaies.Visible)
			{
				foreach (FDSNPaie paieSalarie in _salarie.Paies)
				{
					AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees.DSNRubriqueGroupePaie groupePaie
						= paieSalarie.Groupe as AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees.DSNRubriqueGroupePaie;
					if (paieSalarie.EstVide == false || (groupePaie != null && groupePaie.StatutGroupe == Model.DeclarationDSN.StatutGroupeDSN.SaisiUtilisateur))
					{
						if ((groupePaie == null || groupePaie.StatutGroupe != Model.DeclarationDSN.StatutGroupeDSN.GenerePaieExclu) && paieSalarie.Contrat == null)
						{
							_paies.Add(paieSalarie);
							_addCommand(_contextMenuPaies, (++numeroPaie).ToString(), paieSalarie.Label);
						}
					}
				}
			}

			// Contributions are built from the same employee pays with the same emptiness and
			// exclusion tests, but without the contract condition, so pays attached to a contract
			// appear here too.
			if (_btPageCotisations.Visible)
			{
				foreach (FDSNPaie cotisationSalarie in _salarie.Paies)
				{
					AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees.DSNRubriqueGroupePaie groupeCotisation
						= cotisationSalarie.Groupe as AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees.DSNRubriqueGroupePaie;
					if (cotisationSalarie.EstVide == false || (groupeCotisation != null && groupeCotisation.StatutGroupe == Model.DeclarationDSN.StatutGroupeDSN.SaisiUtilisateur))
					{
						if (groupeCotisation == null
							|| groupeCotisation.StatutGroupe != Model.DeclarationDSN.StatutGroupeDSN.GenerePaieExclu)
						{
							_cotisations.Add(cotisationSalarie);
							_addCommand(_contextMenuCotisations, (++numeroCotisation).ToString(), cotisationSalarie.Label);
						}
					}
				}
			}

			// The contract button is updated even when hidden; the others only when visible.
			ManageButtonDropDownMenu(_btPageContrats, _contextMenuContrats, ButtonDropDownTypeMenu.Contrat, "Contrats", "Contrat");
			if (_btPagePaies.Visible)
			{
				ManageButtonDropDownMenu(_btPagePaies, _contextMenuPaies, ButtonDropDownTypeMenu.Paie, "Paies", "Paie");
			}
			if (_btPageCotisations.Visible)
			{
				ManageButtonDropDownMenu(_btPageCotisations, _contextMenuCotisations, ButtonDropDownTypeMenu.Cotisation, "Cotisations", "Cotisation");
			}
			if (BtPageArretsTravail.Visible)
			{
				ManageButtonDropDownMenu(BtPageArretsTravail, _contextMenuArretsTravail, ButtonDropDownTypeMenu.Arret, "Arrêts", "Arrêt");
			}
			if (_btPageChomagesPartiels.Visible)
			{
				ManageButtonDropDownMenu(_btPageChomagesPartiels, _contextMenuChomagesPartiels, ButtonDropDownTypeMenu.Chomage, "Chômages", "Chômage");
			}
			if (BtPageFinsContrat.Visible)
			{
				ManageButtonDropDownMenu(BtPageFinsContrat, _contextMenuFinsContrat, ButtonDropDownTypeMenu.FinContrat, "Fins de contrat", "Fin de contrat");
			}
			if (BtPageAutresSuspensions.Visible)
			{
				ManageButtonDropDownMenu(BtPageAutresSuspensions, _contextMenuAutresSuspensions, ButtonDropDownTypeMenu.AutreSuspension, "Absences", "Absence");
			}
			// The checkbox can only show while the employee page is the one checked.
			_ckNePaEnvoyerUpdateVisible(BtPageSalarie.Checked);
		}

		/// <summary>
		/// Donne la liste des boutons des pages dans laquelle on peut trouver 'groupe'
		/// </summary>
		/// <param name="groupe"></param>
		/// <returns></returns>
		protected override List<PaieButton> GetButtonsOfGroupe(RubriqueGroupe groupe)
		{
			// A group can belong to several pages: S21.G00.40, for instance, adds the contract,
			// absence, work stoppage, partial unemployment and contract-end buttons, and also the
			// pay button when VersionCahierTechnique is below P20V01. An empty result means the
			// group is shown on no page.
			List<PaieButton> result = new List<PaieButton>();

			if (groupe.Numero == "S21.G00.30"
				|| groupe.Numero == "S21.G00.31"
				|| groupe.Numero == "S21.G00.34"
				|| groupe.Numero == "S21.G00.47"
				|| groupe.Numero == "S21.G00.48"
				|| groupe.Numero == "S21.G00.80"
				|| groupe.Numero == "S21.G00.80"
				|| groupe.Numero == "S21.G00.86"
				|| groupe.Numero == "S21.G00.98"
				|| groupe.Numero == "S21.G00.97")
			{
				result.Add(BtPageSalarie);
			}

			if (groupe.Numero == "S21.G00.40"
				|| groupe.Numero == "S21.G00.41"
				|| groupe.Numero == "S21.G00.45"
				|| groupe.Numero == "S21.G00.70"
				|| groupe.Numero == "S21.G00.72"
				|| groupe.Numero == "S21.G00.73"
				|| groupe.Numero == "S21.G00.71")
			{
				result.Add(_btPageContrats);
			}

			if (groupe.Numero == "S21.G00.40" || groupe.Numero == "S21.G00.65")
			{
				result.Add(BtPageAutresSuspensions);
			}

			if ((groupe.Numero == "S21.G00.40" && VersionCahierTechnique < VersionDSN.P20V01)
				|| groupe.Numero == "S21.G00.50"
				|| groupe.Numero == "S21.G00.51"
				|| groupe.Numero == "S21.G00.52"
				|| groupe.Numero == "S21.G00.53"
				|| groupe.Numero == "S21.G00.54"
				|| groupe.Numero == "S21.G00.56"
				|| groupe.Numero == "S21.G00.57"
				|| groupe.Numero == "S21.G00.58"
				|| groupe.Numero == "S21.G00.68"
				|| groupe.Numero == "S21.G00.69")
			{
				result.Add(_btPagePaies);
			}

			// The contribution page is only reachable for declarations that are not both General
			// regime and PHASE1V1, the same condition _updateBtPageFromNature uses for the
			// button's visibility.
			if (AssistantDsn.DsnStockee.Regime != Model.DeclarationDSN.RegimeDeclarationDSN.General
				|| AssistantDsn.DsnStockee.Version != Model.DeclarationDSN.VersionDSN.PHASE1V1
				)
			{
				if ((groupe.Numero == "S21.G00.50"
					&& (AssistantDsn.DsnStockee.Nature == Model.DeclarationDSN.NatureDSN.Mensuelle
						|| AssistantDsn.DsnStockee.Nature == Model.DeclarationDSN.NatureDSN.VolumesMensuels)
					)
					|| groupe.Numero == "S21.G00.78"
					|| groupe.Numero == "S21.G00.79"
					|| groupe.Numero == "S21.G00.81"
					|| groupe.Numero == "S21.G00.83"
					|| groupe.Numero == "S21.G00.84"
					|| groupe.Numero == "S21.G00.95")
				{
					result.Add(_btPageCotisations);
				}
			}

			if (groupe.Numero == "S21.G00.40" || groupe.Numero == "S21.G00.60" || groupe.Numero == "S21.G00.66")
			{
				result.Add(BtPageArretsTravail);
			}

			if (groupe.Numero == "S21.G00.40" || groupe.Numero == "S21.G00.61")
			{
				result.Add(_btPageChomagesPartiels);
			}

			if (groupe.Numero == "S21.G00.40" || groupe.Numero == "S21.G00.62" || groupe.Numero == "S21.G00.63")
			{
				result.Add(BtPageFinsContrat);
			}

			return result;
		}

		protected override bool DoFiltreAffichagePages => true;

		/// <summary>
		/// Lazily takes the first contract as current; when there are no contracts the current
		/// contract stays null and every contract group is shown.
		/// </summary>
		private bool _contratVisible(RubriqueGroupe rubrique)
		{
			if (_contratEnCours == null)
			{
				_contratEnCours = _contrats.Count > 0 ? _getContratEnCours(_contrats[0]) : null;
			}
			if (_contratEnCours != null
				&& ReferenceEquals(rubrique, _contratEnCours.Groupe) == false)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same lazy choice as _contratVisible for pays: only the current pay's group passes, and
		/// all pass when there are no pays.
		/// </summary>
		private bool PaieVisible(RubriqueGroupe rubrique)
		{
			if (_paieEnCours == null)
			{
				_paieEnCours = _paies.Count > 0 ? _getPaieEnCours(_paies[0]) : null;
			}
			if (_paieEnCours != null
				&& ReferenceEquals(rubrique, _paieEnCours.Groupe) == false)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Same test for the contribution page, based on the current contribution.
		/// </summary>
		private bool CotisationVisible(RubriqueGroupe rubrique)
		{
			if (_cotisationEnCours == null)
			{
				_cotisationEnCours = _cotisations.Count > 0 ? _getCotisationEnCours(_cotisations[0]) : null;
			}

			if (_cotisationEnCours != null
				&& ReferenceEquals(rubrique, _cotisationEnCours.Groupe) == false)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only the first checked button, in the order below, is examined; a group not listed for
		/// that page is hidden.
		/// </summary>
		public override bool EstVisiblePage(RubriqueGroupe rubrique)
		{
			List<PaieButton> listBt = GetButtonsOfGroupe(rubrique);

			if (listBt.Count == 0)
			{
				return false;
			}

			if (BtPageSalarie.Checked)
			{
				if (listBt.Contains(BtPageSalarie))
				{
					return true;
				}
			}
			else if (_btPageContrats.Checked)
			{
				if (listBt.Contains(_btPageContrats))
				{
					if (rubrique.Numero == "S21.G00.40" && !_contratVisible(rubrique))
					{
						return false;
					}
					return true;
				}
			}
			else if (BtPageAutresSuspensions.Checked)
			{
				if (listBt.Contains(BtPageAutresSuspensions))
				{
					if (rubrique.Numero == "S21.G00.40" && !_contratVisible(rubrique))
					{
						return false;
					}

					// On the absence page, absence groups are shown only if they belong to the
					// current contract; with no current contract every absence group passes.
					if (_contratEnCours != null && rubrique.Numero == "S21.G00.65")
					{
						bool ret = false;
						foreach (FDSNAutreSuspension autreSusp in _contratEnCours.AutresSuspensions)
						{
							if (ReferenceEquals(rubrique, autreSusp.Groupe))
							{
								ret = true;
								break;
							}
						}

						return ret;
					}

					return true;
				}
			}
			else if (_btPagePaies.Checked)
			{
				if (listBt.Contains(_btPagePaies))
				{
					if (rubrique.Numero == "S21.G00.50" && !PaieVisible(rubrique))
					{
						return false;
					}
					return true;
				}
			}
			else if (_btPageCotisations.Checked)
			{
				if (listBt.Contains(_btPageCotisations))
				{
					if (rubrique.Numero == "S21.G00.50" && !CotisationVisible(rubrique))
					{
						return false;
					}
					return true;
				}
			}
			else if (BtPageArretsTravail.Checked)
			{
				if (listBt.Contains(BtPageArretsTravail))
				{
					if (rubrique.Numero == "S21.G00.40" && !_contratVisible(rubrique))
					{
						return false;
					}

					// Same rule on the work stoppage page: only stoppages of the current contract
					// are shown.
					if (_contratEnCours != null && rubrique.Numero == "S21.G00.60")
					{
						bool ret = false;
						foreach (FDSNArretTravail arretTravail in _contratEnCours.ArretsTravail)
						{
							if (ReferenceEquals(rubrique, arretTravail.Groupe))
							{
								ret = true;
								break;
							}
						}

						return ret;
					}

					return true;
				}
			}
			else if (_btPageChomagesPartiels.Checked)
			{
				if (listBt.Contains(_btPageChomagesPartiels))
				{
					return true;
				}
			}
			else if (BtPageFinsContrat.Checked)
			{
				if (listBt.Contains(BtPageFinsContrat))
				{
					if (rubrique.Numero == "S21.G00.40" && !_contratVisible(rubrique))
					{
						return false;
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The employee page is never filtered; the contract and pay groups are filtered with a
		/// flag telling whether their own page is the open one.
		/// </summary>
		protected override void FiltreRubriquesPage(DADSU_GroupePanel groupePanel)
		{
			if (BtPageSalarie.Checked)
			{
				return;
			}

			if (groupePanel.Rubrique.Numero == "S21.G00.40")
			{
				DoFiltreRubriques(groupePanel, _btPageContrats.Checked);
			}

			if (groupePanel.Rubrique.Numero == "S21.G00.50")
			{
				DoFiltreRubriques(groupePanel, _btPagePaies.Checked);
			}
		}

		protected override bool ShowPages => true;

		/// <summary>
		/// Returns at once when the page is already checked, so callers that must rebuild the same
		/// page uncheck its button first, as _synchronise does.
		/// </summary>
		public void Affiche(PaieButton pageDemandee)
		{
			if (pageDemandee.Checked)
			{
				return;
			}

			DisposeEnfants();

			// Exactly one button ends up checked: the one that is the requested page.
			BtPageSalarie.Checked = BtPageSalarie == pageDemandee;
			_btPageContrats.Checked = _btPageContrats == pageDemandee;
			_btPagePaies.Checked = _btPagePaies == pageDemandee;
			_btPageCotisations.Checked = _btPageCotisations == pageDemandee;
			BtPageArretsTravail.Checked = BtPageArretsTravail == pageDemandee;
			_btPageChomagesPartiels.Checked = _btPageChomagesPartiels == pageDemandee;
			BtPageFinsContrat.Checked = BtPageFinsContrat == pageDemandee;
			BtPageAutresSuspensions.Checked = BtPageAutresSuspensions == pageDemandee;

			// Panel updates are suspended over the whole rebuild and resumed at the end.
			PanelContenuFiche.SuspendUpdates();

			if (GroupePrincipal != null)
			{
				// The panels are built from the main group, then sized to the current width,
				// reloaded and laid out, in that order, before any open or closed state is
				// applied.
				AddGroupesEtRubriquesNew(GroupePrincipal, false, false, PanelDSN, true, 0);
				DesignSousGroupes(PanelDSN);
				PropageSize(this, Width, 0, false);
				ReloadControls();

				FinaliseLayoutSousGroupes(PanelDSN);

				// When the DSN keeps groups open or closed, each root panel's stored state is
				// reapplied after the rebuild.
				if (AssistantDsn.DsnPaieManager != null
					&& AssistantDsn.DsnPaieManager.Dsn.GestionGroupesOuvertsFermes)
				{
					foreach (DADSU_GroupePanel item in ListePanelsRacine)
					{
						DADSU_GroupePanel.AffecteStatutOuvertFerme(item, true);
					}
				}
			}

			// EstVisiblePage is applied only after the panels exist, since it filters them.
			AffecteFiltreAffichagePages();

			_ckNePaEnvoyerUpdateVisible(pageDemandee == BtPageSalarie);
			PanelContenuFiche.ResumeUpdates();
		}

		/// <summary>
		/// A contract is returned as is; any other item is mapped to its ancestor group numbered
		/// S21.G00.40 and then to the contract in _contrats with that same group. It returns null
		/// when there is no such ancestor or _contrats holds no match, so _contrats must be filled
		/// by ActualiseInfos first.
		/// </summary>
		private FDSNContrat _getContratEnCours(FDSNAncetre fiche)
		{
			FDSNContrat result = fiche as FDSNContrat;
			if (result != null)
			{
				return result;
			}
			else
			{
				RubriqueGroupe groupeContrat = fiche.Groupe.FindAncetre("S21.G00.40");
				if (groupeContrat != null)
				{
					FDSNAncetre ancetre = _contrats.Find(item => ReferenceEquals(item.Groupe, groupeContrat));
					return ancetre as FDSNContrat;
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Same lookup for pays: a pay is returned directly, otherwise its ancestor group numbered
		/// S21.G00.50 is matched against _paies.
		/// </summary>
		FDSNPaie _getPaieEnCours(FDSNAncetre fiche)
		{
			FDSNPaie result = fiche as FDSNPaie;
			if (result != null)
			{
				return result;
			}
			else
			{
				RubriqueGroupe groupePaie = fiche.Groupe.FindAncetre("S21.G00.50");
				if (groupePaie != null)
				{
					FDSNAncetre ancetre = _paies.Find(item => ReferenceEquals(item.Groupe, groupePaie));
					return ancetre as FDSNPaie;
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// After a S21.G00.50 group is added, the last pay of the employee becomes the current pay.
		/// </summary>
		public override void ApresAjoutSousGroupe(RubriqueGroupe nouveauGroupe, DADSU_GroupePanel groupePanelParent)
		{
			if (nouveauGroupe?.Numero == "S21.G00.50")
			{
				if (_salarie.Paies?.Count > 0)
				{
					_paieEnCours = _salarie.Paies[_salarie.Paies.Count - 1];
				}
			}
		}
		/// <summary>
		/// A pay group can be deleted only while the employee has more than one pay, e.g. with a
		/// single pay this returns false; a null group or null pay list also gives false.
		/// </summary>
		public override bool SuppressionGroupeAutorise(RubriqueGroupe groupe)
		{
			return groupe?.Numero == "S21.G00.50" && _salarie.Paies?.Count > 1;
		}

		/// <summary>
		/// Returns the employee's pay count for a S21.G00.50 group and 0 for every other group or
		/// when there are no pays.
		/// </summary>
		public override int GetNbGroups(RubriqueGroupe groupe)
		{
			int nbGroupe = 0;
			if (groupe?.Numero == "S21.G00.50")
			{
				if (_salarie.Paies?.Count > 0)
				{
					return _salarie.Paies.Count;
				}
			}
			return nbGroupe;
		}

		public override bool IsSingleGroupMode(RubriqueGroupe groupe)
		{
			return groupe.Numero == "S21.G00.50";
		}

		/// <summary>
		/// When the group of the current pay is removed, both the pay and contribution selections
		/// are cleared, so the next visibility check takes the first remaining pay.
		/// </summary>
		public override void OnRemoveGroup(RubriqueGroupe groupe)
		{
			if (_paieEnCours != null)
			{
				if (groupe?.Numero == "S21.G00.50" && ReferenceEquals(_paieEnCours.Groupe, groupe))
				{
					_paieEnCours = null;
					_cotisationEnCours = null;
				}
			}
		}
		/// <summary>
		/// For a S21.G00.50 group the groups of all the employee's pays are returned, not only the
		/// one given; other groups give an empty list.
		/// </summary>
		public override List<RubriqueGroupe> GetGroupsToDelete(RubriqueGroupe groupe)
		{
			List<RubriqueGroupe> groupesToDelete = new List<RubriqueGroupe>();
			if (groupe?.Numero == "S21.G00.50")
			{
				if (_salarie.Paies?.Count > 0)
				{
					foreach (FDSNPaie item in _salarie.Paies)
					{
						groupesToDelete.Add(item.Groupe);
					}
				}
			}
			return groupesToDelete;
		}

		/// <summary>
		/// Returns the given item itself when it is not null; contribution items are FDSNPaie
		/// objects, so the current contribution is that pay record.
		/// </summary>
		FDSNAncetre _getCotisationEnCours(FDSNAncetre fiche)
		{
			FDSNAncetre result = fiche;
			if (result != null)
			{
				return result;
			}
			else
			{
				RubriqueGroupe groupePaie = fiche.Groupe.FindAncetre("S21.G00.50");
				if (result != null)
				{
					FDSNAncetre ancetre = _paies.Find(item => ReferenceEquals(item.Groupe, groupePaie));
					return ancetre as FDSNPaie;
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Derives which page buttons are visible from the declaration nature, whether it is
		/// PASRAU, and whether the employee is a trainee in an amorcage declaration. For example, a
		/// non-PASRAU Evenementielle declaration shows contracts, pays and contract ends, and hides
		/// contributions, work stoppages, partial unemployment and absences.
		/// </summary>
		private void _updateBtPageFromNature(Model.DeclarationDSN.NatureDSN nature)
		{
			bool contratStage = false;
			bool pasRau = false;
			Model.DeclarationDSN.NaturePASRAU naturePasRau = 0;

			if (AssistantDsn != null)
			{
				// A monthly declaration tells whether it is PASRAU and which PASRAU nature it has;
				// otherwise an amorcage declaration's employee tells whether the contract is a
				// traineeship.
				Model.DeclarationDSN.IDSNMensuelle dsnMens = AssistantDsn.DsnStockee as Model.DeclarationDSN.IDSNMensuelle;
				if (dsnMens != null)
				{
					pasRau = dsnMens.EstPASRAU;
					naturePasRau = dsnMens.NaturePASRAU;
				}
				else
				{
					Model.DeclarationDSN.IDSNAmorcageDonneesVariables dsnAmorcage
						= AssistantDsn.DsnStockee as Model.DeclarationDSN.IDSNAmorcageDonneesVariables;
					if (dsnAmorcage != null)
					{
						Model.DeclarationDSN.ISalarieAmorcageDonneesVariablesDSN salarieAmorcage
							= CurrentPaieMainManager.DeclarationDSNManager.GetSalarieAmorcageDonneesVariablesDSN(dsnAmorcage.IdSalarieEvenementDSN);
						if (salarieAmorcage != null)
						{
							contratStage = salarieAmorcage.NatureAmorcage == Model.DeclarationDSN.NatureAmorcageDonneesDSN.Stagiaire;
						}
					}
				}
			}

			_btPageContrats.Visible = !pasRau && !contratStage;

			_btPagePaies.Visible = nature == NatureDSN.Mensuelle
				|| nature == NatureDSN.SignalAmorcage
				|| nature == NatureDSN.Evenementielle
				|| nature == NatureDSN.VolumesMensuels;

			// && binds tighter than ||, so this reads: non-PASRAU with VersionCahierTechnique at
			// least P20V01 and a Mensuelle or VolumesMensuels nature, or PASRAU mensuelle with at
			// least P23V01.
			_btPageCotisations.Visible = !pasRau
					&& VersionCahierTechnique >= VersionDSN.P20V01
					&& (nature == NatureDSN.Mensuelle || nature == NatureDSN.VolumesMensuels)
					|| pasRau && naturePasRau == NaturePASRAU.PASRAUMensuelle && VersionCahierTechnique >= VersionDSN.P23V01;

			if (_btPageCotisations.Visible && AssistantDsn != null && AssistantDsn.DsnStockee != null)
			{
				_btPageCotisations.Visible = AssistantDsn.DsnStockee.Regime != Model.DeclarationDSN.RegimeDeclarationDSN.General
					|| AssistantDsn.DsnStockee.Version != Model.DeclarationDSN.VersionDSN.PHASE1V1;
			}

			BtPageArretsTravail.Visible = !pasRau
					&& (nature == NatureDSN.Mensuelle
						|| nature == NatureDSN.SignalAmorcage
						|| nature == NatureDSN.ArretTravail
						|| nature == NatureDSN.RepriseArretTravail
						|| nature == NatureDSN.VolumesMensuels);

			// Partial unemployment is only offered when VersionCahierTechnique is 0.
			_btPageChomagesPartiels.Visible = VersionCahierTechnique == 0
				&& (nature == NatureDSN.Mensuelle || nature == NatureDSN.Ajouts);

			BtPageFinsContrat.Visible = !pasRau && ((nature == NatureDSN.Mensuelle
				|| nature == NatureDSN.Evenementielle
				|| nature == NatureDSN.VolumesMensuels));

			BtPageAutresSuspensions.Visible = !pasRau
				&& !contratStage
				&& (nature == NatureDSN.Mensuelle
					|| nature == NatureDSN.SignalAmorcage
					|| nature == NatureDSN.AutreSuspension
					|| nature == NatureDSN.VolumesMensuels);
		}

		/// <summary>
		/// Leaving for the employee page clears every current selection, so contract and pay pages
		/// start again from their first item.
		/// </summary>
		private void _btPageSalarie_Click(object sender, EventArgs e)
		{
			_contratEnCours = null;
			_cotisationEnCours = null;
			_paieEnCours = null;
			Affiche(sender as PaieButton);
		}

		/// <summary>
		/// The contract page always opens on the first contract, or on none when the employee has
		/// no contract.
		/// </summary>
		private void _btPageContrats_Click(object sender, EventArgs e)
		{
			_contratEnCours = _contrats.Count>0 ?_getContratEnCours(_contrats[0]):null;
			Affiche(sender as PaieButton);
		}

		private void _btPagePaies_Click(object sender, EventArgs e)
		{
			// When there are no pays this falls back to _contrats[0], and to null when the
			// employee has no contract either.
			_contratEnCours = _paies.Count > 0 ? _getContratEnCours(_paies[0]) : (_contrats.Count > 0 ? _getContratEnCours(_contrats[0]) : null);
			Affiche(sender as PaieButton);
		}

		/// <summary>
		/// The current contribution is kept as it is; CotisationVisible picks the first one if none
		/// is set.
		/// </summary>
		private void _btPageCotisations_Click(object sender, EventArgs e)
		{
			Affiche(sender as PaieButton);
		}

		private void _btPageArretsTravail_Click(object sender, EventArgs e)
		{
			AfficheArretsTravail(sender);
		}

		/// <summary>
		/// Public so other code can open the work stoppage page; the current contract is the one
		/// owning the first work stoppage, else the first contract.
		/// </summary>
		public void AfficheArretsTravail(object sender)
		{
			_contratEnCours = _arretsTravail.Count > 0 ? _getContratEnCours(_arretsTravail[0]) : (_contrats.Count > 0 ? _getContratEnCours(_contrats[0]) : null);
			Affiche(sender as PaieButton);
		}

		/// <summary>
		/// Current contract from the first partial unemployment entry, falling back to the first
		/// contract.
		/// </summary>
		private void _btPageChomagesPartiels_Click(object sender, EventArgs e)
		{
			_contratEnCours = _chomagesPartiels.Count > 0 ? _getContratEnCours(_chomagesPartiels[0]) : (_contrats.Count > 0 ? _getContratEnCours(_contrats[0]) : null);
			Affiche(sender as PaieButton);
		}

		private void _btPageFinsContrat_Click(object sender, EventArgs e)
		{
			AfficheFinsContrat(sender);
		}

		/// <summary>
		/// Public entry to the contract-end page, which opens on the first contract.
		/// </summary>
		public void AfficheFinsContrat(object sender)
		{
			_contratEnCours = _contrats.Count > 0 ? _getContratEnCours(_contrats[0]) : null;
			Affiche(sender as PaieButton);
		}
		private void _btPageAutresSuspensions_Click(object sender, EventArgs e)
		{
			AfficheAutresSuspensions(sender);
		}
		public void AfficheAutresSuspensions(object sender)
		{
			// The current contract is taken from the first other absence, from _contrats[0] when
			// there are no other absences, and is null when there are no contracts.
			_contratEnCours = _autresSuspension.Count > 0 ? _getContratEnCours(_autresSuspension[0]) : (_contrats.Count > 0 ? _getContratEnCours(_contrats[0]) : null);
			Affiche(sender as PaieButton);
		}

		/// <summary>
		/// Handles a menu pick: the command key is the 1-based position of the item in the list.
		/// Buttons whose current selection changes are unchecked first, so the final Affiche(bt)
		/// does not return early and rebuilds the page; if nothing changed, Affiche keeps the page
		/// as it is.
		/// </summary>
		private void _synchronise(PaieButton bt, List<FDSNAncetre> liste, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			int numero;
			bool navigateParGroupe = false;
			if (int.TryParse(e.Command.Key, out numero) && numero <= liste.Count)
			{
				// The item's type decides which selection is updated; an item of none of these
				// types, such as a partial unemployment entry, is reached by positioning on its
				// group after the rebuild.
				bool contrat = typeof(FDSNContrat).IsAssignableFrom(liste[numero - 1].GetType());
				bool arretTravail = typeof(FDSNArretTravail).IsAssignableFrom(liste[numero - 1].GetType());
				bool autreSusp = typeof(FDSNAutreSuspension).IsAssignableFrom(liste[numero - 1].GetType());
				bool finContrat = typeof(FDSNFinContrat).IsAssignableFrom(liste[numero - 1].GetType());
				bool paie = typeof(FDSNPaie).IsAssignableFrom(liste[numero - 1].GetType());

				if (!(contrat || arretTravail || autreSusp || finContrat || paie))
				{
					navigateParGroupe = true;
				}

				if (_contratEnCours != _getContratEnCours(liste[numero - 1]))
				{
					_btPageContrats.Checked = false;
				}

				if (_paieEnCours != _getPaieEnCours(liste[numero - 1]))
				{
					_btPagePaies.Checked = false;
					_btPageCotisations.Checked = false;
				}

				if (paie)
				{
					_paieEnCours = _getPaieEnCours(liste[numero - 1]);
					_cotisationEnCours = _getCotisationEnCours(liste[numero - 1]);
				}
				else if (contrat)
				{
					_contratEnCours = _getContratEnCours(liste[numero - 1]);
				}
				else if (arretTravail || autreSusp || finContrat)
				{
					// In the work stoppage, absence and contract-end menus there is one entry per
					// contract, so the number indexes _contrats rather than the list passed in.
					_contratEnCours = _getContratEnCours(_contrats[numero - 1]);
					if (arretTravail)
					{
						BtPageArretsTravail.Checked = false;
					}
					if (autreSusp)
					{
						BtPageAutresSuspensions.Checked = false;
					}
					if (finContrat)
					{
						BtPageFinsContrat.Checked = false;
					}
				}
			}
            // Called even when the key cannot be parsed, in which case navigateParGroupe stays
            // false and numero is not used.
            Affiche(bt);
            if (navigateParGroupe)
			{
				PositionneGroupe(liste[numero - 1]);
			}
		}

		/// <summary>
		/// Each menu handler passes the list its commands were numbered from in ActualiseInfos.
		/// </summary>
		private void _contextMenuContrats_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			_synchronise(_btPageContrats, _contrats, e);
		}
		private void _contextMenuAutresSuspensions_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			_synchronise(BtPageAutresSuspensions, _autresSuspension, e);
		}
		private void _contextMenuPaies_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			_synchronise(_btPagePaies, _paies, e);
		}

		private void _contextMenuCotisations_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			_synchronise(_btPageCotisations, _cotisations, e);
		}

		private void _contextMenuArretsTravail_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			_synchronise(BtPageArretsTravail, _arretsTravail, e);
		}

		private void _contextMenuChomagesPartiels_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			_synchronise(_btPageChomagesPartiels, _chomagesPartiels, e);
		}

		private void _contextMenuFinsContrat_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			_synchronise(BtPageFinsContrat, _finsContrat, e);
		}

		/// <summary>
		/// Switches to the first page that holds the rubrique's parent group before the base
		/// synchronisation; if no page holds it, the open page is kept.
		/// </summary>
		public override void SynchroniseRubrique(Model.DeclarationDSN.LienCalculsDSN.Donnees.DSNRubriqueDonneePaie rubrique)
		{
			List<PaieButton> btList = GetButtonsOfGroupe(rubrique.Parent);
			if (btList.Count > 0)
			{
				Affiche(btList[0]);
			}

			base.SynchroniseRubrique(rubrique);
		}

		/// <summary>
		/// The checkbox is visible only on the employee page for an employee flagged
		/// DoublonAvecAutresSalaries, and editable only while the stored declaration is EnCours.
		/// </summary>
		private void _ckNePaEnvoyerUpdateVisible(bool pageSalarieActive)
		{
			_ckNePasEnvoyer.Visible = pageSalarieActive && Salarie != null && Salarie.DoublonAvecAutresSalaries;
			_ckNePasEnvoyer.Enabled = (AssistantDsn != null)
				&& (AssistantDsn.DsnStockee != null)
				&& AssistantDsn.DsnStockee.Statut == Model.DeclarationDSN.StatutDSN.EnCours;
		}

		/// <summary>
		/// Setting Checked here raises CheckedChanged, but the handler then finds equal values and
		/// writes nothing.
		/// </summary>
		public override void LoadFiche()
		{
			base.LoadFiche();
			_ckNePasEnvoyer.Checked = Salarie.NePasEnvoyer;
		}

		/// <summary>
		/// The employee is changed only on a real difference; the assistant is then marked as
		/// updated and its list refreshed.
		/// </summary>
		private void _ckNePasEnvoyer_CheckedChanged(object sender, EventArgs e)
		{
			if (Salarie.NePasEnvoyer != _ckNePasEnvoyer.Checked)
			{
				Salarie.NePasEnvoyer = _ckNePasEnvoyer.Checked;
				if (AssistantDsn != null)
				{
					AssistantDsn.Updates = true;
					AssistantDsn.RefreshListe();
				}
			}
		}

		/// <summary>
		/// Receives the message posted by ManageButtonDropDownMenu; wParam holds the
		/// ButtonDropDownTypeMenu value, unknown values are ignored, and every message still goes
		/// to the base handler.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == DELETE_MENU)
			{
				switch ((ButtonDropDownTypeMenu)m.WParam.ToInt32())
				{
					case ButtonDropDownTypeMenu.Contrat:
						RemoveButton(_btPageContrats, "Contrat");
						break;
					case ButtonDropDownTypeMenu.Paie:
						RemoveButton(_btPagePaies, "Paie");
						break;
					case ButtonDropDownTypeMenu.Cotisation:
						RemoveButton(_btPageCotisations, "Cotisation");
						break;
					case ButtonDropDownTypeMenu.Arret:
						RemoveButton(BtPageArretsTravail, "Arrêt de travail");
						break;
					case ButtonDropDownTypeMenu.Chomage:
						RemoveButton(_btPageChomagesPartiels, "Chômage");
						break;
					case ButtonDropDownTypeMenu.FinContrat:
						RemoveButton(BtPageFinsContrat, "Fin de contrat");
						break;
					case ButtonDropDownTypeMenu.AutreSuspension:
						RemoveButton(BtPageAutresSuspensions, "Absence");
						break;
					default:
						break;
				}
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Turns a drop-down button back into a plain one; this text replaces the one set by
		/// ManageButtonDropDownMenu, e.g. the work stoppage button ends as "Arrêt de travail".
		/// </summary>
		private void RemoveButton(PaieButton btn, string libelle)
		{
			btn.Text = libelle;
			btn.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Normal;
			btn.DropDownContextMenu = null;
		}
	}
}
