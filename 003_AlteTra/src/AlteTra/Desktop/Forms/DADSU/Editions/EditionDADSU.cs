/*
 * Builds and shows the DADSU reports, either in a modal report window or as a file export. The
 * public Imprime methods open a selection dialog for the chosen report type and reopen it after
 * each run until the user cancels. On OK, the code either exports straight to a file by calling
 * _executeRapport with no viewer, or opens an EditionDADSU window whose LanceRapport override
 * calls _executeRapport for one declaration or _lanceNRapports for the ControleAED report.
 * _executeRapport holds a Blocage on the declaration and passes the dialog, the viewer and the
 * blocage to one nested maker per report type. The maker's Edite method then fills the LocalReport
 * or writes the file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using Microsoft.Reporting.WinForms;

using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDADSU;
using static AlteTra.Model.DeclarationDADSU.DADSUListeHelper;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;

using Valdera.Kernel.Meta;
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.Editions
{
	/// <summary>
	/// Report window for one TypeRapport. Instances are made only through the private constructors,
	/// called from AfficheModale.
	/// </summary>
	class EditionDADSU : PaieReportViewer
	{
		#region Enumérations

		/// <summary>
		/// Each value picks a selection dialog in _getSelection and a maker class in
		/// _executeRapport. ControleAED is the one value with no dialog; it goes through
		/// _lanceNRapports instead.
		/// </summary>
		public enum TypeRapportEnum
		{
			RapportDADSU,
			ControleMontantsDADSU,
			ControleMontantsPaie,
			ControleAED,
			ComparateurDADSU,
			SyntheseDADSU,
			CourrierNetImposable,
		}

		#endregion

		#region Attributs

		/// <summary>
		/// Passed as the first argument to every report and file helper call made by the makers.
		/// </summary>
		private const byte TypeFileEdition = 1;

		/// <summary>
		/// Selection dialog whose choices the makers read. It is null for ControleAED and for
		/// windows built from a list of views.
		/// </summary>
		private PaieForm _formSelection;
		/// <summary>
		/// Null when the window was opened from a VueN4DS or a list of views; in that case the
		/// declaration comes from the view.
		/// </summary>
		private readonly DADSUPaieManager _dadsuPaieManager;
		/// <summary>
		/// Stays null when no view was given, so LanceRapport passes a null view and the manager's
		/// stored DADSU is used.
		/// </summary>
		private readonly List<VueN4DS> _listeVuesN4DS;

		#endregion

		#region TypeRapport

		/// <summary>
		/// Set once in _initialisation; LanceRapport dispatches on it to pick the report to build.
		/// </summary>
		public TypeRapportEnum TypeRapport { get; private set; }

		#endregion

		#region Constructeurs

		/// <summary>
		/// Chains to the list constructor with no owner, no views and RapportDADSU, so every export
		/// button ends up disabled.
		/// </summary>
		private EditionDADSU()
			: this(null, null, TypeRapportEnum.RapportDADSU)
		{
		}

		#endregion

		#region Initialisation

		/// <summary>
		/// Shared by both constructors. It runs after InitializeComponent, so the "Edition" caption
		/// replaces the one set there.
		/// </summary>
		private void _initialisation(TypeRapportEnum typeRapport, PaieForm formSelection)
		{
			_formSelection = formSelection;

			TypeRapport = typeRapport;
			Text = "Edition";
			Height = CstDesign.InnerFormHeight;
			Width = CstDesign.InnerFormWidth;

			// Export buttons: RapportDADSU turns all of them off, SyntheseDADSU keeps all of them,
			// and every other type loses only Excel.
			switch (typeRapport)
			{
				case TypeRapportEnum.RapportDADSU:
					DesactiveAllExport();
					break;
				case TypeRapportEnum.SyntheseDADSU:

					break;
				default:
					DesactiveExcel();
					break;
			}
		}

		/// <summary>
		/// Window for a single declaration, given either by the manager or by one view, together
		/// with the dialog whose options feed the maker.
		/// </summary>
		private EditionDADSU(PaieForm owner, DADSUPaieManager dadsuPaieManager, VueN4DS vueN4DS, TypeRapportEnum typeRapport, PaieForm formSelection)
			: base(owner)
		{
			// Keeps the window hidden while it is built; the ShowDialog call in AfficheModale
			// displays it.
			SetVisibleCore(false);
			InitializeComponent();

			_dadsuPaieManager = dadsuPaieManager;
			// Wraps the single view in a one-element list so that LanceRapport can read element 0
			// the same way for both constructors.
			if (vueN4DS != null)
			{
				_listeVuesN4DS = new List<VueN4DS>();
				_listeVuesN4DS.Add(vueN4DS);
			}
			_initialisation(typeRapport, formSelection);
		}

		/// <summary>
		/// Window for several views, with no manager and no selection dialog. ImprimeNDeclarations
		/// uses it.
		/// </summary>
		private EditionDADSU(PaieForm owner, List<VueN4DS> listeVuesN4DS, TypeRapportEnum typeRapport)
			: base(owner)
		{
			SetVisibleCore(false);
			InitializeComponent();

			_listeVuesN4DS = listeVuesN4DS;
			_initialisation(typeRapport, null);
		}

		#endregion

		#region Designer

		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Name = "EditionDADSU";
			Text = "FicheDADSU";
		}

		#endregion

		#region LanceRapport

		/// <summary>
		/// Returns the edition for the current window and its title, drawing into
		/// ReportViewerEnCours. ControleAED goes through _lanceNRapports; every other type goes
		/// through _executeRapport.
		/// </summary>
		protected override EditionInReportViewer LanceRapport(LocalReport localReport, out string titre)
		{
			EditionInReportViewer editionInReportViewer = null;
			titre = string.Empty;

			switch (TypeRapport)
			{
				case TypeRapportEnum.RapportDADSU:
				case TypeRapportEnum.ControleMontantsDADSU:
				case TypeRapportEnum.ControleMontantsPaie:
				case TypeRapportEnum.ComparateurDADSU:
				case TypeRapportEnum.SyntheseDADSU:
				case TypeRapportEnum.CourrierNetImposable:
					// Single-declaration reports use only the first view. With no views, a null
					// view is passed and the manager supplies the declaration.
					editionInReportViewer = _executeRapport(TypeRapport, this, out titre, _listeVuesN4DS != null ? _listeVuesN4DS[0] : null, _dadsuPaieManager, _formSelection, ReportViewerEnCours);
					break;
				case TypeRapportEnum.ControleAED:
					editionInReportViewer = _lanceNRapports(TypeRapport, this, out titre, _listeVuesN4DS, _dadsuPaieManager, _formSelection, ReportViewerEnCours);
					break;
			}

			return editionInReportViewer;
		}

		#region _executeRapport

		/// <summary>
		/// Shared by the report window and the direct file export; the export path passes a null
		/// reportViewer. Either vueN4DS or dadsuPaieManager must be non-null, because the lock id
		/// and the declaration come from one of them.
		/// </summary>
		private static EditionInReportViewer _executeRapport(TypeRapportEnum typeRapport, PaieForm form, out string titre, VueN4DS vueN4DS, DADSUPaieManager dadsuPaieManager, PaieForm formSelection, ReportViewer reportViewer)
		{
			titre = null;

			// The lock key is the view's tracking id when a view is given, otherwise the instance
			// id of the manager's stored DADSU.
			Guid id = vueN4DS != null ? vueN4DS.IdDeclarationSuivi : dadsuPaieManager.Dadsu.DADSUStockee.InstanceId;
			// The blocage is disposed when this block is left. The makers receive it but only test
			// it against null.
			using (Blocage blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.DeclarationDADSU, id, form.CurrentPaieMainManager))
			{
				// When the lock cannot be taken, no maker runs; the blocage's message is shown and
				// null is returned.
				if (blocage.OK)
				{
					IDADSU dadsu = vueN4DS != null ? vueN4DS.GetDADSU() : dadsuPaieManager.Dadsu.DADSUStockee;
					// If the view gives no DADSU, the code tries GetDADSUFromVue. If that also
					// fails, it returns null without showing any message.
					if (dadsu == null && !N4DS_SuiviDeclarations.GetDADSUFromVue(vueN4DS, out dadsu, form))
						return null;

					switch (typeRapport)
					{
						case TypeRapportEnum.RapportDADSU:
							// Only this report takes its title from the declaration's label; the
							// other cases use fixed titles.
							titre = dadsu.Libelle;
							return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new _makeRapportDADSU(dadsuPaieManager, dadsu, titre, formSelection, reportViewer, blocage));
						case TypeRapportEnum.ControleMontantsDADSU:
							titre = "Contrôle des montants";
							return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new _makeControleMontantsDADSU(dadsuPaieManager, dadsu, titre, formSelection, reportViewer, blocage));
						case TypeRapportEnum.ControleMontantsPaie:
							titre = "Contrôle des montants";
							return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new _makeControleMontantsPaie(dadsuPaieManager, dadsu, titre, formSelection, reportViewer, blocage));
						case TypeRapportEnum.ComparateurDADSU:
							titre = "Comparateur DADSU";
							return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new _makeComparateurDADSU(dadsuPaieManager, dadsu, titre, formSelection, reportViewer, blocage));
						case TypeRapportEnum.SyntheseDADSU:
							titre = "Synthèse DADSU";
							return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new _makeSyntheseDADSU(dadsuPaieManager, dadsu, titre, formSelection, reportViewer, blocage));
						case TypeRapportEnum.CourrierNetImposable:
							titre = "Courrier Net imposable";
							return PaieAppelsAsynchronesHelper.Editions.Edite_Local("Chargement de l'édition ...", form, new _makeCourrierNetImposable(dadsuPaieManager, dadsu, titre, formSelection, reportViewer, blocage));
						// ControleAED falls here and gets null, because it is routed to
						// _lanceNRapports instead.
						default:
							return null;
					}
				}
				// Reached only when blocage.OK is false.
				PaieMessageBoxHelper.PaieMessageBox(null, blocage.Message);
			}
			return null;
		}

		#endregion

		#region _lanceNRapports

		/// <summary>
		/// Builds one report over several declarations without taking a Blocage here. Every type
		/// other than ControleAED returns null with a null title.
		/// </summary>
		private static EditionInReportViewer _lanceNRapports(TypeRapportEnum typeRapport, PaieForm form, out string titre, List<VueN4DS> listeVuesN4DS, DADSUPaieManager dadsuPaieManager, PaieForm formSelection, ReportViewer reportViewer)
		{
			titre = null;

			EditionInReportViewer editionInReportViewer = null;

			switch (typeRapport)
			{
				case TypeRapportEnum.ControleAED:
					titre = "Contrôle Attestation Employeur";
					// The calling window is passed as formSelection, and the main manager is taken
					// from that window.
					editionInReportViewer = PaieAppelsAsynchronesHelper.Editions.Edite_Local("Préparation de l'édition ...", form, new _makeEditionControleAED(dadsuPaieManager, listeVuesN4DS, titre, formSelection, reportViewer, form.CurrentPaieMainManager));
					break;
			}

			// A non-empty NomImprimees lists declarations that were skipped because they were in
			// use. They are shown to the user after the report is built.
			if (editionInReportViewer != null && !String.IsNullOrEmpty(editionInReportViewer.NomImprimees))
				PaieMessageBoxHelper.PaieMessageBox(null, String.Format("Les déclarations suivantes n'ont pas été imprimées car elles sont en cours d'utilisation :\r\n{0}", editionInReportViewer.NomImprimees));

			return editionInReportViewer;
		}

		#endregion

		#region _getSelection

		/// <summary>
		/// Maps the report type to its selection dialog; ControleAED and unknown values get null.
		/// The comparator and synthesis dialogs receive parameter objects built from the current
		/// main manager, the DADSU manager and the view.
		/// </summary>
		private static PaieForm _getSelection(PaieForm parent, TypeRapportEnum typeRapport, DADSUPaieManager dadsuPaieManager, VueN4DS vueN4DS)
		{
			switch (typeRapport)
			{
				case TypeRapportEnum.RapportDADSU:
					return new DADSUSelection(parent, dadsuPaieManager, vueN4DS);
				case TypeRapportEnum.ControleMontantsDADSU:
					return new DADSUReportCtlMontantsDadsu(parent, dadsuPaieManager, vueN4DS);
				case TypeRapportEnum.ControleMontantsPaie:
					return new DADSUReportCtlMontantsPaie(parent, dadsuPaieManager, vueN4DS);
				case TypeRapportEnum.ComparateurDADSU:
					var paisrametres = new Model.DeclarationDADSU.Edition.ComparateurDadsuParametres(PaieDesktopManager.CurrentPaieMainManager, dadsuPaieManager, vueN4DS);
					return new DADSUReportComparateurDADUS(parent, paisrametres);
				case TypeRapportEnum.SyntheseDADSU:
					var paisrametre = new Model.DeclarationDADSU.Edition.SyntheseDadsuParametres(PaieDesktopManager.CurrentPaieMainManager, dadsuPaieManager, vueN4DS);
					return new DADSUReportSynthese(parent, paisrametre);
				case TypeRapportEnum.CourrierNetImposable:
					return new CourrierNetImposableSelection(parent, dadsuPaieManager, vueN4DS);
				default:
					return null;
			}
		}

		#endregion

		#region _imprime

		/// <summary>
		/// Drives the dialog loop for the single-declaration reports. ControleAED bypasses it and
		/// opens the viewer directly.
		/// </summary>
		private static void _imprime(PaieForm parent, TypeRapportEnum typeRapport, DADSUPaieManager dadsuPaieManager, VueN4DS vueN4DS)
		{
			if (typeRapport != TypeRapportEnum.ControleAED)
			{
				using (PaieForm formSelection = _getSelection(parent, typeRapport, dadsuPaieManager, vueN4DS))
				{
					formSelection.Title = "Sélectionnez ...";

					{
						Boolean ok = false;
						// After each report or export the dialog opens again. Only a result other
						// than OK ends the loop and disposes the dialog.
						while (!ok)
							if (formSelection.ShowDialog() == DialogResult.OK)
							{
								Boolean afficheReport = true;

								// These four types read their dialog as an EditionDADSUSelection.
								// A TypeExport other than Aucun means "write a file" instead of
								// opening the viewer.
								if (typeRapport == TypeRapportEnum.RapportDADSU || typeRapport == TypeRapportEnum.ControleMontantsDADSU || typeRapport == TypeRapportEnum.ControleMontantsPaie || typeRapport == TypeRapportEnum.ComparateurDADSU)
								{
									var dadsuSelection = formSelection as EditionDADSUSelection;
									if (dadsuSelection.TypeExport != EditionDADSUHelper.TypeExport.Aucun)
									{
										afficheReport = false;

										// When GetFileName returns false, nothing is generated and
										// the dialog reopens.
										if (dadsuSelection.GetFileName())
										{
											string titre;
											var startDate = DateTime.Now;
											// No viewer is passed, so the makers write the file or
											// pass a null LocalReport to their helper. The
											// returned edition is discarded.
											_executeRapport(typeRapport, formSelection, out titre, vueN4DS, dadsuPaieManager, dadsuSelection, null);

											// Reports the time elapsed since startDate, measured
											// just before the export ran.
											PaieAppelsMainManagerHelper.ShowTime(formSelection, "Edition", startDate, null);
										}
									}
								}

								// The viewer is owned by the selection dialog, and the same dialog
								// is passed as formSelection so the maker can read its choices.
								if (afficheReport)
									AfficheModale(formSelection, dadsuPaieManager, vueN4DS, typeRapport, formSelection);
							}
							else
								ok = true;

					}
				}
			}
			else
				AfficheModale(parent, dadsuPaieManager, vueN4DS, typeRapport, null);
		}
		#endregion

		/// <summary>
		/// Builds the report window, shows it modally and disposes it once it closes.
		/// </summary>
		private static void AfficheModale(PaieForm owner, DADSUPaieManager dadsuPaieManager, VueN4DS vueN4DS, TypeRapportEnum typeRapport, PaieForm formSelection)
		{
			using (var tablette = new EditionDADSU(owner, dadsuPaieManager, vueN4DS, typeRapport, formSelection))
			{
				if (tablette != null && !tablette.IsDisposed)
					tablette.ShowDialog();
			}
		}

		/// <summary>
		/// Same as the other overload, but for several views; the window gets no manager and no
		/// selection dialog.
		/// </summary>
		private static void AfficheModale(PaieForm owner, List<VueN4DS> listeVuesN4DS, TypeRapportEnum typeRapport)
		{
			using (var tablette = new EditionDADSU(owner, listeVuesN4DS, typeRapport))
			{
				if (tablette != null && !tablette.IsDisposed)
					tablette.ShowDialog();
			}
		}

		#region Méthodes statiques

		/// <summary>
		/// Entry point that works on the DADSU stored in the manager, with no view.
		/// </summary>
		public static void Imprime(PaieForm parent, TypeRapportEnum typeRapport, DADSUPaieManager dadsuPaieManager)
		{
			_imprime(parent, typeRapport, dadsuPaieManager, null);
		}

		/// <summary>
		/// Entry point that works on one view's declaration. The manager is null, so the lock id
		/// and the DADSU both come from the view.
		/// </summary>
		public static void Imprime(PaieForm parent, TypeRapportEnum typeRapport, VueN4DS vueN4DS)
		{
			_imprime(parent, typeRapport, null, vueN4DS);
		}

		/// <summary>
		/// Skips any selection dialog. For a type other than ControleAED, only the first view is
		/// used, with no dialog; the makers read their options from that dialog.
		/// </summary>
		public static void ImprimeNDeclarations(PaieForm parent, TypeRapportEnum typeRapport, List<VueN4DS> listeVuesN4DS)
		{
			AfficheModale(parent, listeVuesN4DS, typeRapport);
		}

		#endregion

		#region _make_

		/// <summary>
		/// Maker for the main DADSU report. It writes a file when the dialog asks for an export and
		/// otherwise fills the viewer's LocalReport.
		/// </summary>
		private class _makeRapportDADSU : PaieAppelsAsynchronesHelper.Editions.MakeEdition
		{
			private readonly DADSUPaieManager _dadsuPaieManager;
			private readonly IDADSU _dadsu;
			private readonly string _titre;
			private readonly DADSUSelection _formSelection;
			private readonly ReportViewer _reportViewer;
			private readonly Blocage _blocage;

			protected override EditionInReportViewer Edite()
			{
				// FileMode.Create overwrites any existing file at FileName. Returning null means
				// no report is shown for an export.
				if (_formSelection.TypeExport != EditionDADSUHelper.TypeExport.Aucun)
				{
					using (var fichier = new System.IO.FileStream(_formSelection.FileName, System.IO.FileMode.Create))
					{
						// The blocage is passed only as a non-null flag, which is always true from
						// _executeRapport, together with every range and section option from the
						// dialog.
						EditionDADSUHelper.WriteFile(fichier, _formSelection.TypeExport, TypeFileEdition, null, _blocage != null, _titre, _dadsuPaieManager, _dadsu, PaieDirectHelper.GetInfosLogicielPaie(), _formSelection.Message, _formSelection.Emetteur, _formSelection.Declaration, _formSelection.Salaries, _formSelection.CodeSalarieDebut, _formSelection.CodeSalarieFin, _formSelection.Honoraires, _formSelection.NICHonoraireDebut, _formSelection.NICHonoraireFin, _formSelection.Etablissements, _formSelection.NICEtablissementDebut, _formSelection.NICEtablissementFin);
						fichier.Close();
					}
					return null;
				}
				// This path needs a non-null viewer, which only the LanceRapport route supplies;
				// the export route always takes the branch above.
				return EditionDADSUHelper.SetLocalReport(TypeFileEdition, _reportViewer.LocalReport, _blocage != null, _titre, _dadsuPaieManager, _dadsu, PaieDirectHelper.GetInfosLogicielPaie(), _formSelection.Message, _formSelection.Emetteur, _formSelection.Declaration, _formSelection.Salaries, _formSelection.CodeSalarieDebut, _formSelection.CodeSalarieFin, _formSelection.Honoraires, _formSelection.NICHonoraireDebut, _formSelection.NICHonoraireFin, _formSelection.Etablissements, _formSelection.NICEtablissementDebut, _formSelection.NICEtablissementFin);
			}

			public _makeRapportDADSU(DADSUPaieManager dadsuPaieManager, IDADSU dadsu, string titre, PaieForm formSelection, ReportViewer reportViewer, Blocage blocage)
				: base("RapportDADSU")
			{
				_dadsuPaieManager = dadsuPaieManager;
				_dadsu = dadsu;
				_titre = titre;
				// The `as` cast gives null when the dialog is of another type.
				_formSelection = formSelection as DADSUSelection;
				_reportViewer = reportViewer;
				_blocage = blocage;
			}
		}

		/// <summary>
		/// One helper call serves both the viewer and the export. When TypeExport is Xls, the same
		/// edition is also saved as an Excel file at FileName.
		/// </summary>
		private class _makeComparateurDADSU : PaieAppelsAsynchronesHelper.Editions.MakeEdition
		{
			private readonly DADSUPaieManager _dadsuPaieManager;
			private readonly IDADSU _dadsu;
			private readonly string _titre;
			private readonly DADSUReportComparateurDADUS _formSelection;
			private readonly ReportViewer _reportViewer;
			private readonly Blocage _blocage;

			protected override EditionInReportViewer Edite()
			{
				// With no viewer (export route), a null LocalReport is passed and the helper's
				// result still feeds the Excel save below.
				var reportinreportviewer = EditionComparateurDadsuHelper.SetLocalReport(TypeFileEdition, _reportViewer != null ? _reportViewer.LocalReport : null, _blocage != null, _titre, PaieDirectHelper.GetInfosLogicielPaie(), _dadsuPaieManager, _dadsu, _formSelection.Parametres, _formSelection.TypeExport);
				if (_formSelection.TypeExport == EditionDADSUHelper.TypeExport.Xls)
					PaieReportViewer.SauveFichierExcel(_formSelection.FileName, reportinreportviewer);

				return reportinreportviewer;
			}

			public _makeComparateurDADSU(DADSUPaieManager dadsuPaieManager, IDADSU dadsu, string titre, PaieForm formSelection, ReportViewer reportViewer, Blocage blocage)
				: base("ComparateurDADSU")
			{
				_dadsuPaieManager = dadsuPaieManager;
				_dadsu = dadsu;
				_titre = titre;
				_formSelection = formSelection as DADSUReportComparateurDADUS;
				_reportViewer = reportViewer;
				_blocage = blocage;
			}
		}

		/// <summary>
		/// Maker for the DADSU amount check. It follows the comparator's pattern: build once, then
		/// save as Excel when Xls is chosen.
		/// </summary>
		private class _makeControleMontantsDADSU : PaieAppelsAsynchronesHelper.Editions.MakeEdition
		{
			private readonly DADSUPaieManager _dadsuPaieManager;
			private readonly IDADSU _dadsu;
			private readonly string _titre;
			private readonly DADSUReportCtlMontantsDadsu _formSelection;
			private readonly ReportViewer _reportViewer;
			private readonly Blocage _blocage;

			protected override EditionInReportViewer Edite()
			{
				// Uses the declaration's own MainManager plus the dialog's bases, exemptions,
				// salary and establishment ranges, and printing switches.
				EditionInReportViewer reportinreportviewer = EditionControleMontantsDADSUHelper.SetLocalReport(TypeFileEdition, _reportViewer != null ? _reportViewer.LocalReport : null, _blocage != null, _titre, _dadsu.MainManager, _dadsuPaieManager, _dadsu, _formSelection.Message, PaieDirectHelper.GetInfosLogicielPaie(), _formSelection.BaseSecuriteSociale, _formSelection.BaseImpots, _formSelection.ExonerationURSSAF, _formSelection.ReductionFillonCICE, _formSelection.ExonerationHeuresSup, _formSelection.Heures, _formSelection.AGIRC_ARRCO, _formSelection.IPrevoyance, _formSelection.BTP, _formSelection.CodeSalarieDebut,_formSelection.CodeSalarieFin, _formSelection.Honoraires, _formSelection.NICEtablissementDebut, _formSelection.NICEtablissementFin, _formSelection.CumulEtablissements, _formSelection.ImprimerZeros, _formSelection.ImprimerNumeroRubrique, _formSelection.TypeExport);
				if (_formSelection.TypeExport == EditionDADSUHelper.TypeExport.Xls)
					PaieReportViewer.SauveFichierExcel(_formSelection.FileName, reportinreportviewer);

				return reportinreportviewer;
			}

			public _makeControleMontantsDADSU(DADSUPaieManager dadsuPaieManager, IDADSU dadsu, string titre, PaieForm formSelection, ReportViewer reportViewer, Blocage blocage)
				: base("ControleMontantsDADSU")
			{
				_dadsuPaieManager = dadsuPaieManager;
				_dadsu = dadsu;
				_titre = titre;
				_formSelection = formSelection as DADSUReportCtlMontantsDadsu;
				_reportViewer = reportViewer;
				_blocage = blocage;
			}
		}

		/// <summary>
		/// Maker for the ControleAED report. It builds one AEDForEditionAEDControle entry per
		/// source declaration.
		/// </summary>
		private class _makeEditionControleAED : PaieAppelsAsynchronesHelper.Editions.MakeEdition
		{
			private readonly DADSUPaieManager _dadsuPaieManager;
			private readonly List<VueN4DS> _listeVuesN4DS;
			private string _titre;
			private DADSUReportSynthese _formSelection;
			private readonly ReportViewer _reportViewer;
			private readonly IPaieMainManager _mainManager;

			protected override EditionInReportViewer Edite()
			{
				var lstAEDForAEDControle = new List<AEDForEditionAEDControle>();
				// The manager takes precedence: when it is set, the list of views is ignored and a
				// single entry is built. With neither a manager nor views, no report is made.
				if (_dadsuPaieManager != null)
				{
					lstAEDForAEDControle.Add(new AEDForEditionAEDControle(null, _dadsuPaieManager));
				}
				else if (_listeVuesN4DS != null)
				{
					foreach (VueN4DS vueN4DS in _listeVuesN4DS)
					{
						lstAEDForAEDControle.Add(new AEDForEditionAEDControle(vueN4DS, null));
					}
				}
				else
				{
					return null;
				}
				// Passes false where the other makers pass _blocage != null, since no Blocage is
				// taken on this path. The title sent is fixed, not _titre.
				return EditionAEDControleHelper.SetLocalReport(TypeFileEdition, _reportViewer.LocalReport, false, "Attestation Employeur", _mainManager, lstAEDForAEDControle, PaieDirectHelper.GetInfosLogicielPaie());
			}

			public _makeEditionControleAED(DADSUPaieManager dadsuPaieManager, List<VueN4DS> listeVuesN4DS, string titre, PaieForm formSelection, ReportViewer reportViewer, IPaieMainManager mainManager)
				: base("ControleAED")
			{
				_dadsuPaieManager = dadsuPaieManager;
				_listeVuesN4DS = listeVuesN4DS;
				_titre = titre;
				_formSelection = formSelection as DADSUReportSynthese;
				_reportViewer = reportViewer;
				_mainManager = mainManager;
			}
		}

		/// <summary>
		/// Maker for the payroll amount check. It follows the same build-then-Xls-save pattern as
		/// the comparator.
		/// </summary>
		private class _makeControleMontantsPaie : PaieAppelsAsynchronesHelper.Editions.MakeEdition
		{
			private readonly DADSUPaieManager _dadsuPaieManager;
			private readonly IDADSU _dadsu;
			private readonly string _titre;
			private readonly DADSUReportCtlMontantsPaie _formSelection;
			private readonly ReportViewer _reportViewer;
			private readonly Blocage _blocage;

			protected override EditionInReportViewer Edite()
			{
				// The pay items come from GetRubriquesAvecCalculDadsuSelection on the dialog,
				// alongside the salary and establishment ranges and the zero, payslip-detail and
				// item-summary switches.
				EditionControleMontantsPaie reportinreportviewer = EditionControleMontantsPaieHelper.SetLocalReport(TypeFileEdition, _reportViewer != null ? _reportViewer.LocalReport : null, _blocage != null, _titre, _dadsuPaieManager, _dadsu, PaieDirectHelper.GetInfosLogicielPaie(), _formSelection.GetRubriquesAvecCalculDadsuSelection(), _formSelection.Salaries,_formSelection.CodeSalarieDebut, _formSelection.CodeSalarieFin, _formSelection.Etablissements, _formSelection.NICEtablissementDebut, _formSelection.NICEtablissementFin, _formSelection.InclureMontantsAZero, _formSelection.DetailBulletins, _formSelection.SyntheseRubriques, _formSelection.TypeExport);
				if (_formSelection.TypeExport == EditionDADSUHelper.TypeExport.Xls)
					PaieReportViewer.SauveFichierExcel(_formSelection.FileName, reportinreportviewer);

				return reportinreportviewer;
			}

			public _makeControleMontantsPaie(DADSUPaieManager dadsuPaieManager, IDADSU dadsu, string titre, PaieForm formSelection, ReportViewer reportViewer, Blocage blocage)
				: base("ControleMontantsPaie")
			{
				_dadsuPaieManager = dadsuPaieManager;
				_dadsu = dadsu;
				_titre = titre;
				_formSelection = formSelection as DADSUReportCtlMontantsPaie;
				_reportViewer = reportViewer;
				_blocage = blocage;
			}
		}

		/// <summary>
		/// Maker for the synthesis report. It only draws into a viewer, which is always present
		/// because _imprime never exports this type directly.
		/// </summary>
		private class _makeSyntheseDADSU : PaieAppelsAsynchronesHelper.Editions.MakeEdition
		{
			private readonly DADSUPaieManager _dadsuPaieManager;
			private readonly IDADSU _dadsu;
			private string _titre;
			private readonly DADSUReportSynthese _formSelection;
			private readonly ReportViewer _reportViewer;
			private readonly Blocage _blocage;

			protected override EditionInReportViewer Edite()
			{
				// The dialog's Parametres carry the selection, and the declaration's MainManager
				// supplies the main context.
				return EditionSyntheseDADSUHelper.SetLocalReport(TypeFileEdition, _reportViewer.LocalReport, _blocage != null, PaieDirectHelper.GetInfosLogicielPaie(), _dadsu.MainManager, _dadsuPaieManager, _dadsu, _formSelection.Parametres);
			}

			public _makeSyntheseDADSU(DADSUPaieManager dadsuPaieManager, IDADSU dadsu, string titre, PaieForm formSelection, ReportViewer reportViewer, Blocage blocage)
				: base("SyntheseDADSU")
			{
				_dadsuPaieManager = dadsuPaieManager;
				_dadsu = dadsu;
				_titre = titre;
				_formSelection = formSelection as DADSUReportSynthese;
				_reportViewer = reportViewer;
				_blocage = blocage;
			}
		}

		/// <summary>
		/// Maker for the taxable-net letter. The only dialog options it uses are the start and end
		/// employee codes.
		/// </summary>
		private class _makeCourrierNetImposable : PaieAppelsAsynchronesHelper.Editions.MakeEdition
		{
			private readonly DADSUPaieManager _dadsuPaieManager;
			private readonly IDADSU _dadsu;
			private string _titre;
			private readonly CourrierNetImposableSelection _formSelection;
			private readonly ReportViewer _reportViewer;
			private readonly Blocage _blocage;

			protected override EditionInReportViewer Edite()
			{
				return CourrierNetImposableDADSUHelper.SetLocalReport(TypeFileEdition, _reportViewer.LocalReport, _blocage != null, _dadsuPaieManager, _dadsu, PaieDirectHelper.GetInfosLogicielPaie(), _formSelection.CodeSalarieDebut, _formSelection.CodeSalarieFin);
			}

			public _makeCourrierNetImposable(DADSUPaieManager dadsuPaieManager, IDADSU dadsu, string titre, PaieForm formSelection, ReportViewer reportViewer, Blocage blocage)
				: base("CourrierNetImposable")
			{
				_dadsuPaieManager = dadsuPaieManager;
				_dadsu = dadsu;
				_titre = titre;
				_formSelection = formSelection as CourrierNetImposableSelection;
				_reportViewer = reportViewer;
				_blocage = blocage;
			}
		}

		#endregion

		#endregion
	}
}
