/*
 * Moves an employee's reference salaries and pay reminders between payroll pay slips and the
 * stored DSIJ declaration lines, in both directions. The constructor has the pay manager gather
 * payroll amounts from the given slips. Load then builds salary and reminder entries on the
 * revenue package from stored lines and in-range slips, and Save writes those entries back as
 * stored lines. The getter callbacks all read the shared fields _debut, _fin and _ligneRevenu, so
 * each entry's period and matching stored line must be set before its values are read. Two
 * interruption-of-activity helpers are loaded and saved alongside.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Donnees
{
	[Serializable]
	class DSIJRevenuHelper : DSIJHelper
	{
		private Package_ContexteSalarie_Plus _contexteSalarie;
		private Package_Revenu _revenu;
		private Hashtable _revenuParametres;
		private ISalarie _salarie;
		private ISalariePoste _salariePoste;
		private ListeBulletins _listeBulletins;
		private DSIJInterruptionActiviteHelper _interruptionActiviteHelper;
		private DSIJInterruptionActivite_ATHelper _interruptionActivite_ATHelper;
		/// <summary>
		/// Stored line matched to the entry being loaded. It is null when no line has the same type
		/// and period, and then every _DSIJ getter returns null.
		/// </summary>
		private IDSIJRevenu _ligneRevenu;
		/// <summary>
		/// Period of the entry being loaded. _loadSalaire and _loadRappel set it before the _Paie
		/// getters run, and those getters query payroll over exactly this range.
		/// </summary>
		private UbiDate _debut;
		private UbiDate _fin;

		public DSIJRevenuHelper(DSIJPaieManager dsijPaieManager, IDSIJ dsijStockee, Package_ContexteSalarie_Plus contexteSalarie, ISalarie salarie, Hashtable parametres,
			ListeBulletins listeBulletins)
			: base(dsijPaieManager, dsijStockee, parametres)
		{
			_contexteSalarie = contexteSalarie;
			_listeBulletins = listeBulletins;

			_revenu = _contexteSalarie.Revenu;
			_revenuParametres = DSIJPaieHelper.GetParametresClasseDSIJ(parametres, _revenu);
			_salarie = salarie;
			_salariePoste = _salarie.SalariePoste;

			// Both helpers get the same pay-slip list. The general one runs per salary from
			// _loadSalaire and _updateSalaire; the AT one runs once at the end of Load and of
			// Save.
			_interruptionActivite_ATHelper =
				new DSIJInterruptionActivite_ATHelper(this.DSIJPaieManager, this.DSIJStockee, _revenu, _salarie, _salariePoste, listeBulletins);
			_interruptionActiviteHelper =
				new DSIJInterruptionActiviteHelper(this.DSIJPaieManager, this.DSIJStockee, _revenu, _salarie, _salariePoste, listeBulletins);

			// Runs every Remplit step on the pay manager at construction, before Load or Save can
			// reach its Get..._Paie methods.
			this.DSIJPaieManager.RemplitSalaires(dsijStockee, listeBulletins);
			this.DSIJPaieManager.RemplitAvantages(listeBulletins);
			this.DSIJPaieManager.RemplitGratifications(listeBulletins);
			this.DSIJPaieManager.RemplitCotisations(listeBulletins);
			this.DSIJPaieManager.RemplitFraisProfessionnels(listeBulletins);
			this.DSIJPaieManager.RemplitDeductions(listeBulletins);
			this.DSIJPaieManager.RemplitRappelsMaladie(listeBulletins);
			this.DSIJPaieManager.RemplitRappelsAT(listeBulletins);
			this.DSIJPaieManager.RemplitRappelsATCotisations(listeBulletins);
		}

		#region Metadata GET/SET callbacks

		/// <summary>
		/// Each getter pair has two sides. The _Paie side asks the pay manager about the current
		/// _debut/_fin period, and the _DSIJ side reads the matching stored line, or gives null
		/// when there is none. The due date on the payroll side is the period end.
		/// </summary>
		object _getEcheance_Paie()
		{
			return _fin;
		}

		object _getEcheance_DSIJ()
		{
			if (_ligneRevenu == null) return null; else return _ligneRevenu.Echeance;
		}

		object _getSalaire_Paie()
		{
			return this.DSIJPaieManager.GetSalaire_Paie(_salarie, _salariePoste, _debut, _fin);
		}

		object _getRappelMaladie_Paie()
		{
			return this.DSIJPaieManager.GetRappelMaladie_Paie(_salarie, _salariePoste, _debut, _fin);
		}

		object _getRappelAT_Paie()
		{
			return this.DSIJPaieManager.GetRappelAT_Paie(_salarie, _salariePoste, _debut, _fin);
		}

		object _getMontant_DSIJ()
		{
			if (_ligneRevenu == null) return null; else return _ligneRevenu.Montant;
		}

		object _getAvantages_Paie()
		{
			return this.DSIJPaieManager.GetAvantages_Paie(_salarie, _salariePoste, _debut, _fin);
		}

		object _getAvantages_DSIJ()
		{
			if (_ligneRevenu == null) return null; else return _ligneRevenu.Avantages;
		}

		object _getGratifications_Paie()
		{
			return this.DSIJPaieManager.GetGratifications_Paie(_salarie, _salariePoste, _debut, _fin);
		}

		object _getGratifications_DSIJ()
		{
			if (_ligneRevenu == null) return null; else return _ligneRevenu.Gratifications;
		}

		object _getCotisations_Paie()
		{
			return this.DSIJPaieManager.GetCotisations_Paie(_salarie, _salariePoste, _debut, _fin);
		}

		object _getRappelATCotisations_Paie()
		{
			return this.DSIJPaieManager.GetRappelATCotisations_Paie(_salarie, _salariePoste, _debut, _fin);
		}

		object _getCotisations_DSIJ()
		{
			if (_ligneRevenu == null) return null; else return _ligneRevenu.Cotisations;
		}

		object _getFraisProfessionnels_Paie()
		{
			return this.DSIJPaieManager.GetFraisProfessionnels_Paie(_salarie, _salariePoste, _debut, _fin);
		}

		object _getFraisProfessionnels_DSIJ()
		{
			if (_ligneRevenu == null) return null; else return _ligneRevenu.FraisProfessionnels;
		}

		object _getDeductions_Paie()
		{
			return this.DSIJPaieManager.GetDeductions_Paie(_salarie, _salariePoste, _debut, _fin);
		}

		object _getDeductions_DSIJ()
		{
			if (_ligneRevenu == null) return null; else return _ligneRevenu.Deductions;
		}

		/// <summary>
		/// The minimum salary and contract fields sit on the declaration itself, not on a revenue
		/// line, so they get a getter and setter pair with no payroll side.
		/// </summary>
		object _getMinimumSalarial_DSIJ()
		{
			return DSIJStockee.AT_SalaireMinimum;
		}

		void _setMinimumSalarial_DSIJ(object valeur)
		{
			DSIJStockee.AT_SalaireMinimum = (decimal?)valeur;
		}

		object _getNoContrat_DSIJ()
		{
			return DSIJStockee.AT_NoContratTravail;
		}

		void _setNoContrat_DSIJ(object valeur)
		{
			DSIJStockee.AT_NoContratTravail = (string)valeur;
		}

		object _getDateContrat_DSIJ()
		{
			return DSIJStockee.AT_DateContratTravail;
		}

		void _setDateContrat_DSIJ(object valeur)
		{
			DSIJStockee.AT_DateContratTravail = (UbiDate)valeur;
		}
		#endregion

		/// <summary>
		/// Linear search for the first stored line with the same type and exactly the same start
		/// and end. Returns null when nothing matches.
		/// </summary>
		IDSIJRevenu _getLigneRevenu(TypeSalaireDSIJ typeSalaire, UbiDate dateDebut, UbiDate dateFin)
		{
			foreach (IDSIJRevenu dsijRevenu in DSIJStockee.DSIJRevenus)
			{
				if (dsijRevenu.TypeRevenu == typeSalaire
						&& dsijRevenu.Debut == dateDebut
						&& dsijRevenu.Fin == dateFin)
				{
					return dsijRevenu;
				}
			}
			return null;
		}

		/// <summary>
		/// Fills each value from its getter pair, so _debut, _fin and _ligneRevenu must already
		/// describe this salary.
		/// </summary>
		void _litSalaire(Package_Salaire salaire)
		{
			salaire.Echeance = Load_AsDateTime(salaire.Echeance, _getEcheance_Paie, _getEcheance_DSIJ);
			salaire.Montant = Load_AsDecimal(salaire.Montant, _getSalaire_Paie, _getMontant_DSIJ);
			salaire.Avantages = Load_AsDecimal(salaire.Avantages, _getAvantages_Paie, _getAvantages_DSIJ);
			salaire.Gratifications = Load_AsDecimal(salaire.Gratifications, _getGratifications_Paie, _getGratifications_DSIJ);
			salaire.Cotisations = Load_AsDecimal(salaire.Cotisations, _getCotisations_Paie, _getCotisations_DSIJ);
			salaire.FraisProfessionnels = Load_AsDecimal(salaire.FraisProfessionnels, _getFraisProfessionnels_Paie, _getFraisProfessionnels_DSIJ);
			salaire.Deductions = Load_AsDecimal(salaire.Deductions, _getDeductions_Paie, _getDeductions_DSIJ);
		}

		/// <summary>
		/// Debut and Fin must both be set here, since .Value throws on null.
		/// </summary>
		void _loadSalaire(Package_Salaire salaire)
		{
			this._debut = new UbiDate(salaire.Debut.Value);
			this._fin = new UbiDate(salaire.Fin.Value);
			this._ligneRevenu = _getLigneRevenu(TypeSalaireDSIJ.SalaireReference, this._debut, this._fin);

			_litSalaire(salaire);
			// Interruption data is read for the same stored line, which may be null.
			this._interruptionActiviteHelper.Load(this._ligneRevenu, salaire);
		}

		void _litRappel(Class_RappelDeSalaire rappel)
		{
			rappel.Echeance = Load_AsDateTime(rappel.Echeance, _getEcheance_Paie, _getEcheance_DSIJ);

			// AT forms take the amount from the AT reminder source and every other form from the
			// sickness one. Cotisations always come from the AT-cotisations source.
			if (rappel.Revenu.GetTypeFormulaire == TypeFormulaireDSIJ.AT)
				rappel.Montant = Load_AsDecimal(rappel.Montant, _getRappelAT_Paie, _getMontant_DSIJ);
			else
				rappel.Montant = Load_AsDecimal(rappel.Montant, _getRappelMaladie_Paie, _getMontant_DSIJ);

			rappel.Cotisations = Load_AsDecimal(rappel.Cotisations, _getRappelATCotisations_Paie, _getCotisations_DSIJ);
		}

		/// <summary>
		/// Reminders match stored lines of type RegularisationCotisations, not SalaireReference.
		/// </summary>
		void _loadRappel(Class_RappelDeSalaire rappel)
		{
			this._debut = new UbiDate(rappel.Debut.Value);
			this._fin = new UbiDate(rappel.Fin.Value);
			this._ligneRevenu = _getLigneRevenu(TypeSalaireDSIJ.RegularisationCotisations, this._debut, this._fin);
			_litRappel(rappel);
		}

		/// <summary>
		/// Adds the salary to the package before loading it, so the shared fields end up on this
		/// salary's period and stored line.
		/// </summary>
		void _ajouteSalaire(DateTime? debut, DateTime? fin)
		{
			Package_Salaire salaire = new Package_Salaire(this._revenu);
			salaire.Debut = debut;
			salaire.Fin = fin;
			this._revenu.Salaires.Add(salaire);

			_loadSalaire(salaire);
		}

		public override void Load()
		{
			// Nothing is loaded for InterruptionSup6Mois forms.
			if (this._revenu.GetTypeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois) return;

			int i;
			// Non-AT forms keep their reminders and only refresh their values. AT forms rebuild
			// theirs from stored lines in the loop below, so the list is cleared first to avoid
			// doubles.
			if (this._revenu.GetTypeFormulaire != TypeFormulaireDSIJ.AT)
			{
				for (i = 0; i < this._revenu.RappelDeSalaires.Count; i++)
				{
					_loadRappel(this._revenu.RappelDeSalaires[i]);
				}
			}
			else
				this._revenu.RappelDeSalaires.Clear();

			// Becomes true when a stored reference line has no pay slip id or is marked AIgnorer.
			// It then stops pay slips from being added as salaries below, though Maladie forms
			// still collect the slips' periods.
			bool isSelectiveCollectionMode = false;

			// Walks the stored lines from last to first, so for lines A, B, C the salaries are
			// appended in the order C, B, A.
			for (i = DSIJStockee.DSIJRevenus.Count - 1; i >= 0; i--)
			{
				this._ligneRevenu = DSIJStockee.DSIJRevenus[i];

				if (this._ligneRevenu.TypeRevenu == TypeSalaireDSIJ.SalaireReference)
				{
					// A line whose pay slip is still listed takes the slip's dates. A line whose
					// slip is no longer found keeps its own stored dates.
					IBulletin bulletin = null;
					if (this._ligneRevenu.IdBulletin != null)
					{
						bulletin = this._listeBulletins.Find(_ligneRevenu.IdBulletin.Value);
					}
					else
						isSelectiveCollectionMode = true;

					if (!this._ligneRevenu.AIgnorer)
					{
						_ajouteSalaire(UbiDate.ToNullableDateTime(bulletin != null ? bulletin.DateDebut : this._ligneRevenu.Debut),
							UbiDate.ToNullableDateTime(bulletin != null ? bulletin.DateFin : this._ligneRevenu.Fin));
					}
					else
						isSelectiveCollectionMode = true;
				}

				// AT forms turn each active stored regularisation line into a new reminder,
				// replacing those cleared above.
				if (this._revenu.GetTypeFormulaire == TypeFormulaireDSIJ.AT && this._ligneRevenu.TypeRevenu == TypeSalaireDSIJ.RegularisationCotisations
						&& !this._ligneRevenu.AIgnorer)
				{
					Class_RappelDeSalaire rappel = new Class_RappelDeSalaire(this._revenu);
					rappel.Debut = UbiDate.ToNullableDateTime(this._ligneRevenu.Debut);
					rappel.Fin = UbiDate.ToNullableDateTime(this._ligneRevenu.Fin);
					this._revenu.RappelDeSalaires.Add(rappel);
					_loadRappel(rappel);
				}
			}

			if (!isSelectiveCollectionMode || this._revenu.GetTypeFormulaire == TypeFormulaireDSIJ.Maladie)
			{
				bool isSalaireAdded = false;

				DateTime? minDebutSalaire = this._revenu.PlageSalaire_Debut;
				DateTime? maxDebutMaladie = this._revenu.PlageSalaireMax_Debut_Maladie;
				DateTime? maxFinSalaire = this._revenu.PlageSalaire_Fin;
				DateTime? debutArret = this._revenu.PlageArret_Debut;
				DateTime? finArret = this._revenu.PlageArret_Fin;
				foreach (IBulletin bulletin in this._listeBulletins.Values)
				{
					DateTime debutSalaire = bulletin.DateDebut.ToDateTime();
					DateTime finSalaire = bulletin.DateFin.ToDateTime();

					// A slip is skipped when it ends before the Maladie start bound, ends after
					// the salary range, or ends inside the stoppage. For example, with a stoppage
					// from day 20 to day 45, a slip ending on day 30 is skipped and one ending on
					// day 19 is kept.
					if (maxDebutMaladie != null && finSalaire < maxDebutMaladie) continue;
					if (maxFinSalaire != null && finSalaire > maxFinSalaire) continue;

					if (debutArret != null && finArret != null)
						if (finSalaire >= debutArret && finSalaire <= finArret) continue;

					if (!isSelectiveCollectionMode)
					{
						if (minDebutSalaire == null || finSalaire >= minDebutSalaire)
						{
							isSalaireAdded = true;
							// FindByDates stops a second salary being added when a stored line
							// already produced one for the same period.
							if (this._revenu.Salaires.FindByDates(new Nullable<DateTime>(debutSalaire), new Nullable<DateTime>(finSalaire)) == null)
								_ajouteSalaire(debutSalaire, finSalaire);
						}
					}

					// Maladie forms record each slip period that passed the filters, in selective
					// mode too.
					if (this._revenu.GetTypeFormulaire == TypeFormulaireDSIJ.Maladie)
					{
						this._revenu.PeriodesReellesMax_Maladie.Add(new Package_Revenu.Periode(debutSalaire, finSalaire));
					}
				}

				if (!isSelectiveCollectionMode)
				{
					if (!isSalaireAdded)
					{
						// When no slip gave a salary, salaries come from the theoretical periods
						// through the pay manager's sickness reader. Maladie forms then also take
						// copies of those periods as their maximal real periods.
						this._revenu.Remplit_Salaires(this._revenu.PeriodesTheoriques,
								new Package_Revenu.LitDonnees_Salaires(this.DSIJPaieManager.LitBulletinsSalairesMaladie));

						if (this._revenu.GetTypeFormulaire == TypeFormulaireDSIJ.Maladie)
						{
							this._revenu.PeriodesReellesMax_Maladie.AddRange(
								this._revenu.PeriodesTheoriques.ConvertAll<Package_Revenu.Periode>(
						delegate(Package_Revenu.Periode item)
						{
							return new Package_Revenu.Periode(item.Debut, item.Fin);
						}));
						}
					}
				}
			}

			// The real Maladie periods are the periods of every salary now in the package.
			if (this._revenu.GetTypeFormulaire == TypeFormulaireDSIJ.Maladie)
			{
				foreach (Package_Salaire salaire in this._revenu.Salaires)
				{
					this._revenu.PeriodesReelles_Maladie.Add(new Package_Revenu.Periode(salaire.Debut, salaire.Fin));
				}
			}

			// No payroll getter is given, so these three values come only from the declaration.
			this._revenu.MinimumSalarial.Montant = Load_AsDecimal(this._revenu.MinimumSalarial.Montant, null, _getMinimumSalarial_DSIJ);
			this._revenu.MinimumSalarial.ContratDeTravail.Identifiant = Load_AsString(this._revenu.MinimumSalarial.ContratDeTravail.Identifiant, null, _getNoContrat_DSIJ);
			this._revenu.MinimumSalarial.ContratDeTravail.Date = Load_AsDateTime(this._revenu.MinimumSalarial.ContratDeTravail.Date, null, _getDateContrat_DSIJ);

			this._interruptionActivite_ATHelper.Load();
		}

		/// <summary>
		/// Unset amounts are stored as 0. The slip is looked up by the line's own dates, so Debut
		/// and Fin must be set first. With no slip the id is cleared, and the line is always made
		/// active again.
		/// </summary>
		void _fillSalaire(IDSIJRevenu revenu, Package_Salaire salaire)
		{
			revenu.Echeance = UbiDate.FromNullableDateTime(salaire.Echeance);
			revenu.Montant = salaire.Montant.HasValue ? salaire.Montant.Value : 0;
			revenu.Avantages = salaire.Avantages.HasValue ? salaire.Avantages.Value : 0;
			revenu.Gratifications = salaire.Gratifications.HasValue ? salaire.Gratifications.Value : 0;
			revenu.Cotisations = salaire.Cotisations.HasValue ? salaire.Cotisations.Value : 0;
			revenu.FraisProfessionnels = salaire.FraisProfessionnels.HasValue ? salaire.FraisProfessionnels.Value : 0;
			revenu.Deductions = salaire.Deductions.HasValue ? salaire.Deductions.Value : 0;
			IBulletin bulletin = this._listeBulletins.Find(revenu.Debut, revenu.Fin);

			revenu.IdBulletin = bulletin == null ? null : new Nullable<Guid>(bulletin.InstanceId);
			revenu.AIgnorer = false;
		}

		/// <summary>
		/// Only the due date, amount and cotisations are copied; the line's other amounts stay as
		/// they were.
		/// </summary>
		void _fillRappel(IDSIJRevenu revenu, Class_RappelDeSalaire rappel)
		{
			revenu.Echeance = UbiDate.FromNullableDateTime(rappel.Echeance);
			revenu.Montant = rappel.Montant.HasValue ? rappel.Montant.Value : 0;
			revenu.Cotisations = rappel.Cotisations.HasValue ? rappel.Cotisations.Value : 0;
			revenu.AIgnorer = false;
		}

		/// <summary>
		/// Matches by exact period. A matched salary is removed from the working list so it is not
		/// created again as a new line.
		/// </summary>
		bool _updateSalaire(IDSIJRevenu revenu, ListeSalaires salaires)
		{
			bool updated = false;
			Package_Salaire result = salaires.FindByDates(new Nullable<DateTime>(revenu.Debut.ToDateTime()), new Nullable<DateTime>(revenu.Fin.ToDateTime()));
			if (result != null)
			{
				_fillSalaire(revenu, result);
				this._interruptionActiviteHelper.Save(revenu, result);
				salaires.Remove(result);
				updated = true;
			}
			return updated;
		}

		bool _updateRappel(IDSIJRevenu revenu, List<Class_RappelDeSalaire> rappels)
		{
			bool updated = false;
			// Matches on both nullable dates being equal to the stored line's period.
			Class_RappelDeSalaire result = rappels.Find(delegate(Class_RappelDeSalaire item) { return item.Debut == revenu.Debut.ToDateTime() && item.Fin == revenu.Fin.ToDateTime(); });
			if (result != null)
			{
				_fillRappel(revenu, result);
				rappels.Remove(result);
				updated = true;
			}
			return updated;
		}

		/// <summary>
		/// Removes the given id and the line's own slip id from the working list. Slips left in the
		/// list end up as ignored lines at the end of _synchroniseRevenus.
		/// </summary>
		void _removeBulletin(ListeBulletins bulletins, IDSIJRevenu revenu, Nullable<Guid> idBulletin)
		{
			if (idBulletin.HasValue)
				bulletins.Remove(idBulletin.Value);

			if (revenu.IdBulletin != null)
				bulletins.Remove(revenu.IdBulletin.Value);
		}

		void _synchroniseRevenus()
		{
			// Synchronisation avant d'enregistrer le tout dans DSIJ
			ListeSalaires listeSalaires = new ListeSalaires(this._revenu.Salaires);
			// Working lists used up by the matching below; whatever remains becomes new stored
			// lines.
			ListeBulletins listeBulletins = new ListeBulletins(_listeBulletins);
			List<Class_RappelDeSalaire> listeRappels = new List<Class_RappelDeSalaire>(this._revenu.RappelDeSalairesReels);
			bool updated;

			foreach (IDSIJRevenu revenu in DSIJStockee.DSIJRevenus)
			{
				updated = false;
				if (revenu.TypeRevenu == TypeSalaireDSIJ.SalaireReference)
				{
					updated = _updateSalaire(revenu, listeSalaires);
					if (updated)
						_removeBulletin(listeBulletins, revenu, null);
				}

				if (revenu.TypeRevenu == TypeSalaireDSIJ.RegularisationCotisations)
					updated = _updateRappel(revenu, listeRappels);

				// An unmatched line is kept but marked AIgnorer while a slip with its dates is
				// still in the working list, and is deleted otherwise. Either way its slip leaves
				// the list, so it is not added again at the end.
				if (!updated)
				{
					IBulletin bulletin = listeBulletins.Find(revenu.Debut, revenu.Fin);
					if (bulletin != null)
						revenu.AIgnorer = true;
					else
						revenu.Delete();
					_removeBulletin(listeBulletins, revenu, null);
				}
			}

			IDSIJRevenu newRevenu;
			// Unmatched salaries become new reference lines. Dates are set before _fillSalaire
			// because it looks up the slip by them, and the slip id it sets is then removed from
			// the working list.
			foreach (Package_Salaire salaire in listeSalaires)
			{
				newRevenu = DSIJStockee.MainManager.DeclarationDSIJManager.CreateDSIJRevenu();
				newRevenu.DSIJ = DSIJStockee;
				newRevenu.TypeRevenu = TypeSalaireDSIJ.SalaireReference;
				newRevenu.Debut = new UbiDate(salaire.Debut.Value);
				newRevenu.Fin = new UbiDate(salaire.Fin.Value);
				_fillSalaire(newRevenu, salaire);
				_removeBulletin(listeBulletins, newRevenu, null);
				this._interruptionActiviteHelper.Save(newRevenu, salaire);
			}

			// Leftover real reminders become new RegularisationCotisations lines.
			foreach (Class_RappelDeSalaire rappel in listeRappels)
			{
				newRevenu = DSIJStockee.MainManager.DeclarationDSIJManager.CreateDSIJRevenu();
				newRevenu.DSIJ = DSIJStockee;
				newRevenu.TypeRevenu = TypeSalaireDSIJ.RegularisationCotisations;
				newRevenu.Debut = new UbiDate(rappel.Debut.Value);
				newRevenu.Fin = new UbiDate(rappel.Fin.Value);
				_fillRappel(newRevenu, rappel);
			}

			{
				// Every remaining slip in range is stored as an ignored reference line carrying
				// its id. On the next Load such a line turns selective mode on, so the slip is not
				// brought back as a salary. The lower bound here is the salary range start, not
				// the Maladie start bound used in Load.
				DateTime? minDebutSalaire = this._revenu.PlageSalaire_Debut;
				DateTime? maxFinSalaire = this._revenu.PlageSalaire_Fin;
				DateTime? debutArret = this._revenu.PlageArret_Debut;
				DateTime? finArret = this._revenu.PlageArret_Fin;
				foreach (IBulletin bulletin in listeBulletins.Values)
				{
					DateTime debutSalaire = bulletin.DateDebut.ToDateTime();
					DateTime finSalaire = bulletin.DateFin.ToDateTime();

					if (minDebutSalaire != null && finSalaire < minDebutSalaire) continue;
					if (maxFinSalaire != null && finSalaire > maxFinSalaire) continue;
					if (debutArret != null && finArret != null)
						if (finSalaire >= debutArret && finSalaire <= finArret) continue;

					newRevenu = DSIJStockee.MainManager.DeclarationDSIJManager.CreateDSIJRevenu();
					newRevenu.DSIJ = DSIJStockee;
					newRevenu.TypeRevenu = TypeSalaireDSIJ.SalaireReference;
					newRevenu.Debut = bulletin.DateDebut;
					newRevenu.Fin = bulletin.DateFin;
					newRevenu.IdBulletin = bulletin.InstanceId;
					newRevenu.AIgnorer = true;
				}
			}
		}

		public override void Save()
		{
			// Mirrors Load: InterruptionSup6Mois forms write nothing.
			if (this._revenu.GetTypeFormulaire == TypeFormulaireDSIJ.InterruptionSup6Mois) return;

			// Lines are synchronised before the declaration-level minimum salary fields and the AT
			// helper are saved.
			_synchroniseRevenus();
			Save(this._revenu.MinimumSalarial.Montant, null, _getMinimumSalarial_DSIJ, null, _setMinimumSalarial_DSIJ);
			Save(this._revenu.MinimumSalarial.ContratDeTravail.Identifiant, null, _getNoContrat_DSIJ, null, _setNoContrat_DSIJ);
			Save(this._revenu.MinimumSalarial.ContratDeTravail.Date, null, _getDateContrat_DSIJ, null, _setDateContrat_DSIJ);
			this._interruptionActivite_ATHelper.Save();
		}
	}
}
