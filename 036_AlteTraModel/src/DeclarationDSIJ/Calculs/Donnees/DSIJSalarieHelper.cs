/*
 * Moves the employee part of a DSIJ declaration in both directions between the
 * Package_ContexteSalarie_Plus model, the declaration's stored records and the payroll objects.
 * The DSIJSalarieHelper constructor resolves the employee, the post, the employer, the attachment
 * establishment and that establishment's stored occupational doctor. It then builds one sub-helper
 * per section, and all of them share the same DSIJPaieManager, declaration and parameters. Load
 * fills the model field by field through the base Load_As* methods, each given a payroll getter
 * (or null) and a declaration getter, and then calls each sub-helper's Load. Save first creates
 * any missing stored record, then pushes each field through getter and setter pairs, and then
 * saves the sub-helpers. DSIJMedecinTravailHelper does the same for the doctor, writes only for AT
 * forms, and keeps values on an establishment-level record when one exists and on the declaration
 * otherwise.
 */
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees
{
	using System;
	using System.Collections;
	using AlteTra.Model.Dossier;
	using AlteTra.Model.Declarations;
	using AlteTra.Model.Salaries;
	using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
	using Valdera.Kernel.DateTime;
	using static AlteTra.Model.Declarations.DeclarationsHelper;

	/// <summary>
	/// Coordinates the employee section. The constructor gathers the payroll and declaration
	/// objects once, and Load and Save handle the fields held directly before handing over to the
	/// sub-helpers in a fixed sequence.
	/// </summary>
	[Serializable]
	internal class DSIJSalarieHelper : DSIJHelper
	{
		#region Members

		/// <summary>
		/// The declaration's own employee record, taken from DSIJStockee.DSIJSalarie. Every _DSIJ
		/// accessor reads and writes it without a null check.
		/// </summary>
		private IDSIJSalarie _dsijSalarie = null;
		private Package_ContexteSalarie_Plus _contexteSalarie = null;
		/// <summary>
		/// Parameters derived for this context by DSIJPaieHelper.GetParametresClasseDSIJ from the
		/// caller's Hashtable.
		/// </summary>
		private Hashtable _contexteSalarieParametres = null;

		/// <summary>
		/// Payroll employee and its post. The post supplies the attachment establishment, the
		/// establishment AT rate and the hire date.
		/// </summary>
		private ISalarie _salarie = null;
		private ISalariePoste _salariePoste = null;

		/// <summary>
		/// Per-employee DSIJ record found by the employee's InstanceId. It may be null until Save
		/// creates it.
		/// </summary>
		private ISalarieDSIJ _salarieDSIJ = null;
		private DSIJSalariePersonneHelper _salariePersonneHelper = null;
		private DSIJSalarieAdresseHelper _salarieAdresseHelper = null;
		/// <summary>
		/// Payroll address of the employee, read once in the constructor and handed to the address
		/// helper.
		/// </summary>
		private AlteTra.Model.Outils.IAdresse _salarieAdresse = null;
		private DSIJEmployeurHelper _employeurHelper = null;
		/// <summary>
		/// The employer comes from the declaration manager, while the attachment establishment
		/// comes from the employee's post.
		/// </summary>
		private IEtablissement _employeur = null;
		private DSIJEtablissementAttacheHelper _etablissementAttacheHelper = null;
		private IEtablissement _etablissementAttache = null;
		private DSIJArretTravailHelper _arretTravailHelper = null;
		private DSIJRevenuHelper _revenuHelper = null;
		private DSIJJustificatifDroitsHelper _justificatifDroitsHelper = null;

		private DSIJMedecinTravailHelper _medecinTravailHelper = null;
		/// <summary>
		/// Stored occupational doctor record of the attachment establishment, or null when any link
		/// of the lookup chain is missing.
		/// </summary>
		private IMedecinTravailDSIJ _medecinTravailDSIJ = null;

		#endregion

		/// <summary>
		/// Exposes the employer resolved in the constructor. RefreshEmployeur reloads the employer
		/// helper's model fields but does not resolve this reference again.
		/// </summary>
		public IEtablissement Employeur
		{
			get { return _employeur; }
		}

		#region Objets des Traitments

		/// <summary>
		/// Constructeur
		/// </summary>
		public DSIJSalarieHelper(DSIJPaieManager dsijPaieManager,
			IDSIJ dsijStockee,
			Package_ContexteSalarie_Plus contexteSalarie,
			ISalarie salarie,
			Hashtable parametres, ListeBulletins listeBulletins)
			: base(dsijPaieManager, dsijStockee, parametres)
		{
			//
			// Stocke les différents objets.
			//
			this._contexteSalarie = contexteSalarie;
			// The sub-helpers built below still receive the raw parametres, not this derived
			// table.
			this._contexteSalarieParametres = DSIJPaieHelper.GetParametresClasseDSIJ(parametres, this._contexteSalarie);
			this._dsijSalarie = this.DSIJStockee.DSIJSalarie;
			this._salarie = salarie;
			this._salarieAdresse = _salarie.Adresse;
			this._salariePoste = this._salarie.SalariePoste;
			// Null when no record exists yet for this employee. _getAttributProf_Paie tolerates
			// that case, and Save creates the record.
			this._salarieDSIJ = DSIJStockee.MainManager.DeclarationDSIJManager.GetSalarieDSIJBySK(this._salarie.InstanceId);

			//
			// Récupère l'employeur.
			//
			this._employeur = DSIJStockee.MainManager.DeclarationDSIJManager.GetEmployeurPourSalarieDSIJ(_salarie);

			//
			// Récupère l'établissement d'attache.
			//
			this._etablissementAttache = this._salariePoste.Etablissement;

			//
			// Recherche l'objet stocké qui correspond le médecin du travail.
			//
			this._medecinTravailDSIJ = null;
			// Declared outside the chain so the doctor helper can attach a new doctor record to
			// this establishment on Save. It stays null when the lookup fails at any step, for
			// example an establishment without EtablissementDeclarations.
			IEtablissementDSIJ etablissementDSIJ = null;
			if (this._etablissementAttache != null)
			{
				IEtablissementDeclarations etablissementDeclarations = this._etablissementAttache.EtablissementDeclarations;
				if (etablissementDeclarations != null)
				{
					etablissementDSIJ = DSIJStockee.MainManager.DeclarationDSIJManager.GetEtablissementDSIJBySK(etablissementDeclarations.InstanceId);
					if (etablissementDSIJ != null)
					{
						this._medecinTravailDSIJ = etablissementDSIJ.MedecinTravailDSIJ;
					}
				}
			}

			//
			// Initialise les helpers.
			//
			this._salariePersonneHelper = new DSIJSalariePersonneHelper(
				this.DSIJPaieManager, this.DSIJStockee, _contexteSalarie.Pphysique, salarie, parametres);
			this._salarieAdresseHelper = new DSIJSalarieAdresseHelper(
				this.DSIJPaieManager, this.DSIJStockee, _contexteSalarie.Pphysique.Adresse, this._salarieAdresse, parametres);
			this._employeurHelper = new DSIJEmployeurHelper(
				this.DSIJPaieManager, this.DSIJStockee, _contexteSalarie.Employeur, this._employeur, parametres);
			this._etablissementAttacheHelper = new DSIJEtablissementAttacheHelper(
				this.DSIJPaieManager, this.DSIJStockee, _contexteSalarie.EtablissementAttache, this._etablissementAttache, this._salariePoste.EtablissementTauxAT, parametres);
			// The work-stoppage helper receives the payroll employee, not a stored record.
			this._arretTravailHelper = new DSIJArretTravailHelper(
				this.DSIJPaieManager, this.DSIJStockee, _contexteSalarie.ArretDeTravail, this._salarie, parametres);
			// The rights and revenue helpers receive the whole context and the payslip list rather
			// than a single sub-package.
			this._justificatifDroitsHelper = new DSIJJustificatifDroitsHelper(
				this.DSIJPaieManager, this.DSIJStockee, this._contexteSalarie, this._salarie, parametres, listeBulletins);
			this._revenuHelper = new DSIJRevenuHelper(
				this.DSIJPaieManager, this.DSIJStockee, this._contexteSalarie, this._salarie, parametres, listeBulletins);
			// Gets both the stored doctor record and the establishment record, either of which may
			// be null at this point.
			this._medecinTravailHelper = new DSIJMedecinTravailHelper(
				this.DSIJPaieManager, this.DSIJStockee, _contexteSalarie.MedecinDuTravail, _medecinTravailDSIJ, etablissementDSIJ, parametres);
		}

		#endregion

		#region Identite

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_SALARIE_CODE.
		/// </summary>
		private Object _getIdentite_DSIJ()
		{
			return this._dsijSalarie.Code;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_SALARIE_CODE.
		/// </summary>
		private void _setIdentite_DSIJ(Object valeur)
		{
			// A non-string value makes this cast throw InvalidCastException. Null passes through
			// and clears the code.
			this._dsijSalarie.Code = (String)valeur;
		}
		/// <summary>
		/// Récupère la valeur à charger du champ PAI_PERSONNE_CODE.
		/// </summary>
		private Object _getIdentite_Paie()
		{
			// The payroll identity is the employee's Code, while the natural-person identity below
			// carries the social security number.
			return _salarie.Code;
		}
		/// <summary>
		/// Défini la valeur dans le champ PAI_PERSONNE_CODE.
		/// </summary>
		private void _setIdentite_Paie(Object valeur)
		{
			_salarie.Code = (String)valeur;
		}

		#endregion

		#region NoSS

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_SALARIE_NOSS.
		/// </summary>
		private Object _getNoSS_DSIJ()
		{
			return this._dsijSalarie.NoSS;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_SALARIE_NOSS.
		/// </summary>
		private void _setNoSS_DSIJ(Object valeur)
		{
			this._dsijSalarie.NoSS = (String)valeur;
		}
		/// <summary>
		/// Récupère la valeur à charger du champ PAI_SALARIE_NOSS.
		/// </summary>
		private Object _getNoSS_Paie()
		{
			return this._salarie.NoSS;
		}
		/// <summary>
		/// Défini la valeur dans le champ PAI_SALARIE_NOSS.
		/// </summary>
		private void _setNoSS_Paie(Object valeur)
		{
			this._salarie.NoSS = (String)valeur;
		}

		#endregion

		#region Attribution professionnel

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_SALARIE_ATTRIBUTPROF.
		/// </summary>
		private Object _getAttributProf_DSIJ()
		{
			return this._dsijSalarie.AttributProf;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_SALARIE_ATTRIBUTPROF.
		/// </summary>
		private void _setAttributProf_DSIJ(Object valeur)
		{
			this._dsijSalarie.AttributProf = (String)valeur;
		}
		/// <summary>
		/// Récupère la valeur à charger du champ PAI_SALARIE_ATTRIBUTPROF.
		/// </summary>
		private Object _getAttributProf_Paie()
		{
			// Load can run before the per-employee record exists, so a missing record reads as
			// null instead of throwing.
			if (this._salarieDSIJ == null)
				return null;
			return this._salarieDSIJ.AttributProf;
		}
		/// <summary>
		/// Défini la valeur dans le champ PAI_SALARIE_ATTRIBUTPROF.
		/// </summary>
		private void _setAttributProf_Paie(Object valeur)
		{
			// No null check here. Save creates _salarieDSIJ before any field save, so the record
			// exists whenever Save passes this setter on.
			this._salarieDSIJ.AttributProf = (String)valeur;
		}

		#endregion

		#region Statut de l'activité

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_SALARIE_STATUTACTIVITE.
		/// </summary>
		private Object _getStatutActivite_DSIJ()
		{
			// Activity status has no payroll counterpart, so Load and Save pass null for the
			// payroll side.
			return this._dsijSalarie.StatutActivite;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_SALARIE_STATUTACTIVITE.
		/// </summary>
		private void _setStatutActivite_DSIJ(Object valeur)
		{
			this._dsijSalarie.StatutActivite = (String)valeur;
		}

		#endregion

		#region Date de naissance de l'enfant

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_SALARIE_DATENAISSANCEENFANT.
		/// </summary>
		private Object _getDateNaissanceEnfant_DSIJ()
		{
			// Child birth date is stored only on the declaration; Load and Save give it no payroll
			// getter or setter.
			return this._dsijSalarie.DateNaissanceEnfant;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_SALARIE_DATENAISSANCEENFANT.
		/// </summary>
		private void _setDateNaissanceEnfant_DSIJ(Object valeur)
		{
			this._dsijSalarie.DateNaissanceEnfant = (UbiDate) valeur;
		}

		#endregion

		#region Date d'embauche

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_SALARIE_DATEEMBAUCHE.
		/// </summary>
		private Object _getEmbauche_DSIJ()
		{
			return this._dsijSalarie.DateEmbauche;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_SALARIE_DATEEMBAUCHE.
		/// </summary>
		private void _setEmbauche_DSIJ(Object valeur)
		{
			this._dsijSalarie.DateEmbauche = (UbiDate)valeur;
		}
		/// <summary>
		/// Récupère la valeur à charger du champ PAI_SALARIEPOSTE_ENTREE.
		/// </summary>
		private Object _getEmbauche_Paie()
		{
			// On the payroll side the hire date is the post's entry date, not a field of the
			// employee.
			return this._salariePoste.DateEntree;
		}
		/// <summary>
		/// Défini la valeur dans le champ PAI_SALARIEPOSTE_ENTREE.
		/// </summary>
		private void _setEmbauche_Paie(Object valeur)
		{
			this._salariePoste.DateEntree = (UbiDate)valeur;
		}

		#endregion


		#region Accident

		#region Date de l'accident

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_ATDATEACCIDENT.
		/// </summary>
		private Object _getDateAccident_DSIJ()
		{
			// Accident fields belong to the declaration itself, not to its employee record.
			return this.DSIJStockee.AT_DateAccident;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_ATDATEACCIDENT.
		/// </summary>
		private void _setDateAccident_DSIJ(Object valeur)
		{
			this.DSIJStockee.AT_DateAccident = (UbiDate) valeur;
		}

		#endregion

		#region AutreVictime

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_ATAUTREVICTIME.
		/// </summary>
		private Object _getAutreVictime_DSIJ()
		{
			return this.DSIJStockee.AT_AutreVictime;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_ATAUTREVICTIME.
		/// </summary>
		private void _setAutreVictime_DSIJ(Object valeur)
		{
			// The nullable cast keeps null as an unstated answer instead of forcing it to false.
			this.DSIJStockee.AT_AutreVictime = (Boolean?) valeur;
		}
		#endregion

		#endregion

		/// <summary>
		/// Fills the model from the sources. The work-stoppage helper runs first, then the fields
		/// held directly, each through a Load_As* call given the current model value, a payroll
		/// getter and a DSIJ getter, then the remaining sub-helpers.
		/// </summary>
		public override void Load()
		{
			//
			// Charge les objets depuis DSIJ_ARRETTRAVAIL
			//
			this._arretTravailHelper.Load();

			//
			// Charge les identités paie, DSIJ, ou paie/DSIJ/valeur en dur dans les objets du modèle DSIJ.
			//
			this._contexteSalarie.Identite =
				this.Load_AsString(this._contexteSalarie.Identite,
					new DSIJHelper.GetValeurPaie(this._getIdentite_Paie), new DSIJHelper.GetValeurDSIJ(this._getIdentite_DSIJ));

			// The model's natural-person identity receives the social security number, not the
			// employee code.
			this._contexteSalarie.Pphysique.Identite =
				this.Load_AsString(this._contexteSalarie.Pphysique.Identite,
					new DSIJHelper.GetValeurPaie(this._getNoSS_Paie), new DSIJHelper.GetValeurDSIJ(this._getNoSS_DSIJ));

			this._contexteSalarie.Emploi.AttributProf =
				this.Load_AsString(this._contexteSalarie.Emploi.AttributProf,
					new DSIJHelper.GetValeurPaie(this._getAttributProf_Paie), new DSIJHelper.GetValeurDSIJ(this._getAttributProf_DSIJ));

			// Child birth date, activity status and the two accident fields pass null as payroll
			// getter, because only the declaration stores them.
			this._contexteSalarie.Enfant.Pphysique.Naissance =
				this.Load_AsDateTime(this._contexteSalarie.Enfant.Pphysique.Naissance,
					null, new DSIJHelper.GetValeurDSIJ(this._getDateNaissanceEnfant_DSIJ));

			this._contexteSalarie.Activite.Statut =
				this.Load_AsString(this._contexteSalarie.Activite.Statut,
					null, new DSIJHelper.GetValeurDSIJ(this._getStatutActivite_DSIJ));

			// Hire date pairs the post's DateEntree with the declaration's DateEmbauche.
			this._contexteSalarie.Embauche =
				this.Load_AsDateTime(this._contexteSalarie.Embauche,
					new DSIJHelper.GetValeurPaie(this._getEmbauche_Paie), new DSIJHelper.GetValeurDSIJ(this._getEmbauche_DSIJ));

		

			this._contexteSalarie.Accident.Date =
				this.Load_AsDateTime(this._contexteSalarie.Accident.Date,
						null, new DSIJHelper.GetValeurDSIJ(this._getDateAccident_DSIJ));

			this._contexteSalarie.Accident.AutreVictime =
				this.Load_AsNullableBoolean(this._contexteSalarie.Accident.AutreVictime,
						null, new DSIJHelper.GetValeurDSIJ(this._getAutreVictime_DSIJ));

		

			//
			// Charge les helpers suivants.
			//
			this._salariePersonneHelper.Load();
			// These sub-helpers load after the directly held fields, with the work-stoppage helper
			// already loaded at the start.
			this._salarieAdresseHelper.Load();
			this._employeurHelper.Load();
			this._etablissementAttacheHelper.Load();

			// The doctor helper returns without change when neither of its two records exists.
			this._medecinTravailHelper.Load();
			this._justificatifDroitsHelper.Load();
			this._revenuHelper.Load();
		}

		/// <summary>
		/// Reloads only the employer section and leaves all other model fields as they are.
		/// </summary>
		public void RefreshEmployeur()
		{
			this._employeurHelper.Load();
		}

		/// <summary>
		/// Writes the model back over the same field set as Load, adding matching setters. The
		/// work-stoppage helper is saved here after the establishment helpers, whereas Load ran it
		/// first.
		/// </summary>
		public override void Save()
		{
			// Sauve le salarié DSIJ si besoin.
			if (this._salarieDSIJ == null)
			{
				// Created before any field save so _setAttributProf_Paie has a record to write
				// into. IdSalarie links the record to the employee, the same InstanceId the
				// constructor searched by.
				this._salarieDSIJ = DSIJStockee.MainManager.DeclarationDSIJManager.CreateSalarieDSIJ();
				this._salarieDSIJ.IdSalarie = _salarie.InstanceId;
			}

			//
			// Exécute les sauvegardes paie/DSIJ.
			//
			this.Save(
				this._contexteSalarie.Identite,
				new DSIJHelper.GetValeurPaie(this._getIdentite_Paie), new DSIJHelper.GetValeurDSIJ(this._getIdentite_DSIJ),
				new DSIJHelper.SetValeurPaie(this._setIdentite_Paie), new DSIJHelper.SetValeurDSIJ(this._setIdentite_DSIJ));

			// The NoSS pair writes the social security number to both the payroll employee and the
			// declaration.
			this.Save(
				this._contexteSalarie.Pphysique.Identite,
				new DSIJHelper.GetValeurPaie(this._getNoSS_Paie), new DSIJHelper.GetValeurDSIJ(this._getNoSS_DSIJ),
				new DSIJHelper.SetValeurPaie(this._setNoSS_Paie), new DSIJHelper.SetValeurDSIJ(this._setNoSS_DSIJ));

			this.Save(
				this._contexteSalarie.Enfant.Pphysique.Naissance,
				null, new DSIJHelper.GetValeurDSIJ(this._getDateNaissanceEnfant_DSIJ),
				null, new DSIJHelper.SetValeurDSIJ(this._setDateNaissanceEnfant_DSIJ));

			// AttributProf's payroll side is the per-employee DSIJ record, which the creation step
			// above guarantees exists.
			this.Save(
				this._contexteSalarie.Emploi.AttributProf,
				new DSIJHelper.GetValeurPaie(this._getAttributProf_Paie), new DSIJHelper.GetValeurDSIJ(this._getAttributProf_DSIJ),
				new DSIJHelper.SetValeurPaie(this._setAttributProf_Paie), new DSIJHelper.SetValeurDSIJ(this._setAttributProf_DSIJ));

			this.Save(
				this._contexteSalarie.Activite.Statut,
				null, new DSIJHelper.GetValeurDSIJ(this._getStatutActivite_DSIJ),
				null, new DSIJHelper.SetValeurDSIJ(this._setStatutActivite_DSIJ));

			this.Save(
				this._contexteSalarie.Embauche,
				new DSIJHelper.GetValeurPaie(this._getEmbauche_Paie), new DSIJHelper.GetValeurDSIJ(this._getEmbauche_DSIJ),
				new DSIJHelper.SetValeurPaie(this._setEmbauche_Paie), new DSIJHelper.SetValeurDSIJ(this._setEmbauche_DSIJ));

			// Accident date and AutreVictime have no payroll setter, so only the declaration can
			// receive them.
			this.Save(
				this._contexteSalarie.Accident.Date,
				null, new DSIJHelper.GetValeurDSIJ(this._getDateAccident_DSIJ),
				null, new DSIJHelper.SetValeurDSIJ(this._setDateAccident_DSIJ));

			this.Save(
				this._contexteSalarie.Accident.AutreVictime,
				null, new DSIJHelper.GetValeurDSIJ(this._getAutreVictime_DSIJ),
				null, new DSIJHelper.SetValeurDSIJ(this._setAutreVictime_DSIJ));

			


			//
			// Exécute les sauvegardes des helpers suivants.
			//
			this._salariePersonneHelper.Save();
			// Sub-helpers save after the directly held fields, each against the same declaration
			// object.
			this._salarieAdresseHelper.Save();
			this._employeurHelper.Save();
			this._etablissementAttacheHelper.Save();
			this._arretTravailHelper.Save();
			this._medecinTravailHelper.Save();
			this._justificatifDroitsHelper.Save();
			this._revenuHelper.Save();
		}
	}

	/// <summary>
	/// Handles the occupational doctor section across two records: the declaration's
	/// DSIJMedecinTravail, and the establishment-level IMedecinTravailDSIJ that the _Paie accessors
	/// use.
	/// </summary>
	[Serializable]
	internal class DSIJMedecinTravailHelper : DSIJHelper
	{
		#region Members

		/// <summary>
		/// Declaration-level doctor record. It may be null until Save creates it for an AT form.
		/// </summary>
		private IDSIJMedecinTravail _dsijMedecinTravail = null;
		private Package_MedecinDuTravail _medecinTravail = null;
		/// <summary>
		/// Establishment-level record found by the employee helper. When it is null, the _Paie
		/// setters fall back to the declaration record.
		/// </summary>
		private IMedecinTravailDSIJ _medecinTravailDSIJ = null;
		/// <summary>
		/// Needed only to attach a newly created establishment-level record. When it is null, Save
		/// creates none.
		/// </summary>
		private IEtablissementDSIJ _etablissementDSIJ = null;
		#endregion

		#region Objets des Traitments

		public DSIJMedecinTravailHelper(
			DSIJPaieManager dsijPaieManager,
			IDSIJ dsijStockee,
			Package_MedecinDuTravail medecinTravail,
			IMedecinTravailDSIJ medecinTravailDSIJ,
			IEtablissementDSIJ etablissementDSIJ,
			Hashtable parametres)
			: base(dsijPaieManager, dsijStockee, parametres)
		{
			//
			// Stocke les références des objets de l'entité.
			//
			this._medecinTravail = medecinTravail;
			// Null when the declaration has no doctor record yet, which is why the _DSIJ getters
			// check for it.
			this._dsijMedecinTravail = this.DSIJStockee.DSIJMedecinTravail;
			this._medecinTravailDSIJ = medecinTravailDSIJ;
			this._etablissementDSIJ = etablissementDSIJ;
		}
		#endregion

		#region ...

		#region NomVoie

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_MEDECINTRAVAIL_NOMVOIE.
		/// </summary>
		private Object _getNomVoie_DSIJ()
		{
			// This guard lets Load read the field while only the establishment-level record
			// exists.
			if (this._dsijMedecinTravail == null)
				return null;
			return this._dsijMedecinTravail.NomVoie;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_MEDECINTRAVAIL_NOMVOIE.
		/// </summary>
		private void _setNomVoie_DSIJ(Object valeur)
		{
			// No null check here. Save creates the declaration record before any field save.
			this._dsijMedecinTravail.NomVoie = (String)valeur;
		}
		/// <summary>
		/// Récupère la valeur à charger du champ PAI_MEDECIN_NOMVOIE.
		/// </summary>
		private Object _getNomVoie_Paie()
		{
			// Returns null rather than throwing, so Load_AsString sees a missing establishment
			// record as an empty payroll value.
			if (this._medecinTravailDSIJ == null)
				return null;
			return this._medecinTravailDSIJ.NomVoie;
		}
		/// <summary>
		/// Défini la valeur dans le champ PAI_MEDECIN_NOMVOIE.
		/// </summary>
		private void _setNomVoie_Paie(Object valeur)
		{
			// Falls back to the declaration setter, so in that case Save writes both sides of the
			// pair into the same declaration record.
			if (this._medecinTravailDSIJ != null)
				this._medecinTravailDSIJ.NomVoie = (String)valeur;
			else
				this._setNomVoie_DSIJ(valeur);
		}

		#endregion

		#region MentionDistribution

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_MEDECINTRAVAIL_MENTIONDISTRIBUTION.
		/// </summary>
		private Object _getMentionDistribution_DSIJ()
		{
			if (this._dsijMedecinTravail == null)
				return null;
			return this._dsijMedecinTravail.MentionDistribution;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_MEDECINTRAVAIL_MENTIONDISTRIBUTION.
		/// </summary>
		private void _setMentionDistribution_DSIJ(Object valeur)
		{
			this._dsijMedecinTravail.MentionDistribution = (String)valeur;
		}
		/// <summary>
		/// Récupère la valeur à charger du champ PAI_MEDECIN_MENTIONDISTRIBUTION.
		/// </summary>
		private Object _getMentionDistribution_Paie()
		{
			if (this._medecinTravailDSIJ == null)
				return null;
			return this._medecinTravailDSIJ.MentionDistribution;
		}
		/// <summary>
		/// Défini la valeur dans le champ PAI_MEDECIN_MENTIONDISTRIBUTION.
		/// </summary>
		private void _setMentionDistribution_Paie(Object valeur)
		{
			if (this._medecinTravailDSIJ != null)
				this._medecinTravailDSIJ.MentionDistribution = (String)valeur;
			else
				this._setMentionDistribution_DSIJ(valeur);
		}

		#endregion

		#region CodePostal

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_MEDECINTRAVAIL_CODEPOSTAL.
		/// </summary>
		private Object _getCodePostal_DSIJ()
		{
			if (this._dsijMedecinTravail == null)
				return null;
			return this._dsijMedecinTravail.CodePostal;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_MEDECINTRAVAIL_CODEPOSTAL.
		/// </summary>
		private void _setCodePostal_DSIJ(Object valeur)
		{
			this._dsijMedecinTravail.CodePostal = (String)valeur;
		}
		/// <summary>
		/// Récupère la valeur à charger du champ PAI_MEDECIN_CODEPOSTAL.
		/// </summary>
		private Object _getCodePostal_Paie()
		{
			if (this._medecinTravailDSIJ == null)
				return null;
			return this._medecinTravailDSIJ.CodePostal;
		}
		/// <summary>
		/// Défini la valeur dans le champ PAI_MEDECIN_CODEPOSTAL.
		/// </summary>
		private void _setCodePostal_Paie(Object valeur)
		{
			if (this._medecinTravailDSIJ != null)
				this._medecinTravailDSIJ.CodePostal = (String)valeur;
			else
				this._setCodePostal_DSIJ(valeur);
		}

		#endregion

		#region Ville

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_MEDECINTRAVAIL_VILLE.
		/// </summary>
		private Object _getVille_DSIJ()
		{
			if (this._dsijMedecinTravail == null)
				return null;
			return this._dsijMedecinTravail.Ville;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_MEDECINTRAVAIL_VILLE.
		/// </summary>
		private void _setVille_DSIJ(Object valeur)
		{
			this._dsijMedecinTravail.Ville = (String)valeur;
		}
		/// <summary>
		/// Récupère la valeur à charger du champ PAI_MEDECIN_VILLE.
		/// </summary>
		private Object _getVille_Paie()
		{
			if (this._medecinTravailDSIJ == null)
				return null;
			return this._medecinTravailDSIJ.Ville;
		}
		/// <summary>
		/// Défini la valeur dans le champ PAI_MEDECIN_VILLE.
		/// </summary>
		private void _setVille_Paie(Object valeur)
		{
			if (this._medecinTravailDSIJ != null)
				this._medecinTravailDSIJ.Ville = (String)valeur;
			else
				this._setVille_DSIJ(valeur);
		}

		#endregion

		#region NomPays

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_MEDECINTRAVAIL_NOMPAYS.
		/// </summary>
		private Object _getNomPays_DSIJ()
		{
			if (this._dsijMedecinTravail == null)
				return null;
			return this._dsijMedecinTravail.NomPays;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_MEDECINTRAVAIL_NOMPAYS.
		/// </summary>
		private void _setNomPays_DSIJ(Object valeur)
		{
			this._dsijMedecinTravail.NomPays = (String)valeur;
		}
		/// <summary>
		/// Récupère la valeur à charger du champ PAI_MEDECIN_NOMPAYS.
		/// </summary>
		private Object _getNomPays_Paie()
		{
			if (this._medecinTravailDSIJ == null)
				return null;
			return this._medecinTravailDSIJ.NomPays;
		}
		/// <summary>
		/// Défini la valeur dans le champ PAI_MEDECIN_NOMPAYS.
		/// </summary>
		private void _setNomPays_Paie(Object valeur)
		{
			if (this._medecinTravailDSIJ != null)
				this._medecinTravailDSIJ.NomPays = (String)valeur;
			else
				this._setNomPays_DSIJ(valeur);
		}

		#endregion

		#region Civilite

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_MEDECINTRAVAIL_CIVILITE.
		/// </summary>
		private Object _getCivilite_DSIJ()
		{
			if (this._dsijMedecinTravail == null)
				return null;
			return this._dsijMedecinTravail.Civilite;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_MEDECINTRAVAIL_CIVILITE.
		/// </summary>
		private void _setCivilite_DSIJ(Object valeur)
		{
			this._dsijMedecinTravail.Civilite = (String)valeur;
		}
		/// <summary>
		/// Récupère la valeur à charger du champ PAI_MEDECIN_CIVILITE.
		/// </summary>
		private Object _getCivilite_Paie()
		{
			if (this._medecinTravailDSIJ == null)
				return null;
			return this._medecinTravailDSIJ.Civilite;
		}
		/// <summary>
		/// Défini la valeur dans le champ PAI_MEDECIN_CIVILITE.
		/// </summary>
		private void _setCivilite_Paie(Object valeur)
		{
			if (this._medecinTravailDSIJ != null)
				this._medecinTravailDSIJ.Civilite = (String)valeur;
			else
				this._setCivilite_DSIJ(valeur);
		}

		#endregion

		#region NomFamille

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_MEDECINTRAVAIL_NOMFAMILLE.
		/// </summary>
		private Object _getNomFamille_DSIJ()
		{
			if (this._dsijMedecinTravail == null)
				return null;
			return this._dsijMedecinTravail.NomFamille;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_MEDECINTRAVAIL_NOMFAMILLE.
		/// </summary>
		private void _setNomFamille_DSIJ(Object valeur)
		{
			this._dsijMedecinTravail.NomFamille = (String)valeur;
		}
		/// <summary>
		/// Récupère la valeur à charger du champ PAI_MEDECIN_NOMFAMILLE.
		/// </summary>
		private Object _getNomFamille_Paie()
		{
			if (this._medecinTravailDSIJ == null)
				return null;
			return this._medecinTravailDSIJ.NomFamille;
		}
		/// <summary>
		/// Défini la valeur dans le champ PAI_MEDECIN_NOMFAMILLE.
		/// </summary>
		private void _setNomFamille_Paie(Object valeur)
		{
			if (this._medecinTravailDSIJ != null)
				this._medecinTravailDSIJ.NomFamille = (String)valeur;
			else
				this._setNomFamille_DSIJ(valeur);
		}

		#endregion

		#region Prenom

		/// <summary>
		/// Récupère la valeur à charger du champ DSIJ_MEDECINTRAVAIL_PRENOM.
		/// </summary>
		private Object _getPrenom_DSIJ()
		{
			if (this._dsijMedecinTravail == null)
				return null;
			return this._dsijMedecinTravail.Prenom;
		}
		/// <summary>
		/// Défini la valeur dans le champ DSIJ_MEDECINTRAVAIL_PRENOM.
		/// </summary>
		private void _setPrenom_DSIJ(Object valeur)
		{
			this._dsijMedecinTravail.Prenom = (String)valeur;
		}
		/// <summary>
		/// Récupère la valeur à charger du champ PAI_MEDECIN_PRENOM.
		/// </summary>
		private Object _getPrenom_Paie()
		{
			if (this._medecinTravailDSIJ == null)
				return null;
			return this._medecinTravailDSIJ.Prenom;
		}
		/// <summary>
		/// Défini la valeur dans le champ PAI_MEDECIN_PRENOM.
		/// </summary>
		private void _setPrenom_Paie(Object valeur)
		{
			if (this._medecinTravailDSIJ != null)
				this._medecinTravailDSIJ.Prenom = (String)valeur;
			else
				this._setPrenom_DSIJ(valeur);
		}

		#endregion

		#endregion

		/// <summary>
		/// Leaves the doctor model untouched when neither record exists. Otherwise each field goes
		/// through Load_AsString with both getters, and each getter returns null for its own
		/// missing record.
		/// </summary>
		public override void Load()
		{
			// Contrôle que l'objet paie ou DSIJ n'est pas null.
			if (this._medecinTravailDSIJ == null && this._dsijMedecinTravail == null)
				return;

			//
			// NomVoie
			//
			this._medecinTravail.Pphysique.Adresse.NomVoie =
				this.Load_AsString(this._medecinTravail.Pphysique.Adresse.NomVoie,
					new DSIJHelper.GetValeurPaie(this._getNomVoie_Paie), new DSIJHelper.GetValeurDSIJ(this._getNomVoie_DSIJ));

			//
			// MentionDistribution
			//
			this._medecinTravail.Pphysique.Adresse.MentionDistribution =
				this.Load_AsString(this._medecinTravail.Pphysique.Adresse.MentionDistribution,
					new DSIJHelper.GetValeurPaie(this._getMentionDistribution_Paie), new DSIJHelper.GetValeurDSIJ(this._getMentionDistribution_DSIJ));

			//
			// CodePostal
			//
			this._medecinTravail.Pphysique.Adresse.UI_CodePostal =
				this.Load_AsString(this._medecinTravail.Pphysique.Adresse.UI_CodePostal,
					new DSIJHelper.GetValeurPaie(this._getCodePostal_Paie), new DSIJHelper.GetValeurDSIJ(this._getCodePostal_DSIJ));

			//
			// Ville
			//
			this._medecinTravail.Pphysique.Adresse.UI_Ville =
				this.Load_AsString(this._medecinTravail.Pphysique.Adresse.UI_Ville,
					new DSIJHelper.GetValeurPaie(this._getVille_Paie), new DSIJHelper.GetValeurDSIJ(this._getVille_DSIJ));

			//
			// Civilite
			//
			this._medecinTravail.Pphysique.Nom.Civilite =
				this.Load_AsString(this._medecinTravail.Pphysique.Nom.Civilite,
					new DSIJHelper.GetValeurPaie(this._getCivilite_Paie), new DSIJHelper.GetValeurDSIJ(this._getCivilite_DSIJ));

			//
			// Prenom
			//
			this._medecinTravail.Pphysique.Nom.Prenom =
				this.Load_AsString(this._medecinTravail.Pphysique.Nom.Prenom,
					new DSIJHelper.GetValeurPaie(this._getPrenom_Paie), new DSIJHelper.GetValeurDSIJ(this._getPrenom_DSIJ));

			//
			// NomFamille
			//
			this._medecinTravail.Pphysique.Nom.Famille =
				this.Load_AsString(this._medecinTravail.Pphysique.Nom.Famille,
					new DSIJHelper.GetValeurPaie(this._getNomFamille_Paie), new DSIJHelper.GetValeurDSIJ(this._getNomFamille_DSIJ));
		}

		/// <summary>
		/// Writes the doctor only when the attestation's work-stoppage form type is
		/// TypeFormulaireDSIJ.AT. For any other type it deletes the declaration's doctor record and
		/// leaves the establishment-level record unchanged.
		/// </summary>
		public override void Save()
		{
			//
			// Le medecin du travail est-il saisissable et est-il saisie ?
			//
			if (this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.ArretDeTravail.UI_TypeFormulaire ==
				AlteTra.Model.DeclarationDSIJ.TypeFormulaireDSIJ.AT)
			{
				//
				// Si l'objet paie n'existe pas on le crée. Without a DSIJ establishment none can be
				// made, and the _Paie setters then store the values in the declaration.
				//
				if (this._medecinTravailDSIJ == null && this._etablissementDSIJ != null)
				{
					// The new record is tied to the attachment establishment's DSIJ record by its
					// InstanceId.
					this._medecinTravailDSIJ = DSIJStockee.MainManager.DeclarationDSIJManager.CreateMedecinTravailDSIJ();
					this._medecinTravailDSIJ.IdEtablissementDSIJ = _etablissementDSIJ.InstanceId;
				}

				//
				// Si l'objet dsij n'existe pas on le crée.
				//
				if (this._dsijMedecinTravail == null)
				{
					// Created before any field save so the _DSIJ setters, which lack null checks,
					// always have a target. IdDSIJ links the record to this declaration.
					this._dsijMedecinTravail = DSIJStockee.MainManager.DeclarationDSIJManager.CreateDSIJMedecinTravail();
					this._dsijMedecinTravail.IdDSIJ = DSIJStockee.InstanceId;
				}
				//
				// Sauve les champs
				//

				//
				// NomVoie
				//
				this.Save(this._medecinTravail.Pphysique.Adresse.NomVoie,
					new DSIJHelper.GetValeurPaie(this._getNomVoie_Paie), new DSIJHelper.GetValeurDSIJ(this._getNomVoie_DSIJ),
					new DSIJHelper.SetValeurPaie(this._setNomVoie_Paie), new DSIJHelper.SetValeurDSIJ(this._setNomVoie_DSIJ));

				//
				// MentionDistribution
				//
				this.Save(this._medecinTravail.Pphysique.Adresse.MentionDistribution,
					new DSIJHelper.GetValeurPaie(this._getMentionDistribution_Paie), new DSIJHelper.GetValeurDSIJ(this._getMentionDistribution_DSIJ),
					new DSIJHelper.SetValeurPaie(this._setMentionDistribution_Paie), new DSIJHelper.SetValeurDSIJ(this._setMentionDistribution_DSIJ));

				//
				// CodePostal
				//
				this.Save(this._medecinTravail.Pphysique.Adresse.UI_CodePostal,
					new DSIJHelper.GetValeurPaie(this._getCodePostal_Paie), new DSIJHelper.GetValeurDSIJ(this._getCodePostal_DSIJ),
					new DSIJHelper.SetValeurPaie(this._setCodePostal_Paie), new DSIJHelper.SetValeurDSIJ(this._setCodePostal_DSIJ));

				//
				// Ville
				//
				this.Save(this._medecinTravail.Pphysique.Adresse.UI_Ville,
					new DSIJHelper.GetValeurPaie(this._getVille_Paie), new DSIJHelper.GetValeurDSIJ(this._getVille_DSIJ),
					new DSIJHelper.SetValeurPaie(this._setVille_Paie), new DSIJHelper.SetValeurDSIJ(this._setVille_DSIJ));

				//
				// Civilite
				//
				this.Save(this._medecinTravail.Pphysique.Nom.Civilite,
					new DSIJHelper.GetValeurPaie(this._getCivilite_Paie), new DSIJHelper.GetValeurDSIJ(this._getCivilite_DSIJ),
					new DSIJHelper.SetValeurPaie(this._setCivilite_Paie), new DSIJHelper.SetValeurDSIJ(this._setCivilite_DSIJ));

				//
				// Prenom
				//
				this.Save(this._medecinTravail.Pphysique.Nom.Prenom,
					new DSIJHelper.GetValeurPaie(this._getPrenom_Paie), new DSIJHelper.GetValeurDSIJ(this._getPrenom_DSIJ),
					new DSIJHelper.SetValeurPaie(this._setPrenom_Paie), new DSIJHelper.SetValeurDSIJ(this._setPrenom_DSIJ));

				//
				// NomFamille
				//
				this.Save(this._medecinTravail.Pphysique.Nom.Famille,
					new DSIJHelper.GetValeurPaie(this._getNomFamille_Paie), new DSIJHelper.GetValeurDSIJ(this._getNomFamille_DSIJ),
					new DSIJHelper.SetValeurPaie(this._setNomFamille_Paie), new DSIJHelper.SetValeurDSIJ(this._setNomFamille_DSIJ));
			}
			else
			{
				//
				// Sinon on essaie de supprimer l'ojet stocké seulement.
				//
				if (this._dsijMedecinTravail != null)
				{
					// Only the declaration record is deleted, and the field keeps its reference to
					// the deleted object.
					_dsijMedecinTravail.Delete();
				}
			}
		}
	}
}
