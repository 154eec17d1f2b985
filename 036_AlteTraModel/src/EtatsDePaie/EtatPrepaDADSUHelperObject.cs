/*
 * Builds the data of a DADS-U preparatory report for each establishment of the company.
 * InitialiseEdition handles the principal establishment first and then every other one. For each,
 * _AjouteEtablissement fills a header from the establishment, with the principal establishment as
 * declarant. InitialiseEditionUnEtablissement then adds its AT-rate lines, plus one admin line,
 * one amount-1 line and one amount-2 line per employee, with amounts produced by configured DADS-U
 * scripts. A single totalisation object, attached to the principal's header, is shared by every
 * header and sums amounts across all establishments.
 */
using System.Collections.Generic;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Script;
using Valdera.Kernel.Collections;
using System;

namespace AlteTra.Model.EtatsDePaie
{
	public sealed class EtatPrepaDADSUHelperObject : PaieHelperObject
	{
		public EtatPrepaDADSUHelperObject(IEtatPrepaDADSU etatPrepaDADSU)
			: base(etatPrepaDADSU)
		{

		}

		private IEtatPrepaDADSUEntete _AjouteEtablissement(IEtablissement etab,
			IEtablissement etabPrincipal)
		{
			IEtatPrepaDADSUEntete nvEtatPrepaDadsuEntete = PaieDtos.EtatsDePaie.NewEtatPrepaDADSUEntete(this,
				MainManager);
			// This context is built before the period is set on the header, so it takes the
			// report period directly.
			// InitialiseEditionUnEtablissement assigns the real report period afterwards.
			DADSUEvaluationContext evaluationContext =
				new DADSUEvaluationContext(etab, EtatPrepaDADSU.DebutPeriode,
					EtatPrepaDADSU.FinPeriode);
			nvEtatPrepaDadsuEntete.InstanceId = etab.InstanceId;
			nvEtatPrepaDadsuEntete.CodeEtablissement = etab.Code;
			nvEtatPrepaDadsuEntete.NomEtablissement = etab.RaisonSociale;
			nvEtatPrepaDadsuEntete.CodeAPE = etab.CodeAPE;
			nvEtatPrepaDadsuEntete.Adresse1 = etab.Adresse.NumeroVoie;
			nvEtatPrepaDadsuEntete.Adresse2 = etab.Adresse.Complement;
			nvEtatPrepaDadsuEntete.CodePostal = etab.Adresse.CodePostal;
			nvEtatPrepaDadsuEntete.Siret = etab.Siret;
			nvEtatPrepaDadsuEntete.Ville = etab.Adresse.Ville;
			// The lists must exist before InitialiseEditionUnEtablissement, which adds to them
			// without creating them.
			nvEtatPrepaDadsuEntete.ListeDonneeSalarieAdmin = new List<IEtatPrepaDADSULigneInfoAdmin>();
			nvEtatPrepaDadsuEntete.ListeDonneeSalarieMontant1 = new List<IEtatPrepaDADSULigneInfoMontant1>();
			nvEtatPrepaDadsuEntete.ListeDonneeSalarieMontant2 = new List<IEtatPrepaDADSULigneInfoMontant2>();
			nvEtatPrepaDadsuEntete.ListeTauxAT = new List<IEtatPrepaDADSULigneTAT>();
			nvEtatPrepaDadsuEntete.Activite = etab.Activite;
			// The fields above describe the establishment itself; the declarant fields below
			// always come from etabPrincipal.
			nvEtatPrepaDadsuEntete.Adresse1Declarant = etabPrincipal.Adresse.NumeroVoie;
			nvEtatPrepaDadsuEntete.Adresse2Declarant = etabPrincipal.Adresse.Complement;
			nvEtatPrepaDadsuEntete.CodePostalDeclarant = etabPrincipal.Adresse.CodePostal;
			nvEtatPrepaDadsuEntete.VilleDeclarant = etabPrincipal.Adresse.Ville;
			nvEtatPrepaDadsuEntete.SiretDeclarant = etabPrincipal.Siret;

			// Only the first contact is used, with its civility, first name and last name joined
			// by spaces.
			if (etab.EtablissementContacts != null)
			{
				nvEtatPrepaDadsuEntete.PersonneAContacter = etab.EtablissementContacts.FirstElement.Civilite + " " +
															etab.EtablissementContacts.FirstElement.Prenom + " " +
															etab.EtablissementContacts.FirstElement.Nom;
			}
			// The tax-applicability script's boolean result is stored as the text Oui or Non.
			if (_evalueValeurBooleenne(CstDonnees.Instance.ScriptDadsu.AssujettissementTaxeSalaire, evaluationContext))
			{
				nvEtatPrepaDadsuEntete.ApplicationTaxeSalaire = "Oui";
			}
			else
			{
				nvEtatPrepaDadsuEntete.ApplicationTaxeSalaire = "Non";
			}

			// Starts at zero; InitialiseEditionUnEtablissement adds each employee's
			// MontantTATMajore1, MontantTATMajore2 and MontantTotalImposable to it.
			nvEtatPrepaDadsuEntete.MontantTaxeDue = 0;
			// Total des salariés présents au 31/12
			nvEtatPrepaDadsuEntete.NombreSalaries = _effectifDernierJourAnnee();
			return nvEtatPrepaDadsuEntete;
		}

