/*
 * Builds the data behind the DADS-U check printouts. Each amount-check theme has a private builder
 * that creates a list helper through NewListe and gives it a title, a row source and a fixed set
 * of specification item numbers as columns. The public GetListCtlMtDadsu* pairs only choose
 * between one establishment and a cumulative list of establishments. GetListePaieRubrique walks
 * the selected items, and for each one the periods of the requested employees and establishments.
 * It turns every period into a CtrlMtPaieRubrique whose pay elements NewLigne fetches from the
 * DADS-U calculation. The two totals methods then summarise that list.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Velnefen.DeclarationDADSU.Edition
{
	/// <summary>
	/// Manager des éditions de contrôle de la DADS-U : fiche AED, listes de contrôle des montants
	/// déclarés (une colonne par rubrique, une ligne par salarié, bénéficiaire ou établissement) et
	/// contrôle des montants de paie des rubriques avec calcul DADS-U.
	/// </summary>
	[Serializable]
	public sealed class EditionManagerObject : PaieManagerObject, IEditionManager
	{
		#region Constructor

		/// <summary>
		/// Private: instances come only from the nested Factory's NewInstance.
		/// </summary>
		private EditionManagerObject(EditionManagerModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		#endregion

		/// <summary>
		/// Copied into each list helper when NewListe creates it, so setting it afterwards leaves
		/// lists already built unchanged.
		/// </summary>
		public bool ImprimerZeros { get; set; }

		public IFicheAEDControle GetFicheAED(DADSUPaieManager dadsuManager)
		{
			// A new check sheet is built on each call from the given manager; nothing is kept on
			// this object.
			return new FicheAEDControle(dadsuManager);
		}

		#region Helpers pour Contrôle Métier

		/// <summary>
		/// A group for one establishment lists its employees (or beneficiaries); a group for a list
		/// of establishments is the cumulative one, one row per establishment.
		/// </summary>
		private CtrlMtDadsuListHelper NewListe(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique, bool cumulEtablissement, string titre, CtrlMtDadsuListHelper.SourceType source)
		{
			// The object initializer sets every option before the helper is returned, so the theme
			// builders add their columns to a fully configured list; the source enum is stored as
			// its int value, which CtrlMtDadsuLigne exposes as TypeAncetre.
			return new CtrlMtDadsuListHelper(dadsuPaieManager, etablissements)
			{
				ImprimerZeros = ImprimerZeros,
				ImprimerNumerosRubrique = imprimerNumerosRubrique,
				CumulEtablissement = cumulEtablissement,
				Titre = titre,
				SourceAncetreType = (int)source
			};
		}

		/// <summary>
		/// Columns get the short label of their item in the specification; an item the declaration's
		/// specification does not have gives no cell, so the items of every version can be listed.
		/// </summary>
		private static void AddRubriques(CtrlMtDadsuListHelper liste, params string[] numeros)
		{
			// Columns are added in the order the numbers are given; this loop does not filter out
			// duplicates.
			foreach (string numero in numeros)
				liste.AddRubrique(numero);
		}

		private ICtrlMtDadsuListHelper BaseSecuriteSociale(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique, bool cumul)
		{
			CtrlMtDadsuListHelper liste = NewListe(etablissements, dadsuPaieManager, imprimerNumerosRubrique, cumul, "Bases Sécurité Sociale", CtrlMtDadsuListHelper.SourceType.Salarie);
			// The Pôle Emploi gross amount moved from S48.G10.00.019 to S48.G10.00.018 in the later specifications.
			AddRubriques(liste, "S40.G28.05.029.001", "S40.G28.05.030.001", "S40.G30.04.001", dadsuPaieManager.Dadsu.ListeRubriquesCahierTechnique.FindByNumero("S48.G10.00.018") != null ? "S48.G10.00.018" : "S48.G10.00.019");
			return liste;
		}

		private ICtrlMtDadsuListHelper BaseImpots(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique, bool cumul)
		{
			CtrlMtDadsuListHelper liste = NewListe(etablissements, dadsuPaieManager, imprimerNumerosRubrique, cumul, "Bases Impôts", CtrlMtDadsuListHelper.SourceType.Salarie);
			// Four tax-base columns taken from groups S40.G40.00 and S40.G40.05.
			AddRubriques(liste, "S40.G40.00.035.001", "S40.G40.00.063.001", "S40.G40.00.058.001", "S40.G40.05.037.001");
			return liste;
		}

		private ICtrlMtDadsuListHelper ExonerationURSSAF(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique, bool cumul)
		{
			CtrlMtDadsuListHelper liste = NewListe(etablissements, dadsuPaieManager, imprimerNumerosRubrique, cumul, "Exonérations/Réductions", CtrlMtDadsuListHelper.SourceType.Salarie);
			// The exemption and reduction columns are named through SxxConstantes instead of
			// literal numbers.
			AddRubriques(liste, SxxConstantes.Donnee_PeriodeActivite_S40_G30_10_001, SxxConstantes.Donnee_PeriodeActivite_S40_G30_11_001, SxxConstantes.Donnee_PeriodeActivite_S40_G30_12_001, SxxConstantes.Donnee_PeriodeActivite_S40_G30_20_001);
			return liste;
		}

		private ICtrlMtDadsuListHelper ReductionFillonCICE(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique, bool cumul)
		{
			CtrlMtDadsuListHelper liste = NewListe(etablissements, dadsuPaieManager, imprimerNumerosRubrique, cumul, "Fillon/CICE", CtrlMtDadsuListHelper.SourceType.Salarie);
			// The older specifications hold the reduction on the employee (S65), the later ones on the period (S40).
			AddRubriques(liste, "S65.G30.40.001", "S65.G30.40.002", "S65.G30.40.003", "S40.G30.40.001", "S40.G30.40.002", "S40.G30.40.003", "S40.G30.40.004", "S40.G30.40.005", "S40.G30.40.006");
			return liste;
		}

		private ICtrlMtDadsuListHelper ExonerationHSHC(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique, bool cumul)
		{
			CtrlMtDadsuListHelper liste = NewListe(etablissements, dadsuPaieManager, imprimerNumerosRubrique, cumul, "Exonération TEPA", CtrlMtDadsuListHelper.SourceType.Salarie);
			// Columns taken from groups S40.G30.35 and S40.G30.36.
			AddRubriques(liste, "S40.G30.35.004.001", "S40.G30.35.005.001", "S40.G30.36.003");
			return liste;
		}

		private ICtrlMtDadsuListHelper Heures(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique, bool cumul)
		{
			CtrlMtDadsuListHelper liste = NewListe(etablissements, dadsuPaieManager, imprimerNumerosRubrique, cumul, "Heures", CtrlMtDadsuListHelper.SourceType.Salarie);
			AddRubriques(liste, "S40.G15.00.022.001", "S40.G15.00.022.002", "S40.G15.00.003", "S40.G25.00.029");
			return liste;
		}

		private ICtrlMtDadsuListHelper RetraiteComplementaire(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique, bool cumul)
		{
			CtrlMtDadsuListHelper liste = NewListe(etablissements, dadsuPaieManager, imprimerNumerosRubrique, cumul, "Bases AGIRC-ARRCO", CtrlMtDadsuListHelper.SourceType.Salarie);
			AddRubriques(liste, SxxConstantes.Donnee_AGIRCARCCO_S44_G03_05_001, SxxConstantes.Donnee_AGIRCARCCO_S44_G03_05_002);
			return liste;
		}

		private ICtrlMtDadsuListHelper PrevoyanceMutuelle(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique, bool cumul)
		{
			CtrlMtDadsuListHelper liste = NewListe(etablissements, dadsuPaieManager, imprimerNumerosRubrique, cumul, "Bases prévoyance, mutuelle", CtrlMtDadsuListHelper.SourceType.Salarie);
			AddRubriques(liste, SxxConstantes.Donnee_Prevoyance_S45_G05_00_001, SxxConstantes.Donnee_Prevoyance_S45_G05_15_009_001);
			return liste;
		}

		private ICtrlMtDadsuListHelper Honoraire(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique, bool cumul)
		{
			// This is the only theme built with the Beneficiaire source type; every other theme
			// uses Salarie.
			CtrlMtDadsuListHelper liste = NewListe(etablissements, dadsuPaieManager, imprimerNumerosRubrique, cumul, "Honoraires", CtrlMtDadsuListHelper.SourceType.Beneficiaire);
			// Rémunérations, avantages en nature et indemnités du bénéficiaire (montants de S70.G10.15, .05 et .10), TVA sur droits d'auteur.
			AddRubriques(liste, "S70.G10.15.002", "S70.G10.05.002", "S70.G10.10.002", SxxConstantes.Rubrique_BeneficiaireHonoraires_MontantTVADroitsAuteurs);
			return liste;
		}

		private ICtrlMtDadsuListHelper BTP(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique, bool cumul)
		{
			CtrlMtDadsuListHelper liste = NewListe(etablissements, dadsuPaieManager, imprimerNumerosRubrique, cumul, "BTP", CtrlMtDadsuListHelper.SourceType.Salarie);
			AddRubriques(liste, SxxConstantes.Donnee_CIBTP_S56_G01_00_007, SxxConstantes.Donnee_CIBTP_S56_G01_00_008, SxxConstantes.Donnee_CIBTP_S56_G01_00_024_001, SxxConstantes.Donnee_CIBTP_S56_G01_00_025_001);
			return liste;
		}

		/// <summary>
		/// Each theme has a pair of overloads. The single-establishment overload wraps its argument
		/// in a one-element list with cumul false. The list overload sets cumul true and gives one
		/// row per establishment, even when the list holds only one establishment.
		/// </summary>
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuBaseSecuriteSociale(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => BaseSecuriteSociale(new List<FEtablissement> { etablissement }, dadsuPaieManager, imprimerNumerosRubrique, false);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuBaseSecuriteSociale(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => BaseSecuriteSociale(etablissements, dadsuPaieManager, imprimerNumerosRubrique, true);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuBaseImpots(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => BaseImpots(new List<FEtablissement> { etablissement }, dadsuPaieManager, imprimerNumerosRubrique, false);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuBaseImpots(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => BaseImpots(etablissements, dadsuPaieManager, imprimerNumerosRubrique, true);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuExonerationURSSAF(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => ExonerationURSSAF(new List<FEtablissement> { etablissement }, dadsuPaieManager, imprimerNumerosRubrique, false);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuExonerationURSSAF(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => ExonerationURSSAF(etablissements, dadsuPaieManager, imprimerNumerosRubrique, true);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuReductionFillonCICE(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => ReductionFillonCICE(new List<FEtablissement> { etablissement }, dadsuPaieManager, imprimerNumerosRubrique, false);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuReductionFillonCICE(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => ReductionFillonCICE(etablissements, dadsuPaieManager, imprimerNumerosRubrique, true);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuExonerationHSHC(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => ExonerationHSHC(new List<FEtablissement> { etablissement }, dadsuPaieManager, imprimerNumerosRubrique, false);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuExonerationHSHC(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => ExonerationHSHC(etablissements, dadsuPaieManager, imprimerNumerosRubrique, true);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuHeures(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => Heures(new List<FEtablissement> { etablissement }, dadsuPaieManager, imprimerNumerosRubrique, false);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuHeures(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => Heures(etablissements, dadsuPaieManager, imprimerNumerosRubrique, true);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuRetraiteComplementaire(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => RetraiteComplementaire(new List<FEtablissement> { etablissement }, dadsuPaieManager, imprimerNumerosRubrique, false);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuRetraiteComplementaire(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => RetraiteComplementaire(etablissements, dadsuPaieManager, imprimerNumerosRubrique, true);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuPrevoyanceMutuelle(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => PrevoyanceMutuelle(new List<FEtablissement> { etablissement }, dadsuPaieManager, imprimerNumerosRubrique, false);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuPrevoyanceMutuelle(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => PrevoyanceMutuelle(etablissements, dadsuPaieManager, imprimerNumerosRubrique, true);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuHonoraire(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => Honoraire(new List<FEtablissement> { etablissement }, dadsuPaieManager, imprimerNumerosRubrique, false);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuHonoraire(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => Honoraire(etablissements, dadsuPaieManager, imprimerNumerosRubrique, true);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuBTP(FEtablissement etablissement, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => BTP(new List<FEtablissement> { etablissement }, dadsuPaieManager, imprimerNumerosRubrique, false);
		public ICtrlMtDadsuListHelper GetListCtlMtDadsuBTP(List<FEtablissement> etablissements, DADSUPaieManager dadsuPaieManager, bool imprimerNumerosRubrique) => BTP(etablissements, dadsuPaieManager, imprimerNumerosRubrique, true);

		#endregion Helpers pour Contrôle Métier

		/// <summary>
		/// For each selected item, one line per period of each requested employee, then one line per
		/// period of each requested establishment. The pay items and constants of a line are those
		/// its DADS-U calculation reads over the line's period. The number title shows on the first
		/// line of each item. Returns null when the user stops the progress.
		/// </summary>
		public List<ICtrlMtPaieRubrique> GetListePaieRubrique(IPaieMainManager mainManager, DADSUPaieManager dadsuManager, List<SxxBase> listeRubriquesAvecCalculDADSU, List<FSalarie> salariesDemandes, List<FEtablissement> etablissementsDemandes, byte asyncProgress)
		{
			// One helper, built from this manager, serves every item and every employee of the
			// run.
			CtrlMtPaieListHelper helper = new CtrlMtPaieListHelper(dadsuManager, this);
			List<ICtrlMtPaieRubrique> liste = new List<ICtrlMtPaieRubrique>();
			// Counts items from 1, for the progress text and the percentage.
			int index = 0;
			foreach (SxxBase rubriqueCahier in listeRubriquesAvecCalculDADSU)
			{
				index++;
				// Progress is reported only when asyncProgress is 1; otherwise the progress call
				// is skipped. The percentage uses integer division: item 3 of 8 gives 300 / 8 =
				// 37. When the progress call reports a stop, null is returned and the lines built
				// so far are dropped.
				if (asyncProgress == 1 && PaieOutils.AffichageProgression.Progression_SetInfosAvancementAndStop(asyncProgress, "Rubrique " + rubriqueCahier.Numero + " (" + index + "/" + listeRubriquesAvecCalculDADSU.Count + ") ...", index * 100 / listeRubriquesAvecCalculDADSU.Count))
					return null;

				// Lines are gathered per item, so the emptiness check below sees one item's lines
				// at a time.
				List<ICtrlMtPaieRubrique> lignesRubrique = new List<ICtrlMtPaieRubrique>();
				foreach (FSalarie salarie in salariesDemandes)
				{
					List<CtrlMtPaieRubrique> periodes = new List<CtrlMtPaieRubrique>();
					foreach (RubriqueDonneePaie rubriqueDonneePaie in helper.GetSalarieRubriqueDonneePeriodes(rubriqueCahier.Numero, salarie))
						periodes.Add(NewLigne(mainManager, dadsuManager, salarie, null, rubriqueDonneePaie, lignesRubrique.Count + periodes.Count == 0));
					// Called with one employee's periods only, before they join the item's list.
					helper.SetCalculCumulSalariePeriode(periodes);
					lignesRubrique.AddRange(periodes);
				}
				foreach (FEtablissement etablissement in etablissementsDemandes)
				{
					foreach (RubriqueDonneePaie rubriqueDonneePaie in helper.GetEtablissementRubriqueDonneePeriodes(rubriqueCahier.Numero, etablissement))
						lignesRubrique.Add(NewLigne(mainManager, dadsuManager, null, etablissement, rubriqueDonneePaie, lignesRubrique.Count == 0));
				}
				// Applied to all the lines of one item, employees and establishments together,
				// once they are complete.
				helper.SetIsEmptyRubrique(lignesRubrique);
				liste.AddRange(lignesRubrique);
			}
			return liste;
		}

		/// <summary>
		/// An employee line takes the elements computed on the employee's job position; an
		/// establishment line the elements summed over the establishment's employees.
		/// </summary>
		private CtrlMtPaieRubrique NewLigne(IPaieMainManager mainManager, DADSUPaieManager dadsuManager, FSalarie salarie, FEtablissement etablissement, RubriqueDonneePaie rubriqueDonneePaie, bool afficheTitreNumeroRubrique)
		{
			// Empty lists are the default, so a line is still built when there is no calculation,
			// no job position or no establishment; it then has no elements.
			ListeElementsCalculDonnee rubriques = new ListeElementsCalculDonnee();
			ListeElementsCalculDonnee variables = new ListeElementsCalculDonnee();
			// The calculation is looked up by the line's DADS-U calculation code; when none is
			// found, neither branch runs.
			ICalculDonnee calcul = mainManager.DeclarationDADSUManager.GetCalculDADSUBySK(rubriqueDonneePaie.CodeCalculDADSU);
			// A non-null salarie selects the employee branch; establishment lines are built with
			// salarie null and take the other branch.
			if (calcul != null && salarie != null)
			{
				// A missing current employee or job position leaves both lists empty.
				ISalariePoste salariePoste = rubriqueDonneePaie.GetCurrentSalarie()?.SalariePoste;
				if (salariePoste != null)
				{
					// Pay items are requested with the line's period, unit group codes, current
					// contract, pay item code and filters; the constants below use only the period
					// and the unit group codes.
					rubriques = calcul.GetListeElementsCalculesRubriques(salariePoste, rubriqueDonneePaie.DebutPeriode, rubriqueDonneePaie.FinPeriode, rubriqueDonneePaie.GetCodesNatureUniteGroupe(), rubriqueDonneePaie.GetCurrentIDContrat(), rubriqueDonneePaie.CodeRubriquePaie, false, rubriqueDonneePaie.FiltresPourCalcul);
					variables = calcul.GetListeElementsCalculesVariables(salariePoste, rubriqueDonneePaie.DebutPeriode, rubriqueDonneePaie.FinPeriode, rubriqueDonneePaie.GetCodesNatureUniteGroupe());
				}
			}
			else if (calcul != null)
			{
				// Without a current establishment there is no lookup and the lists stay empty.
				Guid? idEtablissement = rubriqueDonneePaie.GetCurrentEtablissement()?.InstanceId;
				if (idEtablissement.HasValue)
				{
					// The establishment figures are fetched for this stored declaration,
					// establishment and period; the using block disposes the result once it has
					// been read.
					using (PaieOutils.AffichageProgression.ResultatAsync resultat = mainManager.DeclarationsManager.GetInfosCalculValeurEtablissement(calcul.InstanceId, dadsuManager.Dadsu.DADSUStockee.InstanceId, idEtablissement.Value, rubriqueDonneePaie.DebutPeriode, rubriqueDonneePaie.FinPeriode, rubriqueDonneePaie.GetCodesNatureUniteGroupe(), false, 0))
					{
						// The out arguments replace the default empty lists with the ones computed
						// for the establishment.
						PaieOutils.AffichageProgression.ResultatAsync.GetInfosCalculValeurEtablissement_GetResultat(resultat, out UbiErrorContainer errors, out decimal valeur, out rubriques, out variables);
					}
				}
			}
			// Every line receives both the employee and the establishment argument; as called from
			// GetListePaieRubrique, exactly one of them is non-null.
			return new CtrlMtPaieRubrique(this, salarie, etablissement, rubriqueDonneePaie, afficheTitreNumeroRubrique, rubriques, variables);
		}

		public List<ICtrlMtPaieRubriqueTotal> GetListPaieTotauxParCode(List<ICtrlMtPaieRubrique> list, List<SxxBase> listeRubriquesAvecCalculDADSUSelected, DADSUPaieManager dadsuManager)
		{
			// A fresh helper is built for each call, from the same manager and this object.
			return new CtrlMtPaieListHelper(dadsuManager, this).GetSyntheseTotauxParCode(list, listeRubriquesAvecCalculDADSUSelected);
		}

		public List<ICtrlMtPaieRubriqueTotal> GetListPaieTotauxParRubrique(List<ICtrlMtPaieRubrique> list, DADSUPaieManager dadsuManager)
		{
			return new CtrlMtPaieListHelper(dadsuManager, this).GetSyntheseTotauxParRubrique(list);
		}

		[Serializable]
		public sealed new class Factory : EditionManagerModel
		{
			public Factory(PaieModel model) : base(model, typeof(EditionManagerObject), "EditionManager", "EditionManager")
			{
			}

			/// <summary>
			/// The AED check sheet models are the static FACTORY instances of their classes.
			/// </summary>
			protected override void InitSubFactories()
			{
				// Each sheet model is the shared static instance, not a new one per edition
				// manager model.
				FicheAEDControleModel = FicheAEDControle.FACTORY;
				FicheAEDControlePrimeVerseeModel = FicheAEDControlePrimeVersee.FACTORY;
				FicheAEDControleSalairesPrecedentsModel = FicheAEDControleSalairesPrecedents.FACTORY;
				FicheAEDControleCaisseRetraiteComplModel = FicheAEDControleCaisseRetraiteCompl.FACTORY;
				FicheAEDControleIndemnitesVerseesModel = FicheAEDControleIndemnitesVersees.FACTORY;
				FicheAEDControlePreavisModel = FicheAEDControlePreavis.FACTORY;
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				// Passes itself as the model to the private constructor.
				return new EditionManagerObject(this, mainManager);
			}
		}
	}
}
