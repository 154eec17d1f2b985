/*
 * Fills an unemployment-insurance attestation entity from payroll data and exposes codes for its
 * linked records. GenererAttestation reads the employee, the establishment of the employee's post
 * with its ASSEDIC settings, and the company's main establishment. It then writes employer,
 * employee, salary, bonus, final-settlement and signatory fields onto the entity wrapped by the
 * base class. Salary and bonus rows are created only when their collections are empty, so calling
 * it again reassigns the header fields without adding rows. The code properties turn a linked id
 * into its code, or return null when the id is unset. SetIdOrganismeRecouvrement copies an
 * affiliation number before it stores the new id.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using Valdera.Script;
using AlteTra.Model.Outils;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;

namespace AlteTra.Model.DeclarationASSEDIC
{
	/// <summary>
	/// Cette classe permet d'enrichir le metier de l'entité AttestationASSEDIC.
	/// </summary>
	public sealed class AttestationASSEDICHelperObject : PaieHelperObject
	{
		/// <summary>
		/// Cache for ModuleScript, filled on first successful lookup.
		/// </summary>
		private PlanPaie.IModuleScript _moduleScript;
		/// <summary>
		/// Constructeur.
		/// 
		/// </summary>
		public AttestationASSEDICHelperObject(IAttestationASSEDIC attestationASSEDIC) : 
				base(attestationASSEDIC)
		{}
		
		/// <summary>
		/// Returns the first module script whose type is Assedic, searching the plan's modules only
		/// while nothing is cached; if none matches, the field stays null and every later read
		/// searches again.
		/// </summary>
		public PlanPaie.IModuleScript ModuleScript {
			get {
				if (_moduleScript == null) {
					foreach (PlanPaie.IModuleScript module in AttestationASSEDIC.MainManager.PlanPaieManager.GetAllModuleScripts()) {
						if (module.TypeScript == PlanPaie.TypeScriptEnum.Assedic) {
							_moduleScript = module;
							break;
						}
					}
				}
				return _moduleScript;
			}
		}
		
		/// <summary>
		/// Pure pass-through: the PDF bytes are read and written only through the delegates the
		/// caller supplies, with no check or conversion here.
		/// </summary>
		public byte[] GetFichierPdf(PaieHelperObject.ByteArrayGetterDelegate getterDelegate)
		{
			return getterDelegate();
		}
		
		public void SetFichierPdf(PaieHelperObject.ByteArraySetterDelegate setterDelegate, byte[] valueToSet)
		{
			setterDelegate(valueToSet);
		}
		
		private decimal CalculeValeur(string script, ISalarie salarie)
		{
			return 0;
		}
		
		private bool CalculeBooleen(string script, ISalarie salarie)
		{
			return true;
		}
		
		private UbiDate CalculeDate(string script, ISalarie salarie)
		{
			return new UbiDate(2007, 12, 31);
		}
		
		public void GenererAttestation()
		{
			// Nothing is generated unless an employee is set on the attestation; with no employee
			// every field keeps its previous value.
			if (AttestationASSEDIC.CodeSalarie != null) {
				ISalarie salarie = AttestationASSEDIC.Salarie;
				// The employee's own establishment supplies phone, SIRET, APE code and the ASSEDIC
				// settings; when it is missing, etablissementAssedic stays null, which also skips
				// the signatory block further down.
				IEtablissement etablissementSalarie = AttestationASSEDIC.Salarie.SalariePoste.Etablissement;
				IEtablissementAssedic etablissementAssedic = null;
				if (etablissementSalarie != null) {
					etablissementAssedic = etablissementSalarie.EtablissementAssedic;
				}
				// Company name, legal form and address come from the company's main establishment
				// rather than the employee's; if the company, that establishment or its address is
				// absent, those fields are left as they were.
				ISociete societe = AttestationASSEDIC.MainManager.DossierManager.Societe;
				if (societe != null) {
					IEtablissement etablissementEmployeur = societe.EtablissementPrincipal;
					if (etablissementEmployeur != null) {
						// Informations portant sur l'employeur (art. 2 de la convention) :
						AttestationASSEDIC.EmplRaisonSociale = etablissementEmployeur.RaisonSociale;
						AttestationASSEDIC.EmplStatutJuridique = etablissementEmployeur.FormeJuridique;
						IAdresse adresseEmployeur = etablissementEmployeur.Adresse;
						if (adresseEmployeur != null) {
							AttestationASSEDIC.EmplAdresse = adresseEmployeur.NumeroVoie;
							AttestationASSEDIC.EmplAdresseComplement = adresseEmployeur.Complement;
							AttestationASSEDIC.EmplCodePostal = adresseEmployeur.CodePostal;
							AttestationASSEDIC.EmplBureauDistributeur = adresseEmployeur.BureauDistributeur;
						}
					}
				}
				if (etablissementSalarie != null) {
					AttestationASSEDIC.EmplTelephone = etablissementSalarie.Adresse.Telephone1;
					AttestationASSEDIC.EmplSIRET = etablissementSalarie.Siret;
					AttestationASSEDIC.EmplCodeAPE = etablissementSalarie.CodeAPE;
					if (etablissementAssedic != null) {
						AttestationASSEDIC.IdOrganismeRecouvrement = etablissementAssedic.IdOrganismeRecouvrement;
						AttestationASSEDIC.EmplNoAffiliationOrganismeRecouvrement = etablissementAssedic.NumeroAffiliationOrganisme;
						AttestationASSEDIC.EmplNoAffiliationURSSAF = etablissementAssedic.NumeroAffiliationURSSAF;
						AttestationASSEDIC.EmplNbSalaries3112 = etablissementAssedic.NbSalaries3112;
						AttestationASSEDIC.EmplAutoAssurance = etablissementAssedic.EmployeurAutoAssurance;
						AttestationASSEDIC.EmplConventionDeGestion = etablissementAssedic.ConventionDeGestion;
						AttestationASSEDIC.EmplNoConventionDeGestion = etablissementAssedic.NumeroConventionDeGestion;
						AttestationASSEDIC.EmplCodeAnalytique = etablissementAssedic.CodeAnalytique;
						AttestationASSEDIC.EmplAdhesionRegimesParticuliers = etablissementAssedic.AdhesionRegimesParticuliers;
						AttestationASSEDIC.EmplAdhesionTitreRevocable = etablissementAssedic.AdhesionTitreRevocable;
						AttestationASSEDIC.EmplDateAdhesion = etablissementAssedic.DateAdhesion;
						AttestationASSEDIC.EmplStatutSalarie = etablissementAssedic.StatutDuSalarie;
					}
				}
				// Informations portant sur le salarié (art. 3 de la convention) :
				AttestationASSEDIC.SalCivilite = salarie.Civilite;
				// Only Mme takes the birth name from NomNaissance; every other civility copies Nom
				// as the birth name.
				if (salarie.Civilite == CiviliteEnum.Mme) {
					AttestationASSEDIC.SalNomNaissance = salarie.NomNaissance;
				} else {
					AttestationASSEDIC.SalNomNaissance = salarie.Nom;
				}
				AttestationASSEDIC.SalNomUsage = salarie.NomUsage;
				AttestationASSEDIC.SalPrenom = salarie.Prenom;
				AttestationASSEDIC.SalAdresse = salarie.Adresse.NumeroVoie;
				AttestationASSEDIC.SalAdresseComplement = salarie.Adresse.Complement;
				AttestationASSEDIC.SalCodePostal = salarie.Adresse.CodePostal;
				AttestationASSEDIC.SalBureauDistributeur = salarie.Adresse.BureauDistributeur;
				AttestationASSEDIC.SalNumeroSS = salarie.NoSS;
				AttestationASSEDIC.SalDateNaissance = salarie.DateNaissance;
				AttestationASSEDIC.SalCadreOuAssimile = CalculeBooleen("=A_StatutCadre", salarie);
				AttestationASSEDIC.SalDebutContrat = salarie.SalariePoste.DateEntree;
				if (salarie.SalariePoste.Emploi != null) {
					AttestationASSEDIC.SalDernierEmploi = salarie.SalariePoste.Emploi;
				}
				if (etablissementSalarie != null && etablissementSalarie.Adresse != null) {
					AttestationASSEDIC.SalDernierLieuTravail = etablissementSalarie.Adresse.Ville;
				}
				// The department comes from the post's own work place when one is linked,
				// otherwise from the establishment's postal code; a linked work place without an
				// address leaves the field unchanged rather than falling back.
				if (salarie.SalariePoste.IdLieuTravail != null) {
					if (salarie.SalariePoste.LieuTravail != null && salarie.SalariePoste.LieuTravail.Adresse != null) {
						AttestationASSEDIC.SalDepartementLieuTravail = salarie.SalariePoste.LieuTravail.Adresse.CodePostal;
					}
				} else {
					if (etablissementSalarie != null && etablissementSalarie.Adresse != null) {
						AttestationASSEDIC.SalDepartementLieuTravail = etablissementSalarie.Adresse.CodePostal;
					}
				}
				// Keeps only the first two characters of the postal code, e.g. "75011" becomes
				// "75"; values of two characters or fewer, or null, are kept as is.
				if (AttestationASSEDIC.SalDepartementLieuTravail != null && AttestationASSEDIC.SalDepartementLieuTravail.Length > 2) {
					AttestationASSEDIC.SalDepartementLieuTravail = AttestationASSEDIC.SalDepartementLieuTravail.Remove(2);
				}
				AttestationASSEDIC.SalDateDernierJourTravaille = salarie.SalariePoste.DateSortie;
				// Twelve monthly rows numbered 1 to 12 are created only on an empty collection,
				// each tied to this attestation by InstanceId; existing rows are never recomputed.
				if (AttestationASSEDIC.Salaires.Count == 0) {
					for (int i = 1; i <= 12; i++) {
						IAttestationASSEDICSalaire salaire = AttestationASSEDIC.MainManager.DeclarationASSEDICManager.CreateAttestationASSEDICSalaire();
						salaire.Numero = i;
						salaire.IdAttestationASSEDIC = AttestationASSEDIC.InstanceId;
						// The month number is appended to each key, so for i = 3 the keys are
						// "A_DateDebutM3", "A_DateFinM3", "A_DatePaieM3" and, for amounts,
						// "=A_HTravM3" and so on.
						salaire.DateDebutPeriode = CalculeDate("A_DateDebutM" + i.ToString(), salarie);
						salaire.DateFinPeriode = CalculeDate("A_DateFinM" + i.ToString(), salarie);
						salaire.DatePaie = CalculeDate("A_DatePaieM" + i.ToString(), salarie);
						salaire.HeuresTravaillees = CalculeValeur("=A_HTravM" + i.ToString(), salarie);
						salaire.JoursNonPayes = CalculeValeur("=A_JrsNPayM" + i.ToString(), salarie);
						salaire.SalaireBrut = CalculeValeur("=A_SalMensbrutM" + i.ToString(), salarie);
						salaire.PrecompteAssedic = CalculeValeur("=A_PrecpteM" + i.ToString(), salarie);
						AttestationASSEDIC.Salaires.Add(salaire);
					}
				}
				// Five bonus rows numbered 1 to 5, built the same way as the salary rows and only
				// when no bonus exists yet.
				if (AttestationASSEDIC.Primes.Count == 0) {
					for (int i = 1; i <= 5; i++) {
						IAttestationASSEDICPrime prime = AttestationASSEDIC.MainManager.DeclarationASSEDICManager.CreateAttestationASSEDICPrime();
						prime.Numero = i;
						prime.IdAttestationASSEDIC = AttestationASSEDIC.InstanceId;
						prime.DateDebutPeriode = CalculeDate("A_DateDebutPrime" + i.ToString(), salarie);
						prime.DateFinPeriode = CalculeDate("A_DateFinPrime" + i.ToString(), salarie);
						prime.DatePaiement = CalculeDate("A_DatePaiePrime" + i.ToString(), salarie);
						// The bonus label is the label of the cumul whose key is "ASSEDICPRIME"
						// plus the row number, e.g. "ASSEDICPRIME2"; when no such cumul exists the
						// nature stays unset.
						PlanPaie.ICumul cumul = AttestationASSEDIC.MainManager.PlanPaieManager.GetCumulBySK("ASSEDICPRIME" + i.ToString());
						if (cumul != null) {
							prime.NaturePrimeIndemnite = cumul.Libelle;
						}
						prime.Montant = CalculeValeur("=A_AssedicPrime" + i.ToString(), salarie);
						AttestationASSEDIC.Primes.Add(prime);
					}
				}
				// Informations portant sur le solde de tout compte (art. 5. de la convention) :
				AttestationASSEDIC.SoldeDebutPeriode = salarie.SalariePoste.BulletinEnCours.DateDebut;
				// Settlement dates are read from the current payslip of the employee's post.
				AttestationASSEDIC.SoldeFinPeriode = salarie.SalariePoste.BulletinEnCours.DateFin;
				AttestationASSEDIC.SoldeDatePaie = salarie.SalariePoste.BulletinEnCours.DatePaiement;
				// Settlement amounts use keys without a month suffix, e.g. "=A_HTravM" against
				// "=A_HTravM1" for the first monthly row.
				AttestationASSEDIC.SoldeHeuresTravaillees = CalculeValeur("=A_HTravM", salarie);
				AttestationASSEDIC.SoldeSalaireMensuelBrut = CalculeValeur("=A_SalMensbrutM", salarie);
				AttestationASSEDIC.SoldePrecompteAssedic = CalculeValeur("=A_Precpte", salarie);
				AttestationASSEDIC.SoldeIndemniteCompensatricePreavis = CalculeValeur("=A_IndemCompPreavis", salarie);
				AttestationASSEDIC.SoldeIndemniteCompensatriceConges = CalculeValeur("=A_IndemCompCP", salarie);
				AttestationASSEDIC.SoldeTotalSommesLegales = CalculeValeur("=A_TotIndemRup", salarie);
				AttestationASSEDIC.SoldeMontantCorrespondantIndemnitesLegales = CalculeValeur("=A_TotIndem", salarie);
				AttestationASSEDIC.SoldeLegaleLicenciement = CalculeValeur("=A_IndemLegLic", salarie);
				AttestationASSEDIC.SoldeSpecialeLicenciement = CalculeValeur("=A_IndemSpecialeLic", salarie);
				AttestationASSEDIC.SoldeSpecifiqueLicenciement = CalculeValeur("=A_IndemSpecifLic", salarie);
				AttestationASSEDIC.SoldeIndemniteFinCDD = CalculeValeur("=A_IndemFinCDD", salarie);
				AttestationASSEDIC.SoldeIndemniteRuptureCNE = CalculeValeur("=A_IndemRupCNE", salarie);
				AttestationASSEDIC.SoldeIndemniteFinMission = CalculeValeur("=A_IndemFinMission", salarie);
				AttestationASSEDIC.SoldeIndemniteDepartRetraite = CalculeValeur("=A_IndemDepRet", salarie);
				AttestationASSEDIC.SoldeIndemniteDueSinistre = CalculeValeur("=A_IndemSinistre", salarie);
				AttestationASSEDIC.SoldeIndemniteDueJournalistes = CalculeValeur("=A_IndemJournaliste", salarie);
				AttestationASSEDIC.SoldeIndemniteLegaleClientele = CalculeValeur("=A_IndemClientele", salarie);
				AttestationASSEDIC.SoldeIndemnitePersonnelAviation = CalculeValeur("=A_IndemAviation", salarie);
				AttestationASSEDIC.SoldeIndemniteApprenti = CalculeValeur("=A_IndemApprenti", salarie);
				AttestationASSEDIC.SoldeAutresIndemnitesLegales = CalculeValeur("=A_AutresIndemLeg", salarie);
				AttestationASSEDIC.SoldeIndemnitesConventionnelles = CalculeValeur("=A_IndemConv", salarie);
				AttestationASSEDIC.SoldeIndemnitesTransactionnelles = CalculeValeur("=A_IndemTransac", salarie);
				// Informations portant sur l'employeur (art. 6 de la convention) :
				if (etablissementAssedic != null) {
					// Signatory and contact details come from the ASSEDIC settings of the
					// employee's establishment and are left unchanged when there are none.
					AttestationASSEDIC.AuthNom = etablissementAssedic.SignataireNom;
					AttestationASSEDIC.AuthPrenom = etablissementAssedic.SignatairePrenom;
					AttestationASSEDIC.AuthQualite = etablissementAssedic.SignataireQualite;
					AttestationASSEDIC.AuthFaitA = etablissementAssedic.FaitA;
					AttestationASSEDIC.AuthPersonneAJoindre = etablissementAssedic.PersonneAJoindre;
					AttestationASSEDIC.AuthTelephone = etablissementAssedic.TelephoneAJoindre;
				}
				// The reminder of the reason repeats the termination reason already on the
				// attestation, and the signing date is the moment of generation.
				AttestationASSEDIC.AuthRappelMotif = AttestationASSEDIC.SalMotifRuptureContrat;
				AttestationASSEDIC.AuthFaitLe = new UbiDate(System.DateTime.Now);
			}
		}
		
		/// <summary>
		/// Code of the linked employee, or null when IdSalarie is the empty Guid.
		/// </summary>
		public string CodeSalarie {
			get {
				if (AttestationASSEDIC.IdSalarie != Guid.Empty) {
					return AttestationASSEDIC.Salarie.Code;
				} else {
					return null;
				}
			}
		}

		public string EmplOrganismeRecouvrement {
			get {
				if (AttestationASSEDIC.IdOrganismeRecouvrement != null) {
					return AttestationASSEDIC.OrganismeRecouvrement.Code;
				} else {
					return null;
				}
			}
		}

		public string SalCodeARRCO {
			get {
				if (AttestationASSEDIC.IdARRCO != null) {
					return AttestationASSEDIC.ARRCO.Code;
				} else {
					return null;
				}
			}
		}

		public string SalCodeAGIRC {
			get {
				if (AttestationASSEDIC.IdAGIRC != null) {
					return AttestationASSEDIC.AGIRC.Code;
				} else {
					return null;
				}
			}
		}

		/// <summary>
		/// Unlike the properties above, the organisation is fetched by primary key; null is
		/// returned both when no id is set and when no organisation matches it.
		/// </summary>
		public string SalCodeAutresCaisses {
			get {
				if (AttestationASSEDIC.IdAutreCaisse != null) {
					IOrganisme organisme = AttestationASSEDIC.MainManager.DossierManager.GetOrganismeByPK(AttestationASSEDIC.IdAutreCaisse.Value);
					if (organisme != null) {
						return organisme.Code;
					} else {
						return null;
					}
				} else {
					return null;
				}
			}
		}

		public string SalCodeCaisseRegimeSpecialSS {
			get {
				if (AttestationASSEDIC.IdCaisseRegimeSpecialSS != null) {
					IOrganisme organisme = AttestationASSEDIC.MainManager.DossierManager.GetOrganismeByPK(AttestationASSEDIC.IdCaisseRegimeSpecialSS.Value);
					if (organisme != null) {
						return organisme.Code;
					} else {
						return null;
					}
				} else {
					return null;
				}
			}
		}

		public string SalMotifRuptureContrat {
			get {
				if (AttestationASSEDIC.IdMotifRuptureContrat != null) {
					return AttestationASSEDIC.MotifRuptureContrat.Code;
				} else {
					return null;
				}
			}
		}
		
		/// <summary>
		/// Pass-through read of the stored collection-agency id through the caller's delegate.
		/// </summary>
		public Guid? GetIdOrganismeRecouvrement(PaieHelperObject.NullableGuidGetterDelegate getterDelegate)
		{
			return getterDelegate();
		}
		
		public void SetIdOrganismeRecouvrement(PaieHelperObject.NullableGuidSetterDelegate setterDelegate, Guid? valueToSet)
		{
			// The comparison needs the old id, so it must run before setterDelegate stores the new
			// one; clearing the id or setting the same id leaves the affiliation number untouched.
			if (valueToSet != AttestationASSEDIC.IdOrganismeRecouvrement && valueToSet.HasValue) {
				// The affiliation number comes from the association between the employee's
				// establishment and the chosen organisation; without such an association the
				// previous number stays.
				IAssociationEtablissementOrganisme assoc = AttestationASSEDIC.Salarie.SalariePoste.Etablissement.GetAssociationEtablissementOrganismeByOrganisme(valueToSet.Value);
				if (assoc != null) {
					AttestationASSEDIC.EmplNoAffiliationOrganismeRecouvrement = assoc.NoAffiliation;
				}
			}
			setterDelegate(valueToSet);
		}
		
		/// <summary>
		/// Récupération de l'entité par son type non nullable.
		/// </summary>
		public IAttestationASSEDIC AttestationASSEDIC { get { return (IAttestationASSEDIC) Transactable; } }
	}
}