		public void InitialiseEdition(List<IEtatPrepaDADSUEntete> listEtatPrepaDadsuEntete)
		{
			// The principal establishment is its own declarant and is processed first, so its
			// header owns the shared totalisation and, if kept, comes first in the list.
			IEtatPrepaDADSUEntete etatPrepaDadsuEntete = _AjouteEtablissement(MainManager.DossierManager.Societe.EtablissementPrincipal,
				MainManager.DossierManager.Societe.EtablissementPrincipal);
			IEtatPrepaDADSUTotalisation totalisation = PaieDtos.EtatsDePaie.NewEtatPrepaDADSUTotalisation(this,
				MainManager);
			etatPrepaDadsuEntete.Totalisation = totalisation;
			// The declarant fields of the totalisation are copied from the principal's header.
			// SiretDeclarant takes that header's Siret, which for the principal equals its
			// declarant Siret.
			totalisation.NomEtablissementDeclarant = etatPrepaDadsuEntete.NomEtablissement;
			totalisation.Adresse1Declarant = etatPrepaDadsuEntete.Adresse1Declarant;
			totalisation.Adresse2Declarant = etatPrepaDadsuEntete.Adresse2Declarant;
			totalisation.CodePostalDeclarant = etatPrepaDadsuEntete.CodePostalDeclarant;
			totalisation.SiretDeclarant = etatPrepaDadsuEntete.Siret;

			// A header is appended only when the per-establishment pass returns true.
			if (InitialiseEditionUnEtablissement(etatPrepaDadsuEntete, totalisation))
			{
				listEtatPrepaDadsuEntete.Add(etatPrepaDadsuEntete);
			}
			Guid instanceIdEtablissementPrincipal =
				MainManager.DossierManager.Societe.EtablissementPrincipal.InstanceId;
			UbiList<IEtablissement> listeEtablissement = MainManager.DossierManager.GetAllEtablissements();
			foreach (IEtablissement etab in listeEtablissement)
			{
				// The principal is skipped by id because it was already handled; every other
				// establishment adds into the same totalisation.
				if (etab.InstanceId.CompareTo(instanceIdEtablissementPrincipal) != 0)
				{
					etatPrepaDadsuEntete = _AjouteEtablissement(etab, MainManager.DossierManager.Societe.EtablissementPrincipal);
					if (InitialiseEditionUnEtablissement(etatPrepaDadsuEntete, totalisation))
					{
						listEtatPrepaDadsuEntete.Add(etatPrepaDadsuEntete);
					}
				}
			}
		}

		/// <summary>
		/// Counts employees who have an entry date and at least one payslip ending in the same year
		/// and month as the report's end. The count covers every employee from GetAllSalaries,
		/// whatever their establishment. For example, with the report ending in month 12, an
		/// employee with payslips ending in months 11 and 12 of that year counts once.
		/// </summary>
		private int _effectifDernierJourAnnee()
		{
			int annee;
			int nbSalariePresent = 0;
			foreach (Salaries.ISalarie salarie in EtatPrepaDADSU.MainManager.SalariesManager.GetAllSalaries())
			{
				if (salarie.SalariePoste.DateEntree != null)
				{
					foreach (Bulletins.IBulletin bul in salarie.SalariePoste.Bulletins)
					{
						annee = bul.DateFin.Year;
						if (annee.CompareTo(EtatPrepaDADSU.FinPeriode.Year) == 0)
						{
							if (bul.DateFin.Month.CompareTo(EtatPrepaDADSU.FinPeriode.Month) == 0)
							{
								nbSalariePresent += 1;
								// Leaving the loop at the first matching payslip makes each
								// employee count at most once.
								break;
							}
						}
					}
				}
			}
			return nbSalariePresent;
		}

