/*
 * Builds the data of a DADS-U preparation report: InitialiseEdition appends to the caller's list
 * one header per establishment, first the principal establishment and then every other one.
 * AjouteEtablissement creates each header with the establishment's identity, the principal
 * establishment's declarant details and empty lists. InitialiseEditionUnEtablissement then fills
 * it with one admin line and two amount lines per employee and per period of presence, with
 * amounts computed by configured scripts. A single totalisation object, created once, receives
 * sums from all establishments. Every query and evaluation context reads the period held in
 * DebutPeriode and FinPeriode.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Dossier;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Model.Script;


namespace AlteTra.Velnefen.EtatsDePaie
{
	/// <summary>
	/// Représentation de l'objet métier EtatPrepaDADSU.
	/// </summary>
	[Serializable]
	public sealed class EtatPrepaDADSUObject : PaieObject, IEtatPrepaDADSU
	{
		#region CONSTRUCTION 
		
		/// <summary>
		/// Constructeur de la classe EtatPrepaDADSUObject
		/// </summary>
		/// <param name="model">Modèle de EtatPrepaDADSUObject</param>
		/// <param name="mainManager">Manager de domaine auquel cet objet appartient</param>
		private EtatPrepaDADSUObject(EtatPrepaDADSUModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			// Runs after the base constructor, so the hook works on an object already bound to its
			// model and manager.
			ConstructorUserCode();
		}

		/// <summary>
		/// Contexte de construction de la classe <see cref="EtatPrepaDADSUObject" />.
		/// Permet de personnaliser la construction de cette classe dans la méthode <see cref="ConstructorUserCode" />.
		/// </summary>
		[Serializable]
		public sealed class Factory : EtatPrepaDADSUModel
		{
			#region CONSTRUCTEUR

			/// <summary>
			/// Création de Factory
			/// </summary>
			/// <param name="model">Modèle de la classe EtatPrepaDADSUObject</param>
			internal Factory(PaieModel model) : base(model, typeof(EtatPrepaDADSUObject), "IEtatPrepaDADSU") 
			{
				// The context is built with this factory as its model, which is what
				// FactoryContext.Model casts back to EtatPrepaDADSUModel.
				Context = new FactoryContext(this);
			}

			/// <summary>
			/// Création d'une nouvelle instance de la classe EtatPrepaDADSUObject
			/// </summary>
			/// <param name="mainManager">Manager de domaine auquel cet objet est associé.</param> 
			/// <returns>Une nouvelle instance de la classe EtatPrepaDADSUObject</returns>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				// Each call gives a fresh object tied to this factory, which the private Model
				// property later recovers through GetFactory.
				return new EtatPrepaDADSUObject(this, mainManager);
			}

            /// <summary>
            /// Création de contexte
            /// </summary>
            public new sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(EtatPrepaDADSUModel model): base(model)
                {
                    // Hook runs once the base context is set up; it is empty here.
                    FactoryContextConstructorUserCode();
                }

                /// <summary>
                /// Modèle de la classe EtatPrepaDADSUObject.
                /// </summary>
#pragma warning disable 0109
                public new EtatPrepaDADSUModel Model { get { return (EtatPrepaDADSUModel)base.Model; } }
#pragma warning restore 0109

                private void FactoryContextConstructorUserCode()
                {
                }
            }
			#endregion CONSTRUCTEUR
        }
		#endregion CONSTRUCTION

		#region RAW PROPERTIES

		/// <summary>
		/// Spécifie le début de la période.
		/// </summary>
		public UbiDate DebutPeriode
		{
			// Values are stored through the model's property descriptor rather than a field, so
			// reads and writes go through the base object's date accessors.
			get { return DatePropertyValue(Model.DebutPeriodeProperty); }
			set { SetDatePropertyValue(Model.DebutPeriodeProperty, value); }
		}

		/// <summary>
		/// Spécifie le fin de la période.
		/// </summary>
		public UbiDate FinPeriode
		{
			get { return DatePropertyValue(Model.FinPeriodeProperty); }
			set { SetDatePropertyValue(Model.FinPeriodeProperty, value); }
		}
		
		/// <summary>
		/// Spécifie le contenu du fichier.
		/// </summary>
		public Byte[] FichierPdf
		{
			// The PDF content is held as a byte property of the model, like the dates.
			get { return BytesPropertyValue(Model.FichierPdfProperty); }
			set { SetBytesPropertyValue(Model.FichierPdfProperty, value); }
		}
		#endregion RAW PROPERTIES

		#region ENTITY GETTERS


		/// <summary>
		/// Le modèle de cet object de type EtatPrepaDADSUObject.
		/// </summary>
		private EtatPrepaDADSUModel Model { get { return (EtatPrepaDADSUModel)GetFactory(); } }
		/// <summary>
		/// Le contexte de construction de cet object de type EtatPrepaDADSUObject
		/// </summary>		
		private EtatPrepaDADSUObject.Factory.FactoryContext FactoryContext { get { return (EtatPrepaDADSUObject.Factory.FactoryContext)GetFactory().Context; } }
		#endregion ENTITY GETTERS

		#region BUSINESS METHODS
			
		/// <summary>
		/// Initialisation de l'édition
		/// </summary>
		/// <param name="listEtatPrepaDadsuEntete">Objets versés en base</param>
		public void InitialiseEdition(List<IEtatPrepaDADSUEntete> listEtatPrepaDadsuEntete)
		{
			// All the work is in InitialiseEditionImplementation, which only appends to the given
			// list and never clears it.
			InitialiseEditionImplementation(listEtatPrepaDadsuEntete);
		}
		#endregion BUSINESS METHODS

		/// <summary>
		/// Point d'entrée pour les contributeurs de l'organisme. Ces derniers peuvent surcharger cette méthode dans la partie.
		/// </summary>
		private void ConstructorUserCode()
		{
		}

		/// <summary>
		/// Splits each period on the exit and re-entry dates found in the post history, dropping
		/// the gaps between a leaving and a return; every input period yields at least one output
		/// period. Example: a period from 1 January to 31 December, with a history exit on 31 March
		/// and an entry on 1 June, gives 1 January to 31 March, then 1 June to an end that is the
		/// post's current exit date if it falls inside the period, otherwise 31 December.
		/// </summary>
		private List<Periode> GetPeriodesSansPeriodeAbsence(ISalariePoste salariePoste, List<Periode> periodesAvecAbsences)
		{
			List<Periode> periodesSansAbsences = new List<Periode>();
			foreach (Periode prd in periodesAvecAbsences)
			{
				UbiDate dateDebutPrd = prd.DebutPeriode;
				UbiDate dateFinPrd = prd.FinPeriode;
				UbiDate dateDebutSansPrd = dateDebutPrd;
				UbiDate dateFinSansPrd = null;
				// Entries are walked by end of validity, so an exit is paired with the next entry
				// that follows it in that order.
				foreach (ISalariePosteHistorique sphist in salariePoste.SalariePosteHistoriques.SortedBy("DateFinValidite"))
				{
					if (sphist.NomPropriete == CstSalariePoste.DateSortie)
					{
						UbiDate dateSortieHist = (UbiDate)sphist.ValeurStockee;
						// Only the first exit inside the open stretch is kept until a matching
						// entry closes it; exits found while one is pending are ignored.
						if (dateFinSansPrd == null && dateSortieHist != null && dateSortieHist.IsBetween(dateDebutSansPrd, dateFinPrd))
						{
							dateFinSansPrd = dateSortieHist;
						}
					}
					// An entry only counts once an exit is pending and if it falls between that
					// exit and the period end. It closes the stretch and restarts the next one at
					// the entry date.
					if (dateFinSansPrd != null && sphist.NomPropriete == CstSalariePoste.DateEntree)
					{
						UbiDate dateEntreeHist = (UbiDate)sphist.ValeurStockee;
						if (dateEntreeHist != null && dateEntreeHist.IsBetween(dateFinSansPrd, dateFinPrd))
						{
							periodesSansAbsences.Add(new Periode(dateDebutSansPrd, dateFinSansPrd));
							dateDebutSansPrd = dateEntreeHist;
							dateFinSansPrd = null;
						}
					}
				}
				// With no pending exit, the last stretch ends at the post's current exit date when
				// that date lies inside the period, otherwise at the period end.
				if (dateFinSansPrd == null)
				{
					if (salariePoste.DateSortie != null && salariePoste.DateSortie.IsBetween(dateDebutPrd, dateFinPrd))
					{
						dateFinSansPrd = salariePoste.DateSortie;
					}
					else
					{
						dateFinSansPrd = dateFinPrd;
					}
				}
				else
				{
					// A pending exit plus a current entry date inside the period means a return:
					// the stretch up to the exit is stored and a new one runs from that entry to
					// the period end. Otherwise the stretch ends at the pending exit.
					if (salariePoste.DateEntree.IsBetween(dateDebutPrd, dateFinPrd))
					{
						periodesSansAbsences.Add(new Periode(dateDebutSansPrd, dateFinSansPrd));
						dateDebutSansPrd = salariePoste.DateEntree;
						dateFinSansPrd = dateFinPrd;
					}
				}
				periodesSansAbsences.Add(new Periode(dateDebutSansPrd, dateFinSansPrd));
			}
			return periodesSansAbsences;
		}

		/// <summary>
		/// Counts employees across the whole company, not one establishment. Each counted
		/// employee's post has an entry date and at least one payslip ending in the same year and
		/// month as FinPeriode; the break makes each employee count once.
		/// </summary>
		private int EffectifDernierJourAnnee()
		{
			int effectifDernierJourAnnee = 0;

			foreach (ISalarie salarie in MainManager.SalariesManager.GetAllSalaries())
			{
				if (salarie.SalariePoste.DateEntree != null)
				{
					foreach (IBulletin bulletin in salarie.SalariePoste.Bulletins)
					{
						if (bulletin.DateFin.Year.CompareTo(FinPeriode.Year) == 0)
						{
							if (bulletin.DateFin.Month.CompareTo(FinPeriode.Month) == 0)
							{
								effectifDernierJourAnnee++;
								break;
							}
						}
					}
				}
			}

			return effectifDernierJourAnnee;
		}

		private bool EvalueValeurBooleenne(string script, PaieEvaluationContext evaluationContext)
		{
			// The script text is prefixed with "=" before evaluation, as in CalculeValeur, and
			// uses the cached evaluation mode.
			return ScriptEngineHelper.EvalueScriptAsBoolean("=" + script, false, ScriptEngineHelper.TypeScriptEnum.avecCache, null, evaluationContext, "");
		}

		private decimal CalculeValeur(string script, PaieEvaluationContext evaluationContext)
		{
			return ScriptEngineHelper.EvalueScriptAsDecimal("=" + script, ScriptEngineHelper.TypeScriptEnum.avecCache, null, evaluationContext);
		}

		/// <summary>
		/// Finds the first rate line of the header with the given risk code and adds the amount to
		/// its total salary. Only the first two lines feed the totalisation's AT1 and AT2 totals:
		/// with lines for codes A, B and C, code C adds to its own line alone. Returns false with
		/// no change when no line matches; the caller ignores the result.
		/// </summary>
		private bool UpdateCumulTauxATEtablissement(IEtatPrepaDADSUEntete etatPrepaDadsuEntete, IEtatPrepaDADSUTotalisation totalisation, string codeRisque, decimal mtTauxAT)
		{
			int indexTauxATSalarie = -1;
			for (int i = 0; i < etatPrepaDadsuEntete.ListeTauxAT.Count; i++)
			{
				if (codeRisque.CompareTo(etatPrepaDadsuEntete.ListeTauxAT[i].NoRisque) == 0)
				{
					indexTauxATSalarie = i;
					break;
				}
			}

			if (indexTauxATSalarie > -1)
			{
				etatPrepaDadsuEntete.ListeTauxAT[indexTauxATSalarie].SalaireEnTotalite += mtTauxAT;
				if (indexTauxATSalarie == 0)
				{
					totalisation.MontantTauxAT1Total += mtTauxAT;
				}
				if (indexTauxATSalarie == 1)
				{
					totalisation.MontantTauxAT2Total += mtTauxAT;
				}
				return true;
			}

			return false;
		}

		private bool InitialiseEditionUnEtablissement(IEtatPrepaDADSUEntete etatPrepaDadsuEntete, IEtatPrepaDADSUTotalisation totalisation)
		{
			// The establishment is found by the code that AjouteEtablissement copied into the
			// header.
			IEtablissement etab = MainManager.DossierManager.GetEtablissementBySK(etatPrepaDadsuEntete.CodeEtablissement);

			// The header's dates are set only here, after AjouteEtablissement has already built
			// its evaluation context from the requested period.
			etatPrepaDadsuEntete.DebutPeriode = DebutPeriode;
			etatPrepaDadsuEntete.FinPeriode = FinPeriode;


			// One rate line per establishment risk rate, starting at zero, must exist before the
			// employee loop, since UpdateCumulTauxATEtablissement only adds to lines already
			// present.
			if (etab.TauxAT != null && etab.TauxAT.Count > 0)
			{
				foreach (IEtablissementTauxAT tauxAT in etab.TauxAT)
				{
					IEtatPrepaDADSULigneTAT ligneDADSUTauxAT = PaieDtos.EtatsDePaie.NewEtatPrepaDADSULigneTAT(this, MainManager);

					ligneDADSUTauxAT.NoRisque = tauxAT.CodeRisque;
					ligneDADSUTauxAT.SalaireEnTotalite = decimal.Zero;
					ligneDADSUTauxAT.TauxAccidentTravail = tauxAT.TauxAT;
					etatPrepaDadsuEntete.ListeTauxAT.Add(ligneDADSUTauxAT);
				}
			}

			// Employees are those selected for the current payroll computing in the period and
			// this establishment; each is then split into its periods of presence there.
			List<ISalarie> lst = MainManager.SalariesManager.GetListeSalaries(TraitementsEnum.CalculPaieCourant, DebutPeriode, FinPeriode, etatPrepaDadsuEntete.CodeEtablissement);
			foreach (ISalarie salarie in lst)
			{
				List<Periode> listPeriodes = salarie.SalariePoste.GetPeriodesDansEtablissement(etab, DebutPeriode, FinPeriode, null);
				List<Periode> listPeriodesSansAbsences = GetPeriodesSansPeriodeAbsence(salarie.SalariePoste, listPeriodes);

				foreach (Periode prd in listPeriodesSansAbsences)
				{
					UbiDate dateDebutPrd = prd.DebutPeriode;
					UbiDate dateFinPrd = prd.FinPeriode;

					IEtatPrepaDADSULigneInfoAdmin ligneDADSUInfoAdmin = PaieDtos.EtatsDePaie.NewEtatPrepaDADSULigneInfoAdmin(this, MainManager);
					// Each period gets its own evaluation context bound to the employee and that
					// period's dates, so every script below yields the figure for that stretch
					// only.
					DADSUEvaluationContext dadsuCtx = new DADSUEvaluationContext(salarie, dateDebutPrd, dateFinPrd, false);
					// Address text is street number, postal code and city separated by single
					// spaces.
					ligneDADSUInfoAdmin.Adresse = salarie.Adresse.NumeroVoie + " " + salarie.Adresse.CodePostal + " " + salarie.Adresse.Ville;
					ligneDADSUInfoAdmin.Nom = salarie.Nom;
					ligneDADSUInfoAdmin.Prenom = salarie.Prenom;
					ligneDADSUInfoAdmin.Matricule = salarie.Code;
					ligneDADSUInfoAdmin.NoSecurite = salarie.NoSS;
					ligneDADSUInfoAdmin.NumeroTauxAT = salarie.SalariePoste.EtablissementTauxAT.SectionAT;
					ligneDADSUInfoAdmin.DebutPeriode = dateDebutPrd;
					ligneDADSUInfoAdmin.FinPeriode = dateFinPrd;
					ligneDADSUInfoAdmin.NbHeuresTravaillees = CalculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUHeuresTravaillees, dadsuCtx);

					etatPrepaDadsuEntete.ListeDonneeSalarieAdmin.Add(ligneDADSUInfoAdmin);

					IEtatPrepaDADSULigneInfoMontant1 ligneDADSUInfoMontant1 = PaieDtos.EtatsDePaie.NewEtatPrepaDADSULigneInfoMontant1(this, MainManager);

					ligneDADSUInfoMontant1.NomSalarie = salarie.Nom;
					ligneDADSUInfoMontant1.PrenomSalarie = salarie.Prenom;
					// These setters pass each value through the property's domain conversion, and
					// the totals further down read the stored values back, so they sum the
					// converted amounts.
					ligneDADSUInfoMontant1.MontantCSG = CalculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUCSG, dadsuCtx);
					ligneDADSUInfoMontant1.MontantTotalite = CalculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUTotalite, dadsuCtx);
					ligneDADSUInfoMontant1.MontantPlafond = CalculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUPlafond, dadsuCtx);
					ligneDADSUInfoMontant1.MontantBaseBrutFiscal = CalculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUBaseBruteFiscale, dadsuCtx);
					ligneDADSUInfoMontant1.MontantRemunerationNette = CalculeValeur(CstDonnees.Instance.ScriptDadsu.DadsURemunerationNette, dadsuCtx);
					ligneDADSUInfoMontant1.MontantAvantagesEnNature = CalculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUAvantagesNature, dadsuCtx);
					ligneDADSUInfoMontant1.MontantFraisProfessionnels = CalculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUFraisProfessionnels, dadsuCtx);

					etatPrepaDadsuEntete.ListeDonneeSalarieMontant1.Add(ligneDADSUInfoMontant1);

					IEtatPrepaDADSULigneInfoMontant2 ligneDADSUInfoMontant2 = PaieDtos.EtatsDePaie.NewEtatPrepaDADSULigneInfoMontant2(this, MainManager);

					ligneDADSUInfoMontant2.NomSalarie = salarie.Nom;
					ligneDADSUInfoMontant2.PrenomSalarie = salarie.Prenom;
					ligneDADSUInfoMontant2.MontantExo1 = CalculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUExo1, dadsuCtx);
					ligneDADSUInfoMontant2.MontantExo2 = CalculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUExo2, dadsuCtx);
					ligneDADSUInfoMontant2.MontantTauxAT = CalculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUAT, dadsuCtx);
					// Must follow the computation of MontantTauxAT, whose value it adds to the
					// matching risk rate line.
					UpdateCumulTauxATEtablissement(etatPrepaDadsuEntete, totalisation, salarie.SalariePoste.EtablissementTauxAT.CodeRisque, ligneDADSUInfoMontant2.MontantTauxAT);
					ligneDADSUInfoMontant2.MontantTATMajore1 = CalculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUTSS1Taux, dadsuCtx);
					ligneDADSUInfoMontant2.MontantTATMajore2 = CalculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUTSS2Taux, dadsuCtx);
					ligneDADSUInfoMontant2.MontantTotalImposable = CalculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUTSSTotal, dadsuCtx);

					// The totalisation is shared by all establishments in
					// InitialiseEditionImplementation, so these sums run over the whole company.
					totalisation.MontantExo1Total += ligneDADSUInfoMontant2.MontantExo1;
					totalisation.MontantExo2Total += ligneDADSUInfoMontant2.MontantExo2;
					totalisation.MontantTauxMajore1Total += ligneDADSUInfoMontant2.MontantTATMajore1;
					totalisation.MontantTauxMajore2Total += ligneDADSUInfoMontant2.MontantTATMajore2;
					totalisation.MontantTotalImposableTotal += ligneDADSUInfoMontant2.MontantTotalImposable;

					etatPrepaDadsuEntete.ListeDonneeSalarieMontant2.Add(ligneDADSUInfoMontant2);

					totalisation.MontantAvantagesEnNatureTotal += ligneDADSUInfoMontant1.MontantAvantagesEnNature;
					totalisation.MontantBaseBrutFiscaleTotal += ligneDADSUInfoMontant1.MontantBaseBrutFiscal;
					totalisation.MontantCSGTotal += ligneDADSUInfoMontant1.MontantCSG;
					totalisation.MontantExoCasPartTotal += ligneDADSUInfoMontant1.MontantExoCasParticulier;
					totalisation.MontantFraisProfessionnelsTotal += ligneDADSUInfoMontant1.MontantFraisProfessionnels;
					totalisation.MontantPlafondTotal += ligneDADSUInfoMontant1.MontantPlafond;
					totalisation.MontantRemunerationNetteTotal += ligneDADSUInfoMontant1.MontantRemunerationNette;
					totalisation.MontantTotaliteTotal += ligneDADSUInfoMontant1.MontantTotalite;
					totalisation.NbHeuresTravailleesTotal += ligneDADSUInfoAdmin.NbHeuresTravaillees;

					// Tax due accumulates, per period line, the two raised-rate amounts plus the
					// taxable total, starting from the zero set in AjouteEtablissement.
					etatPrepaDadsuEntete.MontantTaxeDue = etatPrepaDadsuEntete.MontantTaxeDue + ligneDADSUInfoMontant2.MontantTATMajore1 + ligneDADSUInfoMontant2.MontantTATMajore2 + ligneDADSUInfoMontant2.MontantTotalImposable;
				}
			}

			// Every path returns true, so each header reaches the caller's list.
			return true;
		}


		/// <summary>
		/// Builds a header whose identity fields come from etab and whose declarant fields come
		/// from etabPrincipal; the principal establishment is passed in both roles.
		/// </summary>
		private IEtatPrepaDADSUEntete AjouteEtablissement(IEtablissement etab, IEtablissement etabPrincipal)
		{
			IEtatPrepaDADSUEntete etatPrepaDadsuEntete = PaieDtos.EtatsDePaie.NewEtatPrepaDADSUEntete(this, MainManager);			
			// The context is built from the requested period. The header's dates only
			// receive the period once InitialiseEditionUnEtablissement runs.
			DADSUEvaluationContext dadsuCtx = new DADSUEvaluationContext(etab, DebutPeriode, FinPeriode);

			etatPrepaDadsuEntete.InstanceId = etab.InstanceId;
			etatPrepaDadsuEntete.CodeEtablissement = etab.Code;
			etatPrepaDadsuEntete.NomEtablissement = etab.RaisonSociale;
			etatPrepaDadsuEntete.CodeAPE = etab.CodeAPE;
			etatPrepaDadsuEntete.Adresse1 = etab.Adresse.NumeroVoie;
			etatPrepaDadsuEntete.Adresse2 = etab.Adresse.Complement;
			etatPrepaDadsuEntete.CodePostal = etab.Adresse.CodePostal;
			etatPrepaDadsuEntete.Siret = etab.Siret;
			etatPrepaDadsuEntete.Ville = etab.Adresse.Ville;
			
			// The four lists start empty here because InitialiseEditionUnEtablissement only adds
			// to them.
			etatPrepaDadsuEntete.ListeDonneeSalarieAdmin = new List<IEtatPrepaDADSULigneInfoAdmin>();
			etatPrepaDadsuEntete.ListeDonneeSalarieMontant1 = new List<IEtatPrepaDADSULigneInfoMontant1>();
			etatPrepaDadsuEntete.ListeDonneeSalarieMontant2 = new List<IEtatPrepaDADSULigneInfoMontant2>();
			etatPrepaDadsuEntete.ListeTauxAT = new List<IEtatPrepaDADSULigneTAT>();
			
			etatPrepaDadsuEntete.Activite = etab.Activite;
			etatPrepaDadsuEntete.Adresse1Declarant = etabPrincipal.Adresse.NumeroVoie;
			etatPrepaDadsuEntete.Adresse2Declarant = etabPrincipal.Adresse.Complement;
			etatPrepaDadsuEntete.CodePostalDeclarant = etabPrincipal.Adresse.CodePostal;
			etatPrepaDadsuEntete.VilleDeclarant = etabPrincipal.Adresse.Ville;		
			etatPrepaDadsuEntete.SiretDeclarant = etabPrincipal.Siret;
			
			// Contact text is the civility, first name and last name of the first contact,
			// separated by spaces; without a contact the field is not assigned here.
			if (etab.EtablissementContacts != null && etab.EtablissementContacts.FirstElement != null) 
			{
				etatPrepaDadsuEntete.PersonneAContacter = string.Format("{0} {1} {2}", etab.EtablissementContacts.FirstElement.Civilite, etab.EtablissementContacts.FirstElement.Prenom, etab.EtablissementContacts.FirstElement.Nom);
			}

			// The boolean script is evaluated for the establishment over the requested period and
			// stored as "Oui" or "Non".
			etatPrepaDadsuEntete.ApplicationTaxeSalaire = EvalueValeurBooleenne(CstDonnees.Instance.ScriptDadsu.AssujettissementTaxeSalaire, dadsuCtx) ? "Oui" : "Non";
			etatPrepaDadsuEntete.MontantTaxeDue = 0;
			// The headcount does not depend on etab, so every header gets the same value.
			etatPrepaDadsuEntete.NombreSalaries = EffectifDernierJourAnnee();

			return etatPrepaDadsuEntete;
		}

		private void InitialiseEditionImplementation(List<IEtatPrepaDADSUEntete> listEtatPrepaDadsuEntete)
		{
			// The principal establishment is handled first, and here the totalisation is attached
			// to its header only.
			IEtatPrepaDADSUEntete etatPrepaDadsuEntete = AjouteEtablissement(MainManager.DossierManager.Societe.EtablissementPrincipal, MainManager.DossierManager.Societe.EtablissementPrincipal);

			IEtatPrepaDADSUTotalisation totalisation = PaieDtos.EtatsDePaie.NewEtatPrepaDADSUTotalisation(this, MainManager);
			etatPrepaDadsuEntete.Totalisation = totalisation;

			totalisation.NomEtablissementDeclarant = etatPrepaDadsuEntete.NomEtablissement;
			totalisation.Adresse1Declarant = etatPrepaDadsuEntete.Adresse1Declarant;
			totalisation.Adresse2Declarant = etatPrepaDadsuEntete.Adresse2Declarant;
			totalisation.CodePostalDeclarant = etatPrepaDadsuEntete.CodePostalDeclarant;
			// Header Siret equals the declarant Siret here, since the principal header was built
			// with the principal establishment in both roles.
			totalisation.SiretDeclarant = etatPrepaDadsuEntete.Siret;
			
			if (InitialiseEditionUnEtablissement(etatPrepaDadsuEntete, totalisation))
			{
				listEtatPrepaDadsuEntete.Add(etatPrepaDadsuEntete);				
			}

			// Other establishments are recognised by an InstanceId that differs from the
			// principal's. Each gets a new header but shares the same totalisation, which keeps
			// accumulating.
			Guid guidEtablissementPrincipal = MainManager.DossierManager.Societe.EtablissementPrincipal.InstanceId;
			foreach (IEtablissement etablissement in MainManager.DossierManager.GetAllEtablissements())
			{
				if (etablissement.InstanceId.CompareTo(guidEtablissementPrincipal) != 0)
				{
					etatPrepaDadsuEntete = AjouteEtablissement(etablissement, MainManager.DossierManager.Societe.EtablissementPrincipal);

					if (InitialiseEditionUnEtablissement(etatPrepaDadsuEntete, totalisation))
					{
						listEtatPrepaDadsuEntete.Add(etatPrepaDadsuEntete);
					}
				}
			}
		}
		}
}
