#pragma warning disable 0108,0114, 0162

namespace AlteTra.Desktop.Forms.DSN.Pages
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using Sage.Common.Tools;

	using AlteTra.Desktop.Forms.Tools;
	using AlteTra.Model.Main;
	using AlteTra.Desktop.Forms.Tools.Controls;

	using AlteTra.Desktop.Forms.Declarations.Pages;
	using AlteTra.Desktop.Forms.DSN.Tools;
	using AlteTra.Desktop.Forms.DSN.Editions;
	using AlteTra.Desktop.Main;
	using AlteTra.Model.Declarations;
	using static AlteTra.Model.Declarations.DeclarationsHelper;
	using AlteTra.Desktop.Forms.DSN.Pages;
	using AlteTra.Model.DeclarationDSN;
	using static AlteTra.Model.DeclarationDSN.DSNListeHelper;

	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.DateTime;
	using AlteTra.Desktop.Forms.DADSU.Editions;

	using Janus.Windows.CalendarCombo;
	using Janus.Windows.EditControls;
	using Janus.Windows.GridEX;
	using Janus.Windows.GridEX.EditControls;
	using Janus.Windows.UI.CommandBars;
	using Janus.Windows.Ribbon;
	using CommandEventArgs = Janus.Windows.Ribbon.CommandEventArgs;
	using Janus.Windows.UI.Dock;
	using Janus.Windows.UI.StatusBar;
	using Janus.Windows.Ribbon.Docking;
	using log4net;

	using AlteTra.Velnefen.Main;
	using AlteTra.CalculsDADSU.Main.DSN;
	using AlteTra.Desktop.Forms.DADSU.Import;
	using AlteTra.Desktop.Forms.DADSU.Pages;
	using AlteTra.Velnefen.ImportPaie.FlatFileImport;
	using AlteTra.Model.DeclarationDSN.Edition;
	using AlteTra.Desktop.Forms.Tools.Helpers;
	using AlteTra.Model.DeclarationDSN.LienCalculsDSN;


	///<summary>
	/// DSN_SuiviDeclarations.<br/>
	///</summary>
	internal partial class DSN_SuiviDeclarations : AlteTra.Desktop.Forms.Declarations.Pages.Ancetre_SuiviDeclarations
	{
		#region Accesseurs PASRAU Grandeur dsn

		#endregion



		#region Private Methods
		private void _imprimerDSN(AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum typeRapport)
		{
			List<IDeclarationSuivi> declarations = GetListeDeclarationsSelectionnees();

			// Payment reports ignore the grid selection and use only the period fields of the
			// form, so they print even when nothing is selected.
			if (typeRapport == AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.Versements || typeRapport == AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.VersementsEasyDSN)
			{
				ParametresVersements parametresVersements = new ParametresVersements();
				parametresVersements.DateDebut = DpPeriodeDe.ValueAsUbiDate;
				parametresVersements.DateFin = DpPeriodeA.ValueAsUbiDate;
				parametresVersements.DsnPASRAU = DsnPASRAU;
				AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.Imprime(this, typeRapport, DsnPASRAU, null, false, CurrentPaieMainManager, parametresVersements);
			}
			else if (declarations.Count > 0)
			{
				// Refresh is disabled for the whole preparation and print. ActiveRefresh runs in
				// finally, so it is restored even on the early return or on an exception.
				try
				{
					DesactiveRefresh();
					// With one selection the alert is built from the loaded DSN. If the underlying
					// declaration no longer exists, GetDSN may return null here, unlike in
					// GetDSNFromVue, which checks for null.
					if (declarations.Count == 1)
					{
						SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, ((VueDSN)declarations[0]).GetDSN(), CurrentPaieMainManager);
					}
					else
					{
						SaisieDSNHelper.AfficheAlertesEvenementsInexistant(this, declarations, CurrentPaieMainManager);
					}

					Guid idEtablissement = Guid.Empty;
					TypeGrille typeGrille = TypeGrille.FinContrat;
					// For every report except ControlesMetiersDSN this flag starts true and can
					// only be turned off by the ControleMontantsDSN checks. For
					// ControlesMetiersDSN it starts false and becomes true as soon as one monthly
					// declaration is selected.
					bool mememetablissement = typeRapport != AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.ControlesMetiersDSN;
					List<Guid> declarationInstanceIds = new List<Guid>();

					bool plusieursVersionDSN = false;
					VersionDSN? premiereVersionDsn = null;
					object donnees = null;

					ParametresDetailMontantsDUCS parametresDetailMontants = new ParametresDetailMontantsDUCS();
					// DateDebut starts at the latest possible date and DateFin at the earliest, so
					// the first selected declaration's date replaces both bounds and each later
					// one can only widen the range. Example: dates of March and May give DateDebut
					// = March and DateFin = May.
					parametresDetailMontants.DateDebut = new UbiDate(DateTime.MaxValue);
					parametresDetailMontants.DateFin = new UbiDate(DateTime.MinValue);

					foreach (VueDSN item in declarations)
					{
						// premiereVersionDsn holds the previous item's version, because it is
						// reassigned at the end of each iteration. Any change between two
						// consecutive items sets the flag, and once set it stays set.
						if (premiereVersionDsn != null && item.Version != premiereVersionDsn)
						{
							plusieursVersionDSN = true;
						}

						if (typeRapport == AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.ControleMontantsDSN)
						{
							if (mememetablissement)
							{
								// FinContrat acts as the "not yet determined" value: the grid type
								// is taken from the first declaration whose nature maps to
								// something other than FinContrat, and is never changed
								// afterwards.
								if (typeGrille == TypeGrille.FinContrat)
								{
									typeGrille = GetTypeGrilleFromNature(item.Nature, item.EstPASRAU);
								}

								// Guid.Empty means no establishment has been seen yet. After the
								// first one, any declaration from a different establishment clears
								// mememetablissement, and the enclosing test then stops both the
								// grid type and the establishment comparison for the remaining
								// items.
								if (idEtablissement == Guid.Empty)
								{
									idEtablissement = item.IdEtablissement;
								}
								else
								{
									mememetablissement = idEtablissement == item.IdEtablissement;
								}
							}

							// Only declarations whose nature maps to a monthly, PASRAU or
							// end-of-contract grid are sent to the amount comparison. Any other
							// nature is skipped but still counts for the version check.
							if (GetTypeGrilleFromNature(item.Nature, item.EstPASRAU) == TypeGrille.DSNMensuelle ||
								GetTypeGrilleFromNature(item.Nature, item.EstPASRAU) == TypeGrille.PASRAU || 
								GetTypeGrilleFromNature(item.Nature, item.EstPASRAU) == TypeGrille.FinContrat)
							{
								declarationInstanceIds.Add(item.IdDeclarationSuivi);
							}
						}
						else if (typeRapport == AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.AttestationFinContratDSN)
						{
							// End-of-contract certificates of type AttestationFinContratAei are
							// left out of this report even when their grid type is FinContrat.
							if (typeRapport == AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.AttestationFinContratDSN && GetTypeGrilleFromNature(item.Nature, item.EstPASRAU) == TypeGrille.FinContrat && item.TypeDeclaration != TypeDeclarationDSN.AttestationFinContratAei)
							{
								declarationInstanceIds.Add(item.IdDeclarationSuivi);
							}
						}
						else if (typeRapport == AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.ControlesMetiersDSN)
						{
							if (GetTypeGrilleFromNature(item.Nature, item.EstPASRAU) == TypeGrille.DSNMensuelle)
							{
								mememetablissement = true;
							}
							declarationInstanceIds.Add(item.IdDeclarationSuivi);
						}
						else if (typeRapport == AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.DetailMontantsDUCS || typeRapport == AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.AnalyseMontants || typeRapport == AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.SyntheseDSNMensuelle)
						{
							// The same ParametresDetailMontantsDUCS instance is passed on every
							// iteration, so dates and establishments accumulate across all
							// selected declarations rather than keeping only the last.
							donnees = _initialiseParametresSelection(parametresDetailMontants, item);
							declarationInstanceIds.Add(item.IdDeclarationSuivi);
						}
						else if (typeRapport == AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.EtatAnnuelPAS)
						{
							// Recreated on each iteration with the same values; only the last
							// instance reaches Imprime.
							donnees = _initialiseParametresSelectionEtatAnnuelPAS(DsnPASRAU);
							declarationInstanceIds.Add(item.IdDeclarationSuivi);
						}
						else
						{
							declarationInstanceIds.Add(item.IdDeclarationSuivi);
						}
						premiereVersionDsn = item.Version;
					}

					// If every selected declaration maps only to FinContrat, the "same
					// establishment" mode is turned off even when all items share one
					// establishment. The single & evaluates both operands, which does not matter
					// here because both are plain booleans.
					if (typeRapport == AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.ControleMontantsDSN & mememetablissement)
					{
						mememetablissement = typeGrille != TypeGrille.FinContrat;
					}

					// The version check runs after the loop, so every item has already been
					// scanned. The early return skips printing, but the finally block still
					// re-enables refresh.
					if (typeRapport == AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.ControleMontantsDSN && plusieursVersionDSN)
					{
						PaieMessageBoxHelper.PaieMessageBox(this,
							"Vous ne pouvez pas sélectionner des déclarations de versions différentes.");
						return;
					}

					AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.Imprime(this, typeRapport, DsnPASRAU, declarationInstanceIds, mememetablissement, CurrentPaieMainManager, donnees);
				}
				finally
				{
					ActiveRefresh(true, true);
				}
			}
            else if (typeRapport == AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.DetailMontantsDUCS || typeRapport == AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.AnalyseMontants || typeRapport == AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.SyntheseDSNMensuelle)
            {
                ParametresDetailMontantsDUCS parametresDetailMontants = new ParametresDetailMontantsDUCS();
                parametresDetailMontants.DateDebut = new UbiDate(DateTime.MaxValue);
                parametresDetailMontants.DateFin = new UbiDate(DateTime.MinValue);

                AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.Imprime(this, typeRapport, DsnPASRAU, null, false,
                    CurrentPaieMainManager, parametresDetailMontants);
            }
		}

		#region Paramètres de sélection pour la génération des états DSN

		/// <summary>
		/// Initialise les paramètres de sélection pour l'état annuel du PAS
		/// </summary>
		/// <param name="dsnPasrau">Permet de savoir si on est sur les PASRAUs</param>
		/// <returns>Paramètres de sélection de l'état annuel du PAS</returns>
		private static ParametresEtatAnnuelPAS _initialiseParametresSelectionEtatAnnuelPAS(bool dsnPasrau)
		{
			// The annual PAS statement always targets the current calendar year of the local
			// clock.
			return new ParametresEtatAnnuelPAS { DsnPASRAU = dsnPasrau, AnneeEtatPAS = DateTime.Now.Year };
		}

		/// <summary>
		/// Initialise les paramètres de sélection pour les états, le détail des montants DUCS, analyse des montants, la synthèse DSN.
		/// </summary>
		/// <param name="parametresDetailMontants">Paramètres de sélection des états pas encore initialisés</param>
		/// <param name="vue">Déclaration sélectionnée par l'utilisateur</param>
		/// <returns>Paramètres de sélection des états</returns>
		private static ParametresDetailMontantsDUCS _initialiseParametresSelection(ParametresDetailMontantsDUCS parametresDetailMontants, VueDSN vue)
		{
			// A null argument gets the same MaxValue/MinValue seed as the caller uses, so the
			// widening comparisons below behave the same on a fresh object.
			if (parametresDetailMontants == null)
			{
				parametresDetailMontants = new ParametresDetailMontantsDUCS();
				parametresDetailMontants.DateDebut = new UbiDate(DateTime.MaxValue);
				parametresDetailMontants.DateFin = new UbiDate(DateTime.MinValue);
			}

			// Widens the start of the range downward: the declaration date is kept only when it is
			// earlier than the current start. Because the start is seeded with DateTime.MaxValue,
			// the first declaration always wins.
			if (PaieOutils.CompareNullableProperty(vue.Date, parametresDetailMontants.DateDebut) < 0)
			{
				parametresDetailMontants.DateDebut = vue.Date;
			}
			// Widens the end of the range upward: the declaration date is kept only when it is
			// later than the current end. Because the end is seeded with DateTime.MinValue, the
			// first declaration always wins.
			if (PaieOutils.CompareNullableProperty(parametresDetailMontants.DateFin, vue.Date) < 0)
			{
				parametresDetailMontants.DateFin = vue.Date;
			}
			// Each establishment is added once, so selecting several declarations from the same
			// establishment leaves a single entry in IdEtablissements.
			if (!parametresDetailMontants.IdEtablissements.Contains(vue.IdEtablissement))
			{
				parametresDetailMontants.IdEtablissements.Add(vue.IdEtablissement);
			}
			return parametresDetailMontants;
		}

		#endregion
		#endregion

		#region Private Methods surcharge d'événements UI
		/// <summary>
		/// Navigation vers l'écran d'annulation des déclarations.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Arguments passés en paramètres</param>
		private void btAnnule_Click(object sender, CommandEventArgs e)
		{
			_annulerDeclarations();
		}

		/// <summary>
		/// Remplacer une déclaration par celle sélectionnée.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Arguments passés en paramètres</param>
		private void btAnnuleRemplace_Click(object sender, CommandEventArgs e)
		{
			AnnuleRemplaceDeclaration();
		}

		/// <summary>
		/// Navigation vers l'écran de création de fractionnement de déclarations.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Arguments passés en paramètres</param>
		private void btCreerFractionnement_Click(object sender, CommandEventArgs e)
		{
			_creerFractionnementDeclaration();
		}

		/// <summary>
		/// Navigation vers l'écran d'enregistrement des arrêts de travail.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Arguments passés en paramètres</param>
		private void _btEvntArretTravail_Click(object sender, CommandEventArgs e)
		{
			if (SignalArretTravailDSN_Liste.AfficheModale(this, CbPeriode.SelectedIndex, new UbiDate(DpPeriodeDe.Value), new UbiDate(DpPeriodeA.Value)))
			{
				Actualise();
			}
		}

		/// <summary>
		/// Navigation vers l'écran d'enregistrement des amorçages.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Arguments passés en paramètres</param>
		private void _btEvntAmorcageDonnees_Click(object sender, CommandEventArgs e)
		{
			if (SignalAmorcageDonneesDSN_Liste.AfficheModale(this, CbPeriode.SelectedIndex, new UbiDate(DpPeriodeDe.Value), new UbiDate(DpPeriodeA.Value)))
			{
				Actualise();
			}
		}

		/// <summary>
		/// Navigation vers l'écran d'enregistrement des fins de contrat.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Arguments passés en paramètres</param>
		private void _btEvntFinContrat_Click(object sender, CommandEventArgs e)
		{
			if (SignalFinContratDSN_Liste.AfficheModale(this, CbPeriode.SelectedIndex, new UbiDate(DpPeriodeDe.Value), new UbiDate(DpPeriodeA.Value)))
			{
				Actualise();
			}
		}

		/// <summary>
		/// Navigation vers l'écran d'enregistrement des périodes de chômage.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Arguments passés en paramètres</param>
		private void _btEvntChomage_Click(object sender, CommandEventArgs e)
		{
			if (SignalChomageDSN_Liste.AfficheModale(this, CbPeriode.SelectedIndex, new UbiDate(DpPeriodeDe.Value), new UbiDate(DpPeriodeA.Value)))
			{
				Actualise();
			}
		}

		/// <summary>
		/// Navigation vers l'écran de liste des salariés par contrats de travail DSN.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Arguments passés en paramètres</param>
		private void _btContratsTravail_Click(object sender, CommandEventArgs e)
		{
			SalariesContratsTravail_Liste.AfficheModale(this);
		}

		/// <summary>
		/// Navigation vers l'écran de saisie des actions DSN.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Arguments passés en paramètres</param>
		private void _btActions_Click(object sender, CommandEventArgs e)
		{
			SalarieActionnariatDSN_Liste.AfficheModale(this, new UbiDate(DpPeriodeDe.Value), new UbiDate(DpPeriodeA.Value), TypeActionnariatDSN.Action);
		}

		/// <summary>
		/// Navigation vers l'écran d'import des actions DSN.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Arguments passés en paramètres</param>
		private void _btImportActions_Click(object sender, CommandEventArgs e)
		{
			ImportWizard.AfficheModale(AlteTra.Velnefen.ImportPaie.FlatFileImport.MainImportHelper.ClassToImport.ActionsPourDSN, this);
		}

		/// <summary>
		/// Navigation vers l'écran de saisie des options DSN.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Arguments passés en paramètres</param>
		private void _btOptions_Click(object sender, CommandEventArgs e)
		{
			SalarieActionnariatDSN_Liste.AfficheModale(this, new UbiDate(DpPeriodeDe.Value), new UbiDate(DpPeriodeA.Value), TypeActionnariatDSN.Option);
		}

		/// <summary>
		/// Navigation vers l'écran d'import des options DSN.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Arguments passés en paramètres</param>
		private void _btImportOptions_Click(object sender, CommandEventArgs e)
		{
			ImportWizard.AfficheModale(AlteTra.Velnefen.ImportPaie.FlatFileImport.MainImportHelper.ClassToImport.OptionsPourDSN, this);
		}

		/// <summary>
		/// Navigation vers l'écran de saisie des bons de souscription DSN.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Arguments passés en paramètres</param>
		private void _btBonsSoucription_Click(object sender, CommandEventArgs e)
		{
			SalarieActionnariatDSN_Liste.AfficheModale(this, new UbiDate(DpPeriodeDe.Value), new UbiDate(DpPeriodeA.Value), TypeActionnariatDSN.BonSouscription);
		}

		/// <summary>
		/// Navigation vers l'écran d'import des bons de souscription DSN.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Arguments passés en paramètres</param>
		private void _btImportBonsSouscription_Click(object sender, CommandEventArgs e)
		{
			ImportWizard.AfficheModale(AlteTra.Velnefen.ImportPaie.FlatFileImport.MainImportHelper.ClassToImport.BonsDeSouscriptionPourDSN, this);
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Charge la déclaration. Affiche un message d'erreur si la déclaration n'existe plus.
		/// </summary>
		/// <param name="vueDSN">La vue courante.</param>
		/// <param name="dsn">la déclaration à lancer</param>
		/// <param name="form">Formulaire parent</param>
		/// <returns>la déclaration existe encore ?</returns>
		public static bool GetDSNFromVue(VueDSN vueDSN, out IDSNAncetre dsn, PaieForm form)
		{
			// Returns false and shows the error when the declaration behind the view can no longer
			// be loaded; callers skip the declaration in that case.
			dsn = vueDSN.GetDSN();
			if (dsn == null)
			{
				PaieMessageBoxHelper.PaieMessageBoxErreur(form, "La déclaration n'existe plus.");
				return false;
			}
			return true;
		}
		#endregion

		#region Private Methods
		private void _dsnFPOCControle()
		{
			VueDSN vueDSN = GetCurrentDeclaration() as VueDSN;
			if (vueDSN != null)
			{
				// The lock is held only for the duration of the using block and is passed on to
				// the control so it works under the same lock. When the lock cannot be taken, its
				// message is shown and nothing runs.
				using (Blocage blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.EdiDSN, vueDSN.IdDeclarationSuivi, CurrentPaieMainManager))
				{
					if (blocage.OK)
					{
						IDSNAncetre dsn;
						if (GetDSNFromVue(vueDSN, out dsn, this))
						{
							SaisieDSNHelper.ControleDSNFPOC(this, CurrentPaieMainManager, dsn, blocage);
							ActiveRefresh(true, dsn.InstanceId);
						}
					}
					else
					{
						PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
					}
				}
			}
		}

		private void _dsnCtlControle()
		{
			VueDSN vueDSN = GetCurrentDeclaration() as VueDSN;
			if (vueDSN != null)
			{
				using (Blocage blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.EdiDSN, vueDSN.IdDeclarationSuivi, CurrentPaieMainManager))
				{
					if (blocage.OK)
					{
						IDSNAncetre dsn;
						if (GetDSNFromVue(vueDSN, out dsn, this))
						{
							SaisieDSNHelper.ControleDSNVal(this, CurrentPaieMainManager, dsn, blocage);
							ActiveRefresh(true, dsn.InstanceId);
						}
					}
					else
					{
						PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
					}
				}
			}
		}

		/// <summary>
		/// Locks and controls each selected declaration one at a time. A lock failure stops the
		/// processing of that declaration only: with a single selection it is shown at once, and
		/// with several it is collected for a summary box.
		/// </summary>
		private void _DsnECtlControle(List<IDeclarationSuivi> declarations)
		{
			UbiErrorContainer errorContainer = null;
			UbiErrorContainer errorContainerBox = new UbiErrorContainer();
			var infosDeclarationsAffichage = new Dictionary<Guid, DSNCTLDatas>();

			// A null list means the control was started from the grid selection rather than for an
			// explicit list of declarations.
			if (declarations == null)
			{
				declarations = GetListeDeclarationsSelectionnees();
			}

			IDSNAncetre FirstDsn = null;
			foreach (IDeclarationSuivi declaration in declarations)
			{
				VueDSN item = declaration as VueDSN;
				if (item == null)
				{
					continue;
				}
				using (Blocage blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.EdiDSN, item.IdDeclarationSuivi, CurrentPaieMainManager))
				{
					if (blocage.OK)
					{
						IDSNAncetre dsn;
						if (!GetDSNFromVue(item, out dsn, this))
						{
							continue;
						}
						if (FirstDsn == null)
						{
							FirstDsn = dsn;
						}
						// A declaration that is not yet initialised is regenerated first.
						// Declarations that are already initialised start with no errorContainer,
						// so a failed regeneration only stops the control of its own declaration.
						errorContainer = null;
						if (!dsn.Initialisee)
						{
							errorContainer = CurrentPaieMainManager.DeclarationDSNManager.RegenererDSN(dsn.InstanceId, PaieDirectHelper.GetInfosLogicielPaie(), 0);
						}
						if (errorContainer == null || errorContainer?.ErrorCount == 0)
						{
							DSNPaieManager param = SaisieDSNHelper.ChargeDSNClient(this, dsn, blocage);
							// The last argument tells the control whether this is the last
							// declaration of the list, found by position through IndexOf, so that
							// summary information in infosDeclarationsAffichage can be shown once
							// at the end.
							SaisieDSNHelper.ControleeDSNCtrlExtended(this, CurrentPaieMainManager, param, blocage, DsnPASRAU, (declarations.Count > 1),
								infosDeclarationsAffichage, declarations.IndexOf(item) == declarations.Count - 1, errorContainer);
						}
					}
					else
					{
						if (declarations.Count == 1)
						{
							PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
						}
						else
						{
							errorContainerBox.AddError(blocage.Message);
						}
					}
				}
			}
			// The grid is refreshed and repositioned on the first declaration that could be
			// loaded, if there was one.
			if (FirstDsn != null)
			{
				ActiveRefresh(true, FirstDsn.InstanceId);
			}
			// Lock errors are shown only when at least one declaration was actually controlled. If
			// every lock failed, the collected messages are not displayed.
			if (infosDeclarationsAffichage.Count > 0 && errorContainerBox.ErrorCount > 0)
			{
				var errBox = new ErrorContainerBox();
				errBox.ErrorContainer = errorContainerBox;
				errBox.ShowDialog(this);
			}
		}

		/// <summary>
		/// Actualise les déclarations
		/// </summary>
		/// <param name="declarations">Identifiants des déclarations à actualiser.</param>
		protected override void ActualiserDeclarations(List<Guid> declarations)
		{
			try
			{
				DesactiveRefresh();
                // Locking for several declarations is handled by the helper; this screen only
                // suspends refresh around the call.
                PaieAppelsMainManagerHelper.DSN.ActualiserDSNs(this, CurrentPaieMainManager, declarations);
			}
			finally
			{
				ActiveRefresh(true, true);
			}
		}

		/// <summary>
		/// Actualise les salariés d'une déclaration.
		/// </summary>
		/// <param name="declaration">La déclaration à actualiser.</param>
		protected override void ActualiserSalariesDeclaration(IDeclarationSuivi declaration)
		{
			// The lock is taken before the employee selection dialog opens and is held until the
			// update ends, so the declaration cannot change while the user picks employees.
			using (Blocage blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Actualisation, declaration.IdDeclarationSuivi, CurrentPaieMainManager))
			{
				if (blocage.OK)
				{
					IDSNAncetre dsn = ((VueDSN)declaration).GetDSN();
					if (dsn != null)
					{
						using (ListeSalarieSelection listeSalarieSelection = new ListeSalarieSelection(null, dsn, null, "Salariés à actualiser", this))
						{
							// Cancelling the dialog, or confirming it with no employee chosen,
							// leaves the declaration unchanged.
							if (listeSalarieSelection.ShowDialog() == DialogResult.OK && listeSalarieSelection.HasSelection)
							{
								try
								{
									DesactiveRefresh();
									PaieAppelsMainManagerHelper.DSN.ActualiserParSalariesDSN(this, CurrentPaieMainManager, dsn, listeSalarieSelection.IdSalariesSelectionnes, blocage);
								}
								finally
								{
									ActiveRefresh(true, true);
								}
							}
						}
					}
				}
				else
				{
					PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
				}
			}
		}

		protected override void RecalculMontantsDeclaration(IDeclarationSuivi declaration)
		{
			try
			{
				DesactiveRefresh();
				// Here refresh is disabled before the lock is requested, unlike the employee
				// update, so the finally block restores refresh even when locking fails.
				using (Blocage blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.RecalculMontants, declaration.IdDeclarationSuivi, CurrentPaieMainManager))
				{
					if (blocage.OK)
					{
						IDSNAncetre dsn = ((VueDSN)declaration).GetDSN();
						if (dsn != null)
						{
							PaieAppelsMainManagerHelper.DSN.RecalculMontantsDSN(this, CurrentPaieMainManager, dsn.InstanceId, blocage);
						}
					}
					else
					{
						PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
					}
				}
			}
			finally
			{
				ActiveRefresh(true, true);
			}
		}

		protected override void RecalculMontantsDeclarations(List<Guid> declarations)
		{
			try
			{
				DesactiveRefresh();
				PaieAppelsMainManagerHelper.DSN.RecalculMontantsDSNs(this, CurrentPaieMainManager, declarations);
			}
			finally
			{
				ActiveRefresh(true, true);
			}
		}

		#region Modifications de déclarations
		/// <summary>
		/// Modifier la déclaration sur laquelle on a fait un clic droit. <para />
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Evenement.</param>
		private void _btModifierAssistant_Click(object sender, CommandEventArgs e)
		{
			ModifierDeclarations();
		}

		/// <summary>
		/// Afficher une grille d'imports de lignes de déclarations pour les établissements <para />
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Evenement.</param>
		private void _btModifierGrilleEtablissements_Click(object sender, CommandEventArgs e)
		{
			_openGridDeclarations(Velnefen.ImportPaie.FlatFileImport.MainImportHelper.ClassToImport.DSNEtablissement);
		}

		/// <summary>
		/// Afficher une grille d'imports de lignes de déclarations pour les salariés <para />
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Evenement.</param>
		private void _btModifierGrilleSalaries_Click(object sender, CommandEventArgs e)
		{
			_openGridDeclarations(Velnefen.ImportPaie.FlatFileImport.MainImportHelper.ClassToImport.DSNSalarie);
		}
		#endregion

		#region Editions
		/// <summary>
		/// Edition des contrôles métiers DSN
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Evenement.</param>
		private void _btImprimerDSNControlesMetiers_Click(object sender, CommandEventArgs e)
		{
			_imprimerDSN(AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.ControlesMetiersDSN);
		}
		/// <summary>
		/// Edition de la fiche d'information salarié
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Evenement.</param>
		private void _btDSNFicheInformationSalarieCNIL_Click(object sender, CommandEventArgs e)
		{
			_imprimerDSN(AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.FicheInformationSalarie);
		}

		/// <summary>
		/// Edition des DSNs
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Evenement.</param>
		private void _btImprimerDSN_Click(object sender, CommandEventArgs e)
		{
			_imprimerDSN(AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.RapportDSN);
		}

		/// <summary>
		/// Edition des états annuels du PAS
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Evenement.</param>
		private void _btImprimerEtatAnnuelPAS_Click(object sender, CommandEventArgs e)
		{
			_imprimerDSN(AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.EtatAnnuelPAS);
		}

        /// <summary>
		/// Edition des Versements
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Evenement.</param>
		private void _imprimerVersementsItem_Click(object sender, EventArgs e)
        {
            _imprimerDSN(AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.Versements);
        }

        /// <summary>
		/// Edition des Versements organismes
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Evenement.</param>
		private void _imprimerVersementsOrganismeItem_Click(object sender, EventArgs e)
        {
            _imprimerDSN(AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.VersementsOrganismes);
  }

        /// <summary>
		/// Edition des Versements
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Evenement.</param>
		private void _btImprimerVersements_Click(object sender, CommandEventArgs e)
		{
			_imprimerDSN(AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.Versements);
		}
        /// <summary>
        /// Edition des Versements organismes
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement.</param>
        /// <param name="e">Evenement.</param>
        private void _btImprimerVersementsOrganisme_Click(object sender, CommandEventArgs e)
        {
            _imprimerDSN(AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.VersementsOrganismes);
        }

        /// <summary>
        /// Edition du comparateur DSN
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement.</param>
        /// <param name="e">Evenement.</param>
        private void _btImprimerDSNComparateur_Click(object sender, CommandEventArgs e)
		{
			_imprimerDSN(AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.ControleMontantsDSN);
		}

        /// <summary>
		/// Edition des cotisations URSSAF
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Evenement.</param>
		private void _btImprimerDSNCotisationsURSSAF_Click(object sender, CommandEventArgs e)
		{
			_imprimerDSN(AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.CotisationsUrssafDSN);
		}

		/// <summary>
		/// Edition des analyses de montants.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Evenement.</param>
		private void _btImprimerDSNAnalyseMontant_Click(object sender, EventArgs e)
		{
			_imprimerDSN(AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.AnalyseMontants);
		}

		/// <summary>
		/// Edition du détail des montants URSSAF
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Evenement.</param>
		private void _btDetailMontantsUrssaf_Click(object sender, CommandEventArgs e)
		{
			_imprimerDSN(AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.DetailMontantsDUCS);
		}

		/// <summary>
		/// Edition des analyses de montants.
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'évènement.</param>
		/// <param name="e">Evenement.</param>
		private void _btAnalyseMontants_Click(object sender, CommandEventArgs e)
		{
			_imprimerDSN(AlteTra.Desktop.Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.AnalyseMontants);
		}
		#endregion
		#endregion

	}
}
#pragma warning restore 0108,0114, 0162