		/// <summary>
		/// The stored script is prefixed with = and then evaluated as a DADS-U script against the
		/// given context.
		/// </summary>
		private bool _evalueValeurBooleenne(string script, PaieEvaluationContext evaluationContext)
		{
			return ScriptEngineHelper.EvalueScriptAsBoolean("=" + script, false,
				ScriptEngineHelper.TypeScriptEnum.Dadsu, null, evaluationContext, "");
		}

		/// <summary>
		/// Decimal counterpart of _evalueValeurBooleenne, with the same = prefix.
		/// </summary>
		private decimal _calculeValeur(string script, PaieEvaluationContext evaluationContext)
		{
			return ScriptEngineHelper.EvalueScriptAsDecimal("=" + script,
				ScriptEngineHelper.TypeScriptEnum.Dadsu, null, evaluationContext);
		}

		/// <summary>
		/// Adds an AT amount to the first header line whose risk number matches codeRisque. Only a
		/// match at position 0 or 1 also feeds the totalisation's first or second AT total, and a
		/// later match updates just the line. With no match nothing changes and false is returned.
		/// </summary>
		private bool _updateCumulTauxATEtablissement(IEtatPrepaDADSUEntete etatPrepaDadsuEntete,
			IEtatPrepaDADSUTotalisation totalisation, string codeRisque, decimal mtTauxAT)
		{
			int indexListeTAT = -1;
			for (int i = 0; i < etatPrepaDadsuEntete.ListeTauxAT.Count; i++)
			{
				if (codeRisque.CompareTo(etatPrepaDadsuEntete.ListeTauxAT[i].NoRisque) == 0)
				{
					indexListeTAT = i;
					break;
				}
			}

			if (indexListeTAT > -1)
			{
				etatPrepaDadsuEntete.ListeTauxAT[indexListeTAT].SalaireEnTotalite += mtTauxAT;
				if (indexListeTAT == 0)
				{
					totalisation.MontantTauxAT1Total += mtTauxAT;
				}
				if (indexListeTAT == 1)
				{
					totalisation.MontantTauxAT2Total += mtTauxAT;
				}
				return true;
			}

			return false;
		}

		private bool InitialiseEditionUnEtablissement(IEtatPrepaDADSUEntete etatPrepaDadsuEntete, IEtatPrepaDADSUTotalisation totalisation)
		{
			// The establishment is looked up again by the code copied into the header.
			IEtablissement etab = EtatPrepaDADSU.MainManager.DossierManager.GetEtablissementBySK(etatPrepaDadsuEntete.CodeEtablissement);
			etatPrepaDadsuEntete.DebutPeriode = EtatPrepaDADSU.DebutPeriode;
			etatPrepaDadsuEntete.FinPeriode = EtatPrepaDADSU.FinPeriode;
			IEtatPrepaDADSULigneTAT etatPrepaDadsuLigneTat;
			// Adds one AT line per rate configured on the establishment, each starting at zero
			// salary; _updateCumulTauxATEtablissement later fills these lines.
			if (etab.TauxAT != null && etab.TauxAT.Count > 0)
			{
				foreach (IEtablissementTauxAT tauxAT in etab.TauxAT)
				{
					etatPrepaDadsuLigneTat = PaieDtos.EtatsDePaie.NewEtatPrepaDADSULigneTAT(this,
						EtatPrepaDADSU.MainManager);
					etatPrepaDadsuLigneTat.NoRisque = tauxAT.CodeRisque;
					etatPrepaDadsuLigneTat.SalaireEnTotalite = 0;
					etatPrepaDadsuLigneTat.TauxAccidentTravail = tauxAT.TauxAT;
					etatPrepaDadsuEntete.ListeTauxAT.Add(etatPrepaDadsuLigneTat);
				}
			}
			IEtatPrepaDADSULigneInfoAdmin etatPrepaDadsuLigneInfoAdmin;
			DADSUEvaluationContext evaluationContext;
			IEtatPrepaDADSULigneInfoMontant1 etatPrepaDadsuLigneInfoMontant1;
			IEtatPrepaDADSULigneInfoMontant2 etatPrepaDadsuLigneInfoMontant2;
			// Employees come from the manager's selection for this report, for the report period
			// and the header's establishment code.
			foreach (Salaries.ISalarie salarie in MainManager.SalariesManager.GetListeSalaries(TraitementsEnum.EtatPreparatoireDADSU,
				EtatPrepaDADSU.DebutPeriode, EtatPrepaDADSU.FinPeriode, etatPrepaDadsuEntete.CodeEtablissement))
			{
				etatPrepaDadsuLigneInfoAdmin = PaieDtos.EtatsDePaie.NewEtatPrepaDADSULigneInfoAdmin(this,
					MainManager);
				// Each employee gets a context over the report period, so every script below is
				// evaluated for that employee.
				evaluationContext = new DADSUEvaluationContext(salarie,
					EtatPrepaDADSU.DebutPeriode, EtatPrepaDADSU.FinPeriode);
				etatPrepaDadsuLigneInfoAdmin.Adresse = salarie.Adresse.NumeroVoie + " " + salarie.Adresse.CodePostal + " " + salarie.Adresse.Ville;
				etatPrepaDadsuLigneInfoAdmin.Nom = salarie.Nom;
				etatPrepaDadsuLigneInfoAdmin.Prenom = salarie.Prenom;
				etatPrepaDadsuLigneInfoAdmin.Matricule = salarie.Code;
				etatPrepaDadsuLigneInfoAdmin.NoSecurite = salarie.NoSS;
				etatPrepaDadsuLigneInfoAdmin.NumeroTauxAT = salarie.SalariePoste.EtablissementTauxAT.SectionAT;
				etatPrepaDadsuLigneInfoAdmin.DebutPeriode = EtatPrepaDADSU.DebutPeriode;
				// The employee's period is clipped to their presence: a later entry date replaces
				// the report start and an earlier exit date replaces the report end. For example,
				// entry in month 3 of a report covering the whole year makes the line start at
				// that entry date.
				if (salarie.SalariePoste.DateEntree != null && salarie.SalariePoste.DateEntree.CompareTo(EtatPrepaDADSU.DebutPeriode) > 0)
				{
					etatPrepaDadsuLigneInfoAdmin.DebutPeriode = salarie.SalariePoste.DateEntree;
				}
				etatPrepaDadsuLigneInfoAdmin.FinPeriode = EtatPrepaDADSU.FinPeriode;
				if (salarie.SalariePoste.DateSortie != null && salarie.SalariePoste.DateSortie.CompareTo(EtatPrepaDADSU.FinPeriode) < 0)
				{
					etatPrepaDadsuLigneInfoAdmin.FinPeriode = salarie.SalariePoste.DateSortie;
				}
				etatPrepaDadsuLigneInfoAdmin.NbHeuresTravaillees = _calculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUHeuresTravaillees, evaluationContext);

				etatPrepaDadsuEntete.ListeDonneeSalarieAdmin.Add(etatPrepaDadsuLigneInfoAdmin);

				etatPrepaDadsuLigneInfoMontant1 = PaieDtos.EtatsDePaie.NewEtatPrepaDADSULigneInfoMontant1(this,
					MainManager);
				etatPrepaDadsuLigneInfoMontant1.NomSalarie = salarie.Nom;
				etatPrepaDadsuLigneInfoMontant1.PrenomSalarie = salarie.Prenom;
				etatPrepaDadsuLigneInfoMontant1.MontantCSG = _calculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUCSG, evaluationContext);
				etatPrepaDadsuLigneInfoMontant1.MontantTotalite = _calculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUTotalite, evaluationContext);
				etatPrepaDadsuLigneInfoMontant1.MontantPlafond = _calculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUPlafond, evaluationContext);
				etatPrepaDadsuLigneInfoMontant1.MontantBaseBrutFiscal =
					_calculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUBaseBruteFiscale, evaluationContext);
				etatPrepaDadsuLigneInfoMontant1.MontantRemunerationNette =
					_calculeValeur(CstDonnees.Instance.ScriptDadsu.DadsURemunerationNette, evaluationContext);
				etatPrepaDadsuLigneInfoMontant1.MontantAvantagesEnNature =
					_calculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUAvantagesNature, evaluationContext);
				etatPrepaDadsuLigneInfoMontant1.MontantFraisProfessionnels =
					_calculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUFraisProfessionnels, evaluationContext);

				etatPrepaDadsuEntete.ListeDonneeSalarieMontant1.Add(etatPrepaDadsuLigneInfoMontant1);

				etatPrepaDadsuLigneInfoMontant2 = PaieDtos.EtatsDePaie.NewEtatPrepaDADSULigneInfoMontant2(this,
					MainManager);
				etatPrepaDadsuLigneInfoMontant2.NomSalarie = salarie.Nom;
				etatPrepaDadsuLigneInfoMontant2.PrenomSalarie = salarie.Prenom;
				etatPrepaDadsuLigneInfoMontant2.MontantExo1 = _calculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUExo1, evaluationContext);
				etatPrepaDadsuLigneInfoMontant2.MontantExo2 = _calculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUExo2, evaluationContext);
				etatPrepaDadsuLigneInfoMontant2.MontantTauxAT = _calculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUAT, evaluationContext);
				// The AT amount is credited to the header line matching the risk code of the
				// employee's AT rate.
				_updateCumulTauxATEtablissement(etatPrepaDadsuEntete, totalisation,
					salarie.SalariePoste.EtablissementTauxAT.CodeRisque, etatPrepaDadsuLigneInfoMontant2.MontantTauxAT);
				etatPrepaDadsuLigneInfoMontant2.MontantTATMajore1 = _calculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUTSS1Taux, evaluationContext);
				etatPrepaDadsuLigneInfoMontant2.MontantTATMajore2 = _calculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUTSS2Taux, evaluationContext);
				etatPrepaDadsuLigneInfoMontant2.MontantTotalImposable = _calculeValeur(CstDonnees.Instance.ScriptDadsu.DadsUTSSTotal, evaluationContext);

				// Every amount is also added to the shared totalisation, so once all
				// establishments are processed it holds company-wide sums.
				totalisation.MontantExo1Total += etatPrepaDadsuLigneInfoMontant2.MontantExo1;
				totalisation.MontantExo2Total += etatPrepaDadsuLigneInfoMontant2.MontantExo2;
				totalisation.MontantTauxMajore1Total += etatPrepaDadsuLigneInfoMontant2.MontantTATMajore1;
				totalisation.MontantTauxMajore2Total += etatPrepaDadsuLigneInfoMontant2.MontantTATMajore2;
				totalisation.MontantTotalImposableTotal += etatPrepaDadsuLigneInfoMontant2.MontantTotalImposable;

				etatPrepaDadsuEntete.ListeDonneeSalarieMontant2.Add(etatPrepaDadsuLigneInfoMontant2);
				totalisation.MontantAvantagesEnNatureTotal += etatPrepaDadsuLigneInfoMontant1.MontantAvantagesEnNature;
				totalisation.MontantBaseBrutFiscaleTotal += etatPrepaDadsuLigneInfoMontant1.MontantBaseBrutFiscal;
				totalisation.MontantCSGTotal += etatPrepaDadsuLigneInfoMontant1.MontantCSG;
				totalisation.MontantExoCasPartTotal += etatPrepaDadsuLigneInfoMontant1.MontantExoCasParticulier;
				totalisation.MontantFraisProfessionnelsTotal += etatPrepaDadsuLigneInfoMontant1.MontantFraisProfessionnels;
				totalisation.MontantPlafondTotal += etatPrepaDadsuLigneInfoMontant1.MontantPlafond;
				totalisation.MontantRemunerationNetteTotal += etatPrepaDadsuLigneInfoMontant1.MontantRemunerationNette;
				totalisation.MontantTotaliteTotal += etatPrepaDadsuLigneInfoMontant1.MontantTotalite;
				totalisation.NbHeuresTravailleesTotal += etatPrepaDadsuLigneInfoAdmin.NbHeuresTravaillees;
				// The header's tax due is the sum, over its employees, of the two increased-rate
				// amounts and the total taxable amount.
				etatPrepaDadsuEntete.MontantTaxeDue += etatPrepaDadsuLigneInfoMontant2.MontantTATMajore1 +
													   etatPrepaDadsuLigneInfoMontant2.MontantTATMajore2 +
													   etatPrepaDadsuLigneInfoMontant2.MontantTotalImposable;
			}
			return true;
		}

		/// <summary>
		/// Reads the wrapped object as the report passed to the constructor; its start and end
		/// dates drive every pass above.
		/// </summary>
		public IEtatPrepaDADSU EtatPrepaDADSU
		{
			get { return (IEtatPrepaDADSU)Transactable; }
		}
	}
}
